/*
 * Immutable record of one receipt entry whose values are all set once by the constructor and read
 * back through getters. Numeric values come wrapped in Reading<T>, which pairs the value with an
 * ItemKind tag, and the fiscal value is a StampedText pairing text with a date. IsKindMatch tests
 * the record's kind against a filter string. The static CategoryToCode and CodeToCategory convert
 * between ReceiptCategory and a string code, using the same eight table entries in both
 * directions.
 */
using System;
using BramelinDrv.CHDU;

internal sealed partial class ReceiptRecord
{
    /// <summary>
    /// Pairs a value with the ItemKind it was read as; both are fixed at construction.
    /// </summary>
    internal sealed class Reading<T>
    {
        private readonly T m_value;

        private readonly ItemKind m_location;

        public Reading(T value, ItemKind location)
        {
            m_value = value;
            m_location = location;
        }

        public T GetValue()
        {
            return this.m_value;
        }

        public ItemKind GetTag()
        {
            return this.m_location;
        }
    }

    internal sealed class StampedText
    {
        private readonly string m_value;

        private readonly DateTime m_date;

        public StampedText(string value, DateTime date)
        {
            this.m_value = value;
            this.m_date = date;
        }
    }

    private readonly long m_id;

    private readonly DateTime m_date;

    private readonly DateTime m_datetime;

    private readonly ReceiptKind m_receiptType;

    private readonly StampedText m_fiscalvalue;

    private readonly string m_registerInfo;

    private readonly Reading<double> m_saleSumma;

    private readonly string m_shiftNumber;

    private readonly Reading<int> m_checkStoCount;

    private readonly Reading<double> m_zeroSumma;

    private readonly Reading<int> m_z_stamp;

    private readonly ReceiptCategory m_category;

    private readonly MainForm m_form;

    private readonly ActionHandler m_handler;

    /// <summary>
    /// Stores every argument as given; nothing is checked, so null references pass straight through
    /// to the getters.
    /// </summary>
    public ReceiptRecord(long ID, DateTime Date, DateTime DateTime,
        ReceiptKind ReceiptType, string RegisterInfo, StampedText FiscalValue,
        Reading<double> SaleSumma, string ShiftNumber, Reading<int> CheckStoCount,
        Reading<double> ZeroSumma, Reading<int> Z_stamp, ReceiptCategory Category,
        MainForm Form, ActionHandler Handler)
    {
        this.m_id = ID;
        this.m_date = Date;
        this.m_datetime = DateTime;
        this.m_receiptType = ReceiptType;
        this.m_fiscalvalue = FiscalValue;
        this.m_saleSumma = SaleSumma;
        this.m_shiftNumber = ShiftNumber;
        this.m_registerInfo = RegisterInfo;
        this.m_checkStoCount = CheckStoCount;
        this.m_zeroSumma = ZeroSumma;
        this.m_z_stamp = Z_stamp;
        this.m_category = Category;
        this.m_form = Form;
        this.m_handler = Handler;
    }

    public long GetSerial() { return this.m_id; }

    /// <summary>
    /// GetStartDate returns the Date argument and GetEndDate returns the DateTime argument.
    /// </summary>
    public DateTime GetStartDate() { return this.m_date; }

    public DateTime GetEndDate() { return this.m_datetime; }

    internal ReceiptKind GetKind() { return this.m_receiptType; }

    internal StampedText GetStamp() { return this.m_fiscalvalue; }

    internal string GetCode() { return this.m_registerInfo; }

    /// <summary>
    /// GetAmount returns the SaleSumma reading and GetCode returns the RegisterInfo string.
    /// </summary>
    internal Reading<double> GetAmount() { return this.m_saleSumma; }

    /// <summary>
    /// GetTitle returns the ShiftNumber constructor argument.
    /// </summary>
    public string GetTitle() { return this.m_shiftNumber; }

    /// <summary>
    /// GetCount, GetRate and GetQuantity return the CheckStoCount, ZeroSumma and Z_stamp arguments
    /// respectively.
    /// </summary>
    internal Reading<int> GetCount() { return this.m_checkStoCount; }

    internal Reading<double> GetRate() { return this.m_zeroSumma; }

    internal Reading<int> GetQuantity() { return this.m_z_stamp; }

