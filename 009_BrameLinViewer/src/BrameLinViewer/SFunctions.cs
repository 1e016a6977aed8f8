/*
 * Static helpers for a WinForms viewer: sizing and vertically centring controls, a generic clamp,
 * display labels for driver enumerations, receipt-code parsing, JSON round-tripping with
 * DataContractJsonSerializer, month and Monday-based week arithmetic, tolerant enum parsing,
 * binary formatting of an index, and substitution of "(%name%)" placeholders. The methods keep no
 * shared state and work only on their arguments. Enum conversion is layered: ConvertToEnumArray
 * calls TryConvertToEnum, which calls the out-flag ConvertToEnum overload; the two-argument
 * ConvertToEnum calls that same overload. GetWeeks relies on GetStartOfWeek to move both dates
 * back to their Mondays before dividing.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Windows.Forms;

#endregion

namespace BrameLinViewer
{
    public static class SFunctions
    {
        /// <summary>
        /// Returns the size a control asks for. For a TabControl the tab control's own
        /// PreferredSize is not used; width and height are instead the separate maxima over the
        /// selected page's direct children, so they can come from different children (children of
        /// 100x20 and 60x50 give 100x50). A TabControl with no pages, no selected tab, or an empty
        /// selected page yields Size.Empty (0x0).
        /// </summary>
        public static Size GetPreferedSizeFromSystemTypes(Control Cnt)
        {
            var ResultSize = Size.Empty;
            if (Cnt is TabControl tc)
            {
                if (tc.TabPages.Count > 0 && tc.SelectedTab != null)
                {
                    // Both maxima start at 0 because ResultSize is still Size.Empty here.
                    var MaxWidth = ResultSize.Width;
                    var MaxHeight = ResultSize.Height;
                    foreach (Control Ctrl in tc.SelectedTab.Controls)
                    {
                        if (Ctrl.PreferredSize.Width > MaxWidth) MaxWidth = Ctrl.PreferredSize.Width;
                        if (Ctrl.PreferredSize.Height > MaxHeight) MaxHeight = Ctrl.PreferredSize.Height;
                    }

                    ResultSize = new Size(MaxWidth, MaxHeight);
                }
            }
            else
            {
                ResultSize = Cnt.PreferredSize;
            }

            return ResultSize;
        }

        /// <summary>
        /// Returns Min when Value is below Min, Max when it is above Max, and Value otherwise. The
        /// comparison converts all three arguments to the numeric type that matches T. Only short,
        /// int, long, double and float are handled; for any other T, Value comes back without being
        /// compared. Min is checked first, so when Min &gt; Max a value below Min returns Min.
        /// </summary>
        public static T Clamp<T>(T Value, T Min, T Max)
        {
            var Result = Value;

            var type = typeof(T);
            if (type == typeof(short))
            {
                var Min1 = Convert.ToInt16 (Value);
                var Min2 = Convert.ToInt16(Min);
                var Max2 = Convert.ToInt16(Max);
                if (Min1 < Min2)
                    Result = Min;
                else if (Min1 > Max2)
                    Result = Max;
            }
            else if (type == typeof(int))
            {
                var Min1 = Convert.ToInt32(Value);
                var Min2 = Convert.ToInt32(Min);
                var Max2 = Convert.ToInt32(Max);
                if (Min1 < Min2)
                    Result = Min;
                else if (Min1 > Max2)
                    Result = Max;
            }
            else if (type == typeof(long))
            {
                var Min1 = Convert.ToInt64(Value);
                var Min2 = Convert.ToInt64(Min);
                var Max2 = Convert.ToInt64(Max);
                if (Min1 < Min2)
                    Result = Min;
                else if (Min1 > Max2)
                    Result = Max;
            }
            else if (type == typeof(double))
            {
                // A NaN value makes both comparisons false, so Value is returned as it is.
                var Min1 = Convert.ToDouble(Value);
                var Min2 = Convert.ToDouble(Min);
                var Max2 = Convert.ToDouble(Max);
                if (Min1 < Min2)
                    Result = Min;
                else if (Min1 > Max2)
                    Result = Max;
            }
            else if (type == typeof(float))
            {
                // For float, each argument goes through text: it is formatted, its ',' or '.' is
                // switched to the current culture's decimal separator, and float.TryParse reads it
                // back with the current culture. For example, with a ',' culture "2.5" becomes
                // "2,5" and parses as 2.5. A value that fails to parse leaves its slot at 0.
                var Min1 = (float) 0;
                var Min2 = (float) 0;
                var Max2 = (float) 0;
                for (var Str = 0; Str < 3; Str++)
                {
                    // Str picks the argument: 0 is Value, 1 is Min and 2 is Max. The three locals
                    // are filled in that order.
                    var Item = Str == 0 ? Value : Str == 1 ? Min : Max;
                    if (Item is bool)
                        switch (Str)
                        {
                            case 0:
                                Min1 = Convert.ToBoolean(Item) ? 1f : 0f;
                                break;
                            case 1:
                                Min2 = Convert.ToBoolean(Item) ? 1f : 0f;
                                break;
                            case 2:
                                Max2 = Convert.ToBoolean(Item) ? 1f : 0f;
                                break;
                        }

                    var str = Item.ToString();
                    if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                        str = str.Replace(",", ".");
                    else if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
                        str = str.Replace(".", ",");

                    if (float.TryParse(str, out var Flt))
                        switch (Str)
                        {
                            case 0:
                                Min1 = Flt;
                                break;
                            case 1:
                                Min2 = Flt;
                                break;
                            case 2:
                                Max2 = Flt;
                                break;
                        }
                }

                // The comparison uses the parsed floats, but the original Min or Max object is
                // what gets returned.
                if (Min1 < Min2)
                    Result = Min;
                else if (Min1 > Max2) Result = Max;
            }

            return Result;
        }

        /// <summary>
        /// Maps each listed driver message type to a fixed Slovak display label. Any value not
        /// listed returns string.Empty, not a placeholder label.
        /// </summary>
        public static string GetMessageTypeStr(BramelinDrv.CHDU.EMessageType messageType)
        {
            var Result = string.Empty;
            switch (messageType)
            {
                case BramelinDrv.CHDU.EMessageType.UnknownMessage:
                    Result = "Neindentifikovaná";
                    break;
                case BramelinDrv.CHDU.EMessageType.StartCHDU:
                    Result = "Štart CHDU";
                    break;
                case BramelinDrv.CHDU.EMessageType.AuthData:
                    Result = "Uložené autentifikačné údaje";
                    break;
                case BramelinDrv.CHDU.EMessageType.RegData:
                    Result = "Uložené identifikačné údaje";
                    break;
                case BramelinDrv.CHDU.EMessageType.ServiceMessage:
                    Result = "Servisný zápis BRAMELIN";
                    break;
                case BramelinDrv.CHDU.EMessageType.PPEKK_Change_Version:
                    Result = "Zmena verzie PPEKK drivera";
                    break;
                case BramelinDrv.CHDU.EMessageType.ExportDataChdu:
                    Result = "Export údajov z CHDU";
                    break;
                case BramelinDrv.CHDU.EMessageType.RestoreLastNumReceipt:
                    Result = "Oprava posledného čísla dokladu";
                    break;
                case BramelinDrv.CHDU.EMessageType.RestoreTotalAmount:
                    Result = "Oprava celkovej sumy";
                    break;
                case BramelinDrv.CHDU.EMessageType.SetHours48Exception:
                    Result = "Nastavenie výnimky 48 hodín";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_Document_OK:
                    Result = "Prihlásenie dokladu - úspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_Document_ERROR:
                    Result = "Prihlasenie dokladu - neúspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_NoReg_Document_OK:
                    Result = "Prihlásenie neprihláseného dokladu - úspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_NoReg_Document_ERROR:
                    Result = "Prihlásenie neprihláseného dokladu - neúspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_Location_OK:
                    Result = "Prihlásenie polohy - úspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_Location_ERROR:
                    Result = "Prihlásenie polohy - neúspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_NoReg_Location_OK:
                    Result = "Prihlásenie neprihlásenej polohy - úspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_NoReg_Location_ERROR:
                    Result = "Prihlásenie neprihlásenej polohy - neúspešné";
                    break;
                case BramelinDrv.CHDU.EMessageType.FinancialClosure:
                    Result = "Finančná uzávierka";
                    break;
                case BramelinDrv.CHDU.EMessageType.CorrectReceiptRegistration:
                    Result = "Oprava chybového neprihláseného dokladu";
                    break;
                case BramelinDrv.CHDU.EMessageType.CorrectLocationRegistration:
                    Result = "Oprava chybovej neprihlásenej polohy";
                    break;
                case BramelinDrv.CHDU.EMessageType.Logo:
                    Result = "Poslané logo";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_PD:
                    Result = "Tlač dokladu pokladničný doklad";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_UF:
                    Result = "Tlač dokladu úhrada faktúry";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_VK:
                    Result = "Tlač vklad";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_VY:
                    Result = "Tlač výber";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_P:
                    Result = "Tlač paragón";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_Copy:
                    Result = "Tlač kópia dokladu";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Receipt_ND:
                    Result = "Tlač nefiškálneho dokladu";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Particular_Closure:
                    Result = "Tlač nefiškálneho dokladu - finančná závierka";
                    break;
                case BramelinDrv.CHDU.EMessageType.Print_Messages_Not_Sent:
                    Result = "Tlač neprejdených správ";
                    break;
                case BramelinDrv.CHDU.EMessageType.Register_Receipt_Fs_ERROR:
                    Result = "Prihlásenie dokladu - chyba FS";
                    break;
                case BramelinDrv.CHDU.EMessageType.RegisterLocationFsERROR:
                    Result = "Prihlásenie polohy - chyba FS";
                    break;
                case BramelinDrv.CHDU.EMessageType.RegisterNoRegisteredLocationFsERROR:
                    Result = "Prihlasenie neprihláseného dokladu - chyba FS";
                    break;
                case BramelinDrv.CHDU.EMessageType.RegisterNoRegisteredLocationOls_ERROR:
                    Result = "Prihlásenie neprihlásenej polohy - chyba FS";
                    break;
                case BramelinDrv.CHDU.EMessageType.PreMessageFsSend:
                    Result = "Správa pred odoslaním na FS";
                    break;
                case BramelinDrv.CHDU.EMessageType.License:
                    Result = "Licencia";
                    break;
                case BramelinDrv.CHDU.EMessageType.TurnoverFinancialClosure:
                    Result = "Smenová finančná uzávierka";
                    break;
                case BramelinDrv.CHDU.EMessageType.PlatidloChange:
                    Result = "Správa pre zmenu platidla";
                    break;
            }

            return Result;
        }

        /// <summary>
        /// The next overload returns the same four labels for the driver's part enumeration. Keep
        /// the two overloads in step, because an unlisted value returns an empty string.
        /// </summary>
        public static string GetMessagePartText(EMessagePartType MessagePart)
        {
            var Result = string.Empty;
            switch (MessagePart)
            {
                case EMessagePartType.Request:
                    Result = "Request";
                    break;
                case EMessagePartType.Response:
                    Result = "Response";
                    break;
                case EMessagePartType.Print:
                    Result = "Print";
                    break;
                case EMessagePartType.Stamp:
                    Result = "Stamp";
                    break;
            }

            return Result;
        }

        public static string GetMessagePartText(BramelinDrv.CHDU.EMessagePart MessagePart)
        {
            var Result = string.Empty;
            switch (MessagePart)
            {
                case BramelinDrv.CHDU.EMessagePart.MpRequest:
                    Result = "Request";
                    break;
                case BramelinDrv.CHDU.EMessagePart.MpResponse:
                    Result = "Response";
                    break;
                case BramelinDrv.CHDU.EMessagePart.MpPrint:
                    Result = "Print";
                    break;
                case BramelinDrv.CHDU.EMessagePart.MpStamp:
                    Result = "Stamp";
                    break;
            }

            return Result;
        }

        /// <summary>
        /// Unlike GetMessageTypeStr, a value with no case, rtUnknown included, gets the default
        /// label instead of an empty string.
        /// </summary>
        public static string GetReceiptType(BramelinDrv.CHDU.EReceiptType type)
        {
            switch (type)
            {
                case BramelinDrv.CHDU.EReceiptType.rtVklad:
                    return "Vklad";
                case BramelinDrv.CHDU.EReceiptType.rtVyber:
                    return "Výber";
                case BramelinDrv.CHDU.EReceiptType.rtPokDoklad:
                    return "Pokladničný doklad";
                case BramelinDrv.CHDU.EReceiptType.rtNeplatnyDoklad:
                    return "Neplatný doklad";
                case BramelinDrv.CHDU.EReceiptType.rtUhrada:
                    return "Úhrada faktúry";
                case BramelinDrv.CHDU.EReceiptType.rtPoloha:
                    return "Poloha";
                case BramelinDrv.CHDU.EReceiptType.rtTotalAmount:
                    return "Oprava celkovej sumy";
                case BramelinDrv.CHDU.EReceiptType.rtReplace:
                    return "Zámena platidla";
                default:
                    return "Nedefinovaný";
            }
        }

        /// <summary>
        /// Turns a two-character receipt code into the driver's receipt type. The string switch is
        /// exact and case-sensitive, so "vk" or " VK" gives rtUnknown, as do null and any unlisted
        /// code. Codes starting with '_' map to the position, total-amount and replacement types.
        /// </summary>
        public static BramelinDrv.CHDU.EReceiptType GetReceiptType (string type)
        {
            var taxType = BramelinDrv.CHDU.EReceiptType.rtUnknown;

            if (type == null)
                return taxType;

            switch (type)
            {
                case "VK":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtVklad;
                    break;
                case "VY":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtVyber;
                    break;
                case "PD":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtPokDoklad;
                    break;
                case "ND":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtNeplatnyDoklad;
                    break;
                case "UF":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtUhrada;
                    break;
                case "_P":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtPoloha;
                    break;
                case "_O":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtTotalAmount;
                    break;
                case "_Z":
                    taxType = BramelinDrv.CHDU.EReceiptType.rtReplace;
                    break;
            }

            return taxType;

        }

        /// <summary>
        /// Values without a case return the generic unknown-type label.
        /// </summary>
        public static string GetServiceMessagStr(BramelinDrv.CHDU.EServiceMessage type)
        {
            switch (type)
            {
                case BramelinDrv.CHDU.EServiceMessage.SM_StampLetterSet:
                    return "Úprava message stampu";
                case BramelinDrv.CHDU.EServiceMessage.SM_ExceptionCatch:
                    return "Odchytenie výnimky";
                case BramelinDrv.CHDU.EServiceMessage.SM_AbortBlockPrinting:
                    return "Ukončenie poškodeného bloku";
                case BramelinDrv.CHDU.EServiceMessage.SM_Lock:
                    return "Zamknutie CHDÚ";
                case BramelinDrv.CHDU.EServiceMessage.SM_Unlock:
                    return "Odomknutie CHDÚ";
                case BramelinDrv.CHDU.EServiceMessage.SM_UserServiceEntry:
                    return "Užívateľský servisný zápis";
                case BramelinDrv.CHDU.EServiceMessage.SM_BadAuthenticationData:
                    return "Neoprávnený zásah do predchádzajúcej správy";
                case BramelinDrv.CHDU.EServiceMessage.SM_StampParamsChanged:
                    return "Zmena stamp bloku";
                case BramelinDrv.CHDU.EServiceMessage.SM_ProgramVersionChanged:
                    return "Správa pred resetovaním chdú";
                case BramelinDrv.CHDU.EServiceMessage.SM_ChduChanged:
                    return "Výmena chdú";
                default:
                    return "Neznámy typ";
            }
        }

        /// <summary>
        /// Serialises obj with a serializer built for the static type T and returns the JSON text.
        /// WriteObject leaves the stream at its end, so the position is reset to 0 before reading;
        /// without the reset ReadToEnd would return an empty string.
        /// </summary>
        public static string GetJson<T>(T obj)
        {
            string json;
            using (var memoryStream = new MemoryStream())
            {
                var serializer = new DataContractJsonSerializer(typeof(T));
                serializer.WriteObject(memoryStream, obj);
                memoryStream.Position = 0;
                using (var streamReader = new StreamReader(memoryStream))
                {
                    json = streamReader.ReadToEnd();
                }
            }

            return json;
        }

        /// <summary>
        /// Decodes JSON into a T. The text is encoded as UTF-16 (Encoding.Unicode), which the
        /// serializer's JSON reader detects. Every exception is swallowed and gives null: malformed
        /// JSON, a type mismatch, or a null json argument (GetBytes throws on null). The "as" cast
        /// also gives null when the result is not a T, so callers cannot tell a failure from a JSON
        /// null.
        /// </summary>
        public static T GetObjectFromJson<T>(string json) where T : class
        {
            try
            {
                var cereal = new DataContractJsonSerializer(typeof(T));
                using (var ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
                {
                    return cereal.ReadObject(ms) as T;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Counts calendar-month boundaries between the two dates and ignores the day of the month.
        /// The absolute value makes the argument order irrelevant. For example, a start in March of
        /// year Y+1 and an end in November of year Y gives 12*1 + 3 - 11 = 4, while the last day of
        /// one month and the first day of the next gives 1.
        /// </summary>
        public static int GetMonthDifference(DateTime startDate, DateTime endDate)
        {
            return Math.Abs(12*((startDate.Year - endDate.Year)) + startDate.Month - endDate.Month);
        }

        public static DateTime GetStartOfWeek(DateTime input)
        {
            // DayOfWeek runs from Sunday = 0 to Saturday = 6. Adding 6 modulo 7 makes Monday 0 and
            // Sunday 6, so weeks start on Monday. A Wednesday (3) gives offset 2 and moves back to
            // Monday. Date drops the time of day.
            var offset = ((int)input.DayOfWeek + 6) % 7;
            return input.Date.AddDays(-offset);
        }

        /// <summary>
        /// Counts whole weeks between the Mondays of the two dates. Both ends are snapped to
        /// midnight on a Monday, so the day difference is an exact multiple of 7. The result is
        /// negative when end comes before start. A Sunday and the next day (a Monday) count as 1
        /// week; a Monday and the Sunday of the same week count as 0.
        /// </summary>
        public static int GetWeeks(DateTime start, DateTime end)
        {
            start = GetStartOfWeek(start);
            end = GetStartOfWeek(end);
            var dayDiff = (int)(end - start).TotalDays;
            var weeks = dayDiff / 7;
            return weeks;
        }

        /// <summary>
        /// On failure, result holds defaultValue, because ConvertToEnum only overwrites its result
        /// when a parse succeeds.
        /// </summary>
        public static bool TryConvertToEnum<T>(object value, out T result, T defaultValue = default(T))
        {
            bool isSuccessful;
            result = ConvertToEnum(value, out isSuccessful, defaultValue);
            return isSuccessful;
        }
        
        /// <summary>
        /// Parses a '|'-separated list of enum values. Parts that fail to convert, empty parts
        /// included, are dropped without notice: "A||x|B" with x invalid gives [A, B]. The result
        /// is null for null or empty input and for a single value that fails. With a '|' present,
        /// the result can be an empty array. Without a '|', Enum.Parse still combines
        /// comma-separated names into one flags value.
        /// </summary>
        public static T[] ConvertToEnumArray <T>(string value)
        {
            List<T> ret = null;

            if (!string.IsNullOrEmpty(value))
            {
                if (value.Contains("|"))
                {
                    ret = new List<T>();

                    foreach (var str in value.Split('|'))
                    {
                        T newVal;

                        if (TryConvertToEnum(str, out newVal, default(T)))
                { 
                            ret.Add(newVal);
                        }
                    }
                }
                else
                {
                    T newVal;

                    if (TryConvertToEnum(value, out newVal, default(T)))
                    {
                        return new[]{newVal};
                    }
                }
            }

            return ret?.ToArray();
        }
        
        /// <summary>
        /// Same conversion, with the success flag thrown away; failures simply give DefaultValue.
        /// </summary>
        public static T ConvertToEnum<T>(object Value, T DefaultValue = default(T))
        {
            return ConvertToEnum(Value, out _, DefaultValue);
        }

        /// <summary>
        /// Strings and other non-int values go through Enum.Parse, which is case-sensitive and also
        /// accepts numeric text, even a number that is no defined member. A boxed int is unboxed
        /// straight into T, which works for int-based enums and fails for other underlying types.
        /// Any exception, including a T that is not an enum, clears Successful and leaves
        /// DefaultValue. Null also fails and gives DefaultValue.
        /// </summary>
        public static T ConvertToEnum<T>(object Value, out bool Successful, T DefaultValue = default(T))
        {
            var Result = DefaultValue;
            Successful = true;

            if (Value != null)
                try
                {
                    if (Value.GetType() == typeof(string))
                        Result = (T)Enum.Parse(typeof(T), Value as string);
                    else if (Value.GetType() == typeof(int))
                        Result = (T)Value;
                    else
                        Result = (T)Enum.Parse(typeof(T), Value.ToString());
                }
                catch (Exception)
                {
                    Successful = false;
                }
            else
            {
                Result = DefaultValue;
                Successful = false;
            }

            return Result;
        }

        /// <summary>
        /// Centres the children vertically as one block by setting only the first child's top
        /// margin; the effect depends on the container stacking its children one after another by
        /// margin. The block height is the sum of heights and vertical margins, minus the first
        /// control's top margin and the last control's bottom margin. Half the remaining client
        /// height becomes the new top margin. At least one child is required, because controls[0]
        /// throws on an empty container.
        /// </summary>
        internal static void CenterControlsVertical(Control container)
        {
            var controls = new List<Control>();
            foreach (Control c in container.Controls) controls.Add(c);

            var containerHeight = container.ClientSize.Height;
            var ctrlsHeight = controls.Sum(x => x.Height + x.Margin.Top + x.Margin.Bottom);
            var marg = controls[0].Margin;

            var first = controls.First();
            var last = controls.Last();
            ctrlsHeight -= first.Margin.Top;
            ctrlsHeight -= last.Margin.Bottom;

            // Worked example: a client height of 300 and two 50-high controls with 3/3 margins
            // give 112 - 3 - 3 = 106, and (300 - 106) / 2 = 97 becomes the top margin.
            ctrlsHeight = (containerHeight - ctrlsHeight) / 2;
            // Left, right and bottom keep the first control's existing margins; only Top changes.
            controls.First().Margin = new Padding(marg.Left, ctrlsHeight, marg.Right, marg.Bottom);
        }

        /// <summary>
        /// Formats the value in binary, left-padded with zeros to at least 32 digits, in
        /// space-separated groups of four. The loop steps by 5 so that each inserted space is
        /// skipped: for 32 digits it inserts at 4, 9, ..., 34, giving 8 groups and no trailing
        /// space, so 5 becomes "0000 ... 0101". Longer values are not cut, and a negative value
        /// gives 64 two's-complement digits in 16 groups.
        /// </summary>
        public static string QuickIndexToBinary(long QuickIndex)
        {
            var s = Convert.ToString(QuickIndex, 2);
            var chars = new List<char>();
            chars.AddRange(s.ToArray());
            while (chars.Count<32) chars.Insert(0, '0');
            for (var i = 4; i < chars.Count; i += 5) chars.Insert(i, ' ');
            return string.Join("", chars.ToArray());
        }

        /// <summary>
        /// Replaces each "(%name%)" placeholder with the value the callback returns for that name.
        /// A null callback or a null return inserts an empty string. String.Replace handles every
        /// occurrence of a name in one pass, so "(%a%)-(%a%)" asks the callback only once. An
        /// unterminated "(%" ends the scan and leaves the rest of the text as it is.
        /// </summary>
        public static string ReplaceUserParamsX(string source, GetParamEventHandler fncGetParam)
        {
            // Null and empty input come back unchanged; IsNullOrEmpty already covers the null
            // test.
            if (source == null || string.IsNullOrEmpty(source))
                return source;

            var numParamsReplaced = 0;
            var pos = 0;
            var posEnd = 0;
            // pos does not move after a replacement, so the next search starts where the inserted
            // value now begins.
            while ((pos = source.IndexOf("(%", pos)) >= 0)
            {
                if ((posEnd = source.IndexOf("%)", (pos + 2))) == -1)
                    break;
                // An empty name, as in "(%%)", is left in place, and the search jumps to its
                // closing "%)".
                if (posEnd - pos - 2 > 0)
                {
                    var paramName = source.Substring(pos + 2, posEnd - pos - 2);
                    string paramValue;
                    if (fncGetParam != null)
                        paramValue = fncGetParam(paramName) ?? string.Empty;
                    else
                        paramValue = string.Empty;
                    if (paramValue != null)
                    {
                        source = source.Replace("(%" + paramName + "%)", paramValue);
                        numParamsReplaced++;
                    }
                    else
                        pos = posEnd;
                }
                else
                    pos = posEnd;
            }
            return source;
        }

        /// <summary>
        /// Builds an Icon from icon data read from the stream. The Icon constructor throws when the
        /// stream does not hold valid icon data.
        /// </summary>
        public static System.Drawing.Icon GetIconFromStream (Stream inputStream)
        {
            return new Icon(inputStream);
        }
    }
}