    internal bool IsKindMatch(string fileLocation_Rus)
    {
        bool result = false;
        // A Comment record matches every filter string, without parsing it.
        if (this.GetKind() == ReceiptKind.Comment)
        {
            result = true;
        }
        else
        {
            // Otherwise the record matches only when its ReceiptKind has the same member name as
            // the EReceiptType that Converter.abu returns for the string. For example, a Return
            // record tested against a string that yields Sale gives false, and any EReceiptType
            // without a case here also gives false.
            switch (Converter.abu(fileLocation_Rus))
            {
                case EReceiptType.Sale:
                    {
                        if (this.GetKind() == ReceiptKind.Sale)
                            result = true;
                    }
                    break;
                case EReceiptType.Return:
                    {
                        if (this.GetKind() == ReceiptKind.Return)
                            result = true;
                    }
                    break;
                case EReceiptType.Z_Report:
                    {
                        if (this.GetKind() == ReceiptKind.Z_Report)
                            result = true;
                    }
                    break;
                case EReceiptType.X_Report:
                    {
                        if (this.GetKind() == ReceiptKind.X_Report)
                            result = true;
                    }
                    break;
                case EReceiptType.Operator_Report:
                    {
                        if (this.GetKind() == ReceiptKind.Operator_Report)
                            result = true;
                    }
                    break;
                case EReceiptType.Cancel:
                    {
                        if (this.GetKind() == ReceiptKind.Cancel)
                            result = true;
                    }
                    break;
                case EReceiptType.Necessary:
                    {
                        if (this.GetKind() == ReceiptKind.Necessary)
                            result = true;
                    }
                    break;
                case EReceiptType.EKLZ_Report:
                    {
                        if (this.GetKind() == ReceiptKind.EKLZ_Report)
                            result = true;
                    }
                    break;
                case EReceiptType.OFD_Report:
                    {
                        if (this.GetKind() == ReceiptKind.OFD_Report)
                            result = true;
                    }
                    break;
            }
        }
        return result;
    }

    internal ReceiptCategory GetCategory() { return this.m_category; }

    /// <summary>
    /// GetDevice and GetStatus return the Form and Handler arguments.
    /// </summary>
    public MainForm GetDevice() { return this.m_form; }

    public ActionHandler GetStatus() { return this.m_handler; }

    /// <summary>
    /// Maps a category to its string code, the inverse of CodeToCategory for the eight categories
    /// handled in both.
    /// </summary>
    public static string CategoryToCode(ReceiptCategory type)
    {
        // Any category without a case below returns string.Empty.
        var result = string.Empty;
        switch (type)
        {
            case ReceiptCategory.Sale:
                result = StringTable.eba(-1236787644);
                break;
            case ReceiptCategory.Return:
                result = StringTable.eba(-1236787589);
                break;
            case ReceiptCategory.Z_Report:
                result = StringTable.eba(-1236787597);
                break;
            case ReceiptCategory.X_Report:
                result = StringTable.eba(-1236787608);
                break;
            case ReceiptCategory.Operator_Report:
                result = StringTable.eba(-1236787616);
                break;
            case ReceiptCategory.Cancel:
                result = StringTable.eba(-1236787688);
                break;
            case ReceiptCategory.Necessary:
                result = StringTable.eba(-1236787696);
                break;
            case ReceiptCategory.EKLZ_Report:
                result = StringTable.eba(-1236787703);
                break;
        }
        return result;
    }

    /// <summary>
    /// Parses a string code back to a ReceiptCategory by comparing it against each code in turn.
    /// </summary>
    public static ReceiptCategory CodeToCategory(string fileNameRus)
    {
        // Unrecognised codes fall back to Sale, including the empty string that CategoryToCode
        // returns for an unhandled category.
        var result = ReceiptCategory.Sale;
        // Comparison is ordinal and case-sensitive, and each code is the one CategoryToCode emits
        // for the same category, so the eight handled categories round-trip exactly.
        if (fileNameRus == StringTable.eba(-1236787644))
        {
            result = ReceiptCategory.Sale;
        }
        else if (fileNameRus == StringTable.eba(-1236787589))
        {
            result = ReceiptCategory.Return;
        }
        else if (fileNameRus == StringTable.eba(-1236787597))
        {
            result = ReceiptCategory.Z_Report;
        }
        else if (fileNameRus == StringTable.eba(-1236787608))
        {
            result = ReceiptCategory.X_Report;
        }
        else if (fileNameRus == StringTable.eba(-1236787616))
        {
            result = ReceiptCategory.Operator_Report;
        }
        else if (fileNameRus == StringTable.eba(-1236787688))
        {
            result = ReceiptCategory.Cancel;
        }
        else if (fileNameRus == StringTable.eba(-1236787696))
        {
            result = ReceiptCategory.Necessary;
        }
        else if (fileNameRus == StringTable.eba(-1236787703))
        {
            result = ReceiptCategory.EKLZ_Report;
        }
        return result;
    }
}
