using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrv.WebClient;

namespace BrameLinViewer.Controls
{

public sealed class UCIdentityData : UserControl, IMessageControl {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components;

    private LabeledTextBox dicTextBox;
    private Label dicLabel;
    private LabeledTextBox icoTextBox;
    private Label icoLabel;
    private LabeledTextBox icDphTextBox;
    private Label icDphLabel;
    private LabeledTextBox corporateBodyNameTextBox;
    private Label corporateBodyNameLabel;
    private LabeledTextBox countryTextBox;
    private Label countryLabel;
    private LabeledTextBox municipalityTextBox;
    private Label municipalityLabel;
    private LabeledTextBox streetNameTextBox;
    private Label streetNameLabel;
    private LabeledTextBox cashRegisterCodeTextBox;
    private Label cashRegisterCodeLabel;
    private LabeledTextBox cashRegisterTypeTextBox;
    private Label cashRegisterTypeLabel;
    private LabeledTextBox buildingNumberTextBox;
    private Label buildingNumberLabel;
    private LabeledTextBox propertyRegistrationNumberTextBox;
    private Label propertyRegistrationNumberLabel;
    private LabeledTextBox postalCodeTextBox;
    private Label postalCodeLabel;
    private LabeledTextBox unitPostalCodeTextBox;
    private Label unitPostalCodeLabel;
    private LabeledTextBox unitPropertyRegistrationNumberTextBox;
    private Label unitPropertyRegistrationNumberLabel;
    private LabeledTextBox unitBuildingNumberTextBox;
    private Label unitBuildingNumberLabel;
    private LabeledTextBox unitStreetNameTextBox;
    private Label unitStreetNameLabel;
    private LabeledTextBox unitMunicipalityTextBox;
    private Label unitMunicipalityLabel;
    private LabeledTextBox unitCountryTextBox;
    private Label unitCountryLabel;
    private LabeledTextBox unitNameTextBox;
    private Label unitNameLabel;
    private GroupBox addressGroupBox;
    private GroupBox cashRegisterGroupBox;
    private GroupBox unitAddressGroupBox;
    private GroupBox corporateBodyGroupBox;
    private Label titleLabel;

    public UCIdentityData() {
        this.InitializeComponent();
    }

    /// <summary>
    ///     Shows the identity data parsed from the given XML result.
    /// </summary>
    /// <param name="pXmlResult">The identity XML result.</param>
    public void SetXmlText(string pXmlResult) {
        try {
            var pIdentityData = new IdentityData(pXmlResult);
            if (pIdentityData != null) {
                this.buildingNumberTextBox.Text = pIdentityData.getBuildingNumber();
                this.cashRegisterCodeTextBox.Text = pIdentityData.getCashRegisterCode();
                this.cashRegisterTypeTextBox.Text = pIdentityData.getCashRegisterType();
                this.corporateBodyNameTextBox.Text = pIdentityData.getCorporateBodyFullName();
                this.countryTextBox.Text = pIdentityData.getCountry();
                this.dicTextBox.Text = pIdentityData.getDic();
                this.icDphTextBox.Text = pIdentityData.getIcDph();
                this.icoTextBox.Text = pIdentityData.getIco();
                this.municipalityTextBox.Text = pIdentityData.getMunicipality();
                this.streetNameTextBox.Text = pIdentityData.getStreetName();
                this.unitNameTextBox.Text = pIdentityData.getOrganizationUnitName();
                this.unitBuildingNumberTextBox.Text = pIdentityData.getOrganizationUnitBuildingNumber();
                this.unitCountryTextBox.Text = pIdentityData.getOrganizationUnitCountry();
                this.unitMunicipalityTextBox.Text = pIdentityData.getOrganizationUnitMunicipality();
                this.unitPostalCodeTextBox.Text = pIdentityData.getOrganizationUnitPostalCode();
                this.unitPropertyRegistrationNumberTextBox.Text = pIdentityData.getOrganizationUnitPropertyRegistrationNumber();
                this.unitStreetNameTextBox.Text = pIdentityData.getOrganizationUnitStreetName();
                this.postalCodeTextBox.Text = pIdentityData.getPostalCode();
                this.propertyRegistrationNumberTextBox.Text = pIdentityData.getPropertyRegistrationNumber();
                return;
            }
        } // try

        catch (Exception) {
        }

        this.buildingNumberTextBox.Text = string.Empty;
        this.cashRegisterCodeTextBox.Text = string.Empty;
        this.cashRegisterTypeTextBox.Text = string.Empty;
        this.corporateBodyNameTextBox.Text = string.Empty;
        this.countryTextBox.Text = string.Empty;
        this.dicTextBox.Text = string.Empty;
        this.icDphTextBox.Text = string.Empty;
        this.icoTextBox.Text = string.Empty;
        this.municipalityTextBox.Text = string.Empty;
        this.streetNameTextBox.Text = string.Empty;
        this.unitNameTextBox.Text = string.Empty;
        this.unitBuildingNumberTextBox.Text = string.Empty;
        this.unitCountryTextBox.Text = string.Empty;
        this.unitMunicipalityTextBox.Text = string.Empty;
        this.unitPostalCodeTextBox.Text = string.Empty;
        this.unitPropertyRegistrationNumberTextBox.Text = string.Empty;
        this.unitStreetNameTextBox.Text = string.Empty;
        this.postalCodeTextBox.Text = string.Empty;
        this.propertyRegistrationNumberTextBox.Text = string.Empty;
    }

    public void SetDataMessage(DataMessage pDataMessage) {
    }

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing) {
        if (disposing && this.components != null) {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
        this.dicTextBox = new LabeledTextBox();
        this.dicLabel = new Label();
        this.icoTextBox = new LabeledTextBox();
        this.icoLabel = new Label();
        this.icDphTextBox = new LabeledTextBox();
        this.icDphLabel = new Label();
        this.corporateBodyNameTextBox = new LabeledTextBox();
        this.corporateBodyNameLabel = new Label();
        this.countryTextBox = new LabeledTextBox();
        this.countryLabel = new Label();
        this.municipalityTextBox = new LabeledTextBox();
        this.municipalityLabel = new Label();
        this.streetNameTextBox = new LabeledTextBox();
        this.streetNameLabel = new Label();
        this.cashRegisterCodeTextBox = new LabeledTextBox();
        this.cashRegisterCodeLabel = new Label();
        this.cashRegisterTypeTextBox = new LabeledTextBox();
        this.cashRegisterTypeLabel = new Label();
        this.buildingNumberTextBox = new LabeledTextBox();
        this.buildingNumberLabel = new Label();
        this.propertyRegistrationNumberTextBox = new LabeledTextBox();
        this.propertyRegistrationNumberLabel = new Label();
        this.postalCodeTextBox = new LabeledTextBox();
        this.postalCodeLabel = new Label();
        this.unitPostalCodeTextBox = new LabeledTextBox();
        this.unitPostalCodeLabel = new Label();
        this.unitPropertyRegistrationNumberTextBox = new LabeledTextBox();
        this.unitPropertyRegistrationNumberLabel = new Label();
        this.unitBuildingNumberTextBox = new LabeledTextBox();
        this.unitBuildingNumberLabel = new Label();
        this.unitStreetNameTextBox = new LabeledTextBox();
        this.unitStreetNameLabel = new Label();
        this.unitMunicipalityTextBox = new LabeledTextBox();
        this.unitMunicipalityLabel = new Label();
        this.unitCountryTextBox = new LabeledTextBox();
        this.unitCountryLabel = new Label();
        this.unitNameTextBox = new LabeledTextBox();
        this.unitNameLabel = new Label();
        this.addressGroupBox = new GroupBox();
        this.cashRegisterGroupBox = new GroupBox();
        this.unitAddressGroupBox = new GroupBox();
        this.corporateBodyGroupBox = new GroupBox();
        this.titleLabel = new Label();
        this.addressGroupBox.SuspendLayout();
        this.cashRegisterGroupBox.SuspendLayout();
        this.unitAddressGroupBox.SuspendLayout();
        this.corporateBodyGroupBox.SuspendLayout();
        this.SuspendLayout();
        // 
        // dicTextBox
        // 
        this.dicTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.dicTextBox.BackColor = Color.Transparent;
        this.dicTextBox.BorderStyle = BorderStyle.None;
        this.dicTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.dicTextBox.Location = new Point(121, 48);
        this.dicTextBox.Name = StringTable.eba(-1236783974);
        this.dicTextBox.ReadOnly = true;
        this.dicTextBox.Size = new Size(318, 13);
        this.dicTextBox.TabIndex = 11;
        this.dicTextBox.Text = StringTable.eba(-1236783985);
        // 
        // dicLabel
        // 
        this.dicLabel.AutoSize = true;
        this.dicLabel.Location = new Point(13, 48);
        this.dicLabel.Name = StringTable.eba(-1236783997);
        this.dicLabel.Size = new Size(28, 13);
        this.dicLabel.TabIndex = 10;
        this.dicLabel.Text = StringTable.eba(-1236785953);
        // 
        // icoTextBox
        // 
        this.icoTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.icoTextBox.BackColor = Color.Transparent;
        this.icoTextBox.BorderStyle = BorderStyle.None;
        this.icoTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.icoTextBox.Location = new Point(121, 25);
        this.icoTextBox.Name = StringTable.eba(-1236783948);
        this.icoTextBox.ReadOnly = true;
        this.icoTextBox.Size = new Size(318, 13);
        this.icoTextBox.TabIndex = 13;
        this.icoTextBox.Text = StringTable.eba(-1236783959);
        // 
        // icoLabel
        // 
        this.icoLabel.AutoSize = true;
        this.icoLabel.Location = new Point(13, 25);
        this.icoLabel.Name = StringTable.eba(-1236784035);
        this.icoLabel.Size = new Size(28, 13);
        this.icoLabel.TabIndex = 12;
        this.icoLabel.Text = StringTable.eba(-1236784050);
        // 
        // icDphTextBox
        // 
        this.icDphTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.icDphTextBox.BackColor = Color.Transparent;
        this.icDphTextBox.BorderStyle = BorderStyle.None;
        this.icDphTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.icDphTextBox.Location = new Point(121, 71);
        this.icDphTextBox.Name = StringTable.eba(-1236784063);
        this.icDphTextBox.ReadOnly = true;
        this.icDphTextBox.Size = new Size(318, 13);
        this.icDphTextBox.TabIndex = 15;
        this.icDphTextBox.Text = StringTable.eba(-1236784016);
        // 
        // icDphLabel
        // 
        this.icDphLabel.AutoSize = true;
        this.icDphLabel.Location = new Point(13, 71);
        this.icDphLabel.Name = StringTable.eba(-1236784030);
        this.icDphLabel.Size = new Size(46, 13);
        this.icDphLabel.TabIndex = 14;
        this.icDphLabel.Text = StringTable.eba(-1236784107);
        // 
        // corporateBodyNameTextBox
        // 
        this.corporateBodyNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.corporateBodyNameTextBox.BackColor = Color.Transparent;
        this.corporateBodyNameTextBox.BorderStyle = BorderStyle.None;
        this.corporateBodyNameTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.corporateBodyNameTextBox.Location = new Point(121, 94);
        this.corporateBodyNameTextBox.Name = StringTable.eba(-1236784066);
        this.corporateBodyNameTextBox.ReadOnly = true;
        this.corporateBodyNameTextBox.Size = new Size(318, 13);
        this.corporateBodyNameTextBox.TabIndex = 17;
        this.corporateBodyNameTextBox.Text = StringTable.eba(-1236784095);
        // 
        // corporateBodyNameLabel
        // 
        this.corporateBodyNameLabel.AutoSize = true;
        this.corporateBodyNameLabel.Location = new Point(13, 94);
        this.corporateBodyNameLabel.Name = StringTable.eba(-1236783677);
        this.corporateBodyNameLabel.Size = new Size(97, 13);
        this.corporateBodyNameLabel.TabIndex = 16;
        this.corporateBodyNameLabel.Text = StringTable.eba(-1236783646);
        // 
        // countryTextBox
        // 
        this.countryTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.countryTextBox.BackColor = Color.Transparent;
        this.countryTextBox.BorderStyle = BorderStyle.None;
        this.countryTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.countryTextBox.Location = new Point(115, 24);
        this.countryTextBox.Name = StringTable.eba(-1236783687);
        this.countryTextBox.ReadOnly = true;
        this.countryTextBox.Size = new Size(306, 13);
        this.countryTextBox.TabIndex = 19;
        this.countryTextBox.Text = StringTable.eba(-1236783706);
        // 
        // countryLabel
        // 
        this.countryLabel.AutoSize = true;
        this.countryLabel.Location = new Point(13, 24);
        this.countryLabel.Name = StringTable.eba(-1236783786);
        this.countryLabel.Size = new Size(42, 13);
        this.countryLabel.TabIndex = 18;
        this.countryLabel.Text = StringTable.eba(-1236783801);
        // 
        // municipalityTextBox
        // 
        this.municipalityTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.municipalityTextBox.BackColor = Color.Transparent;
        this.municipalityTextBox.BorderStyle = BorderStyle.None;
        this.municipalityTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.municipalityTextBox.Location = new Point(115, 48);
        this.municipalityTextBox.Name = StringTable.eba(-1236783754);
        this.municipalityTextBox.ReadOnly = true;
        this.municipalityTextBox.Size = new Size(306, 13);
        this.municipalityTextBox.TabIndex = 21;
        this.municipalityTextBox.Text = StringTable.eba(-1236783776);
        // 
        // municipalityLabel
        // 
        this.municipalityLabel.AutoSize = true;
        this.municipalityLabel.Location = new Point(13, 48);
        this.municipalityLabel.Name = StringTable.eba(-1236783859);
        this.municipalityLabel.Size = new Size(39, 13);
        this.municipalityLabel.TabIndex = 20;
        this.municipalityLabel.Text = StringTable.eba(-1236783817);
        // 
        // streetNameTextBox
        // 
        this.streetNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.streetNameTextBox.BackColor = Color.Transparent;
        this.streetNameTextBox.BorderStyle = BorderStyle.None;
        this.streetNameTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.streetNameTextBox.Location = new Point(115, 72);
        this.streetNameTextBox.Name = StringTable.eba(-1236783832);
        this.streetNameTextBox.ReadOnly = true;
        this.streetNameTextBox.Size = new Size(306, 13);
        this.streetNameTextBox.TabIndex = 23;
        this.streetNameTextBox.Text = StringTable.eba(-1236783404);
        // 
        // streetNameLabel
        // 
        this.streetNameLabel.AutoSize = true;
        this.streetNameLabel.Location = new Point(13, 72);
        this.streetNameLabel.Name = StringTable.eba(-1236783421);
        this.streetNameLabel.Size = new Size(34, 13);
        this.streetNameLabel.TabIndex = 22;
        this.streetNameLabel.Text = StringTable.eba(-1236783377);
        // 
        // cashRegisterCodeTextBox
        // 
        this.cashRegisterCodeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.cashRegisterCodeTextBox.BackColor = Color.Transparent;
        this.cashRegisterCodeTextBox.BorderStyle = BorderStyle.None;
        this.cashRegisterCodeTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.cashRegisterCodeTextBox.Location = new Point(114, 30);
        this.cashRegisterCodeTextBox.Name = StringTable.eba(-1236783392);
        this.cashRegisterCodeTextBox.ReadOnly = true;
        this.cashRegisterCodeTextBox.Size = new Size(335, 13);
        this.cashRegisterCodeTextBox.TabIndex = 25;
        this.cashRegisterCodeTextBox.Text = StringTable.eba(-1236783482);
        // 
        // cashRegisterCodeLabel
        // 
        this.cashRegisterCodeLabel.AutoSize = true;
        this.cashRegisterCodeLabel.Location = new Point(6, 30);
        this.cashRegisterCodeLabel.Name = StringTable.eba(-1236783441);
        this.cashRegisterCodeLabel.Size = new Size(81, 13);
        this.cashRegisterCodeLabel.TabIndex = 24;
        this.cashRegisterCodeLabel.Text = StringTable.eba(-1236783531);
        // 
        // cashRegisterTypeTextBox
        // 
        this.cashRegisterTypeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.cashRegisterTypeTextBox.BackColor = Color.Transparent;
        this.cashRegisterTypeTextBox.BorderStyle = BorderStyle.None;
        this.cashRegisterTypeTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.cashRegisterTypeTextBox.Location = new Point(114, 53);
        this.cashRegisterTypeTextBox.Name = StringTable.eba(-1236783506);
        this.cashRegisterTypeTextBox.ReadOnly = true;
        this.cashRegisterTypeTextBox.Size = new Size(335, 13);
        this.cashRegisterTypeTextBox.TabIndex = 27;
        this.cashRegisterTypeTextBox.Text = StringTable.eba(-1236783596);
        // 
        // cashRegisterTypeLabel
        // 
        this.cashRegisterTypeLabel.AutoSize = true;
        this.cashRegisterTypeLabel.Location = new Point(6, 55);
        this.cashRegisterTypeLabel.Name = StringTable.eba(-1236783555);
        this.cashRegisterTypeLabel.Size = new Size(75, 13);
        this.cashRegisterTypeLabel.TabIndex = 26;
        this.cashRegisterTypeLabel.Text = StringTable.eba(-1236783581);
        // 
        // buildingNumberTextBox
        // 
        this.buildingNumberTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.buildingNumberTextBox.BackColor = Color.Transparent;
        this.buildingNumberTextBox.BorderStyle = BorderStyle.None;
        this.buildingNumberTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.buildingNumberTextBox.Location = new Point(115, 96);
        this.buildingNumberTextBox.Name = StringTable.eba(-1236783153);
        this.buildingNumberTextBox.ReadOnly = true;
        this.buildingNumberTextBox.Size = new Size(306, 13);
        this.buildingNumberTextBox.TabIndex = 39;
        this.buildingNumberTextBox.Text = StringTable.eba(-1236783113);
        // 
        // buildingNumberLabel
        // 
        this.buildingNumberLabel.AutoSize = true;
        this.buildingNumberLabel.Location = new Point(13, 96);
        this.buildingNumberLabel.Name = StringTable.eba(-1236783202);
        this.buildingNumberLabel.Size = new Size(88, 13);
        this.buildingNumberLabel.TabIndex = 38;
        this.buildingNumberLabel.Text = StringTable.eba(-1236783226);
        // 
        // propertyRegistrationNumberTextBox
        // 
        this.propertyRegistrationNumberTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.propertyRegistrationNumberTextBox.BackColor = Color.Transparent;
        this.propertyRegistrationNumberTextBox.BorderStyle = BorderStyle.None;
        this.propertyRegistrationNumberTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.propertyRegistrationNumberTextBox.Location = new Point(115, 120);
        this.propertyRegistrationNumberTextBox.Name = StringTable.eba(-1236783265);
        this.propertyRegistrationNumberTextBox.ReadOnly = true;
        this.propertyRegistrationNumberTextBox.Size = new Size(306, 13);
        this.propertyRegistrationNumberTextBox.TabIndex = 41;
        this.propertyRegistrationNumberTextBox.Text = StringTable.eba(-1236783237);
        // 
        // propertyRegistrationNumberLabel
        // 
        this.propertyRegistrationNumberLabel.AutoSize = true;
        this.propertyRegistrationNumberLabel.Location = new Point(13, 120);
        this.propertyRegistrationNumberLabel.Name = StringTable.eba(-1236783338);
        this.propertyRegistrationNumberLabel.Size = new Size(74, 13);
        this.propertyRegistrationNumberLabel.TabIndex = 40;
        this.propertyRegistrationNumberLabel.Text = StringTable.eba(-1236783310);
        // 
        // postalCodeTextBox
        // 
        this.postalCodeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.postalCodeTextBox.BackColor = Color.Transparent;
        this.postalCodeTextBox.BorderStyle = BorderStyle.None;
        this.postalCodeTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.postalCodeTextBox.Location = new Point(115, 144);
        this.postalCodeTextBox.Name = StringTable.eba(-1236791087);
        this.postalCodeTextBox.ReadOnly = true;
        this.postalCodeTextBox.Size = new Size(306, 13);
        this.postalCodeTextBox.TabIndex = 43;
        this.postalCodeTextBox.Text = StringTable.eba(-1236791043);
        // 
        // postalCodeLabel
        // 
        this.postalCodeLabel.AutoSize = true;
        this.postalCodeLabel.Location = new Point(13, 144);
        this.postalCodeLabel.Name = StringTable.eba(-1236791064);
        this.postalCodeLabel.Size = new Size(31, 13);
        this.postalCodeLabel.TabIndex = 42;
        this.postalCodeLabel.Text = StringTable.eba(-1236791148);
        // 
        // unitPostalCodeTextBox
        // 
        this.unitPostalCodeTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitPostalCodeTextBox.BackColor = Color.Transparent;
        this.unitPostalCodeTextBox.BorderStyle = BorderStyle.None;
        this.unitPostalCodeTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitPostalCodeTextBox.Location = new Point(108, 143);
        this.unitPostalCodeTextBox.Name = StringTable.eba(-1236791161);
        this.unitPostalCodeTextBox.ReadOnly = true;
        this.unitPostalCodeTextBox.Size = new Size(314, 13);
        this.unitPostalCodeTextBox.TabIndex = 55;
        this.unitPostalCodeTextBox.Text = StringTable.eba(-1236791126);
        // 
        // unitPostalCodeLabel
        // 
        this.unitPostalCodeLabel.AutoSize = true;
        this.unitPostalCodeLabel.Location = new Point(12, 143);
        this.unitPostalCodeLabel.Name = StringTable.eba(-1236791216);
        this.unitPostalCodeLabel.Size = new Size(31, 13);
        this.unitPostalCodeLabel.TabIndex = 54;
        this.unitPostalCodeLabel.Text = StringTable.eba(-1236791148);
        // 
        // unitPropertyRegistrationNumberTextBox
        // 
        this.unitPropertyRegistrationNumberTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitPropertyRegistrationNumberTextBox.BackColor = Color.Transparent;
        this.unitPropertyRegistrationNumberTextBox.BorderStyle = BorderStyle.None;
        this.unitPropertyRegistrationNumberTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitPropertyRegistrationNumberTextBox.Location = new Point(108, 119);
        this.unitPropertyRegistrationNumberTextBox.Name = StringTable.eba(-1236791177);
        this.unitPropertyRegistrationNumberTextBox.ReadOnly = true;
        this.unitPropertyRegistrationNumberTextBox.Size = new Size(314, 13);
        this.unitPropertyRegistrationNumberTextBox.TabIndex = 53;
        this.unitPropertyRegistrationNumberTextBox.Text = StringTable.eba(-1236791286);
        // 
        // unitPropertyRegistrationNumberLabel
        // 
        this.unitPropertyRegistrationNumberLabel.AutoSize = true;
        this.unitPropertyRegistrationNumberLabel.Location = new Point(12, 119);
        this.unitPropertyRegistrationNumberLabel.Name = StringTable.eba(-1236791264);
        this.unitPropertyRegistrationNumberLabel.Size = new Size(74, 13);
        this.unitPropertyRegistrationNumberLabel.TabIndex = 52;
        this.unitPropertyRegistrationNumberLabel.Text = StringTable.eba(-1236783310);
        // 
        // unitBuildingNumberTextBox
        // 
        this.unitBuildingNumberTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitBuildingNumberTextBox.BackColor = Color.Transparent;
        this.unitBuildingNumberTextBox.BorderStyle = BorderStyle.None;
        this.unitBuildingNumberTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitBuildingNumberTextBox.Location = new Point(108, 95);
        this.unitBuildingNumberTextBox.Name = StringTable.eba(-1236790793);
        this.unitBuildingNumberTextBox.ReadOnly = true;
        this.unitBuildingNumberTextBox.Size = new Size(314, 13);
        this.unitBuildingNumberTextBox.TabIndex = 51;
        this.unitBuildingNumberTextBox.Text = StringTable.eba(-1236790890);
        // 
        // unitBuildingNumberLabel
        // 
        this.unitBuildingNumberLabel.AutoSize = true;
        this.unitBuildingNumberLabel.Location = new Point(12, 95);
        this.unitBuildingNumberLabel.Name = StringTable.eba(-1236790856);
        this.unitBuildingNumberLabel.Size = new Size(88, 13);
        this.unitBuildingNumberLabel.TabIndex = 50;
        this.unitBuildingNumberLabel.Text = StringTable.eba(-1236783226);
        // 
        // unitStreetNameTextBox
        // 
        this.unitStreetNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitStreetNameTextBox.BackColor = Color.Transparent;
        this.unitStreetNameTextBox.BorderStyle = BorderStyle.None;
        this.unitStreetNameTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitStreetNameTextBox.Location = new Point(108, 71);
        this.unitStreetNameTextBox.Name = StringTable.eba(-1236790949);
        this.unitStreetNameTextBox.ReadOnly = true;
        this.unitStreetNameTextBox.Size = new Size(314, 13);
        this.unitStreetNameTextBox.TabIndex = 49;
        this.unitStreetNameTextBox.Text = StringTable.eba(-1236790914);
        // 
        // unitStreetNameLabel
        // 
        this.unitStreetNameLabel.AutoSize = true;
        this.unitStreetNameLabel.Location = new Point(12, 71);
        this.unitStreetNameLabel.Name = StringTable.eba(-1236790940);
        this.unitStreetNameLabel.Size = new Size(34, 13);
        this.unitStreetNameLabel.TabIndex = 48;
        this.unitStreetNameLabel.Text = StringTable.eba(-1236783377);
        // 
        // unitMunicipalityTextBox
        // 
        this.unitMunicipalityTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitMunicipalityTextBox.BackColor = Color.Transparent;
        this.unitMunicipalityTextBox.BorderStyle = BorderStyle.None;
        this.unitMunicipalityTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitMunicipalityTextBox.Location = new Point(108, 47);
        this.unitMunicipalityTextBox.Name = StringTable.eba(-1236791029);
        this.unitMunicipalityTextBox.ReadOnly = true;
        this.unitMunicipalityTextBox.Size = new Size(314, 13);
        this.unitMunicipalityTextBox.TabIndex = 47;
        this.unitMunicipalityTextBox.Text = StringTable.eba(-1236790996);
        // 
        // unitMunicipalityLabel
        // 
        this.unitMunicipalityLabel.AutoSize = true;
        this.unitMunicipalityLabel.Location = new Point(12, 47);
        this.unitMunicipalityLabel.Name = StringTable.eba(-1236790576);
        this.unitMunicipalityLabel.Size = new Size(39, 13);
        this.unitMunicipalityLabel.TabIndex = 46;
        this.unitMunicipalityLabel.Text = StringTable.eba(-1236783817);
        // 
        // unitCountryTextBox
        // 
        this.unitCountryTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitCountryTextBox.BackColor = Color.Transparent;
        this.unitCountryTextBox.BorderStyle = BorderStyle.None;
        this.unitCountryTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitCountryTextBox.Location = new Point(108, 23);
        this.unitCountryTextBox.Name = StringTable.eba(-1236790539);
        this.unitCountryTextBox.ReadOnly = true;
        this.unitCountryTextBox.Size = new Size(314, 13);
        this.unitCountryTextBox.TabIndex = 45;
        this.unitCountryTextBox.Text = StringTable.eba(-1236790627);
        // 
        // unitCountryLabel
        // 
        this.unitCountryLabel.AutoSize = true;
        this.unitCountryLabel.Location = new Point(12, 23);
        this.unitCountryLabel.Name = StringTable.eba(-1236790652);
        this.unitCountryLabel.Size = new Size(42, 13);
        this.unitCountryLabel.TabIndex = 44;
        this.unitCountryLabel.Text = StringTable.eba(-1236783801);
        // 
        // unitNameTextBox
        // 
        this.unitNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitNameTextBox.BackColor = Color.Transparent;
        this.unitNameTextBox.BorderStyle = BorderStyle.None;
        this.unitNameTextBox.Font = new Font(StringTable.eba(-1236747223), 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.unitNameTextBox.Location = new Point(114, 80);
        this.unitNameTextBox.Name = StringTable.eba(-1236790612);
        this.unitNameTextBox.ReadOnly = true;
        this.unitNameTextBox.Size = new Size(335, 13);
        this.unitNameTextBox.TabIndex = 57;
        this.unitNameTextBox.Text = StringTable.eba(-1236790706);
        // 
        // unitNameLabel
        // 
        this.unitNameLabel.AutoSize = true;
        this.unitNameLabel.Location = new Point(6, 80);
        this.unitNameLabel.Name = StringTable.eba(-1236790669);
        this.unitNameLabel.Size = new Size(105, 13);
        this.unitNameLabel.TabIndex = 56;
        this.unitNameLabel.Text = StringTable.eba(-1236790763);
        // 
        // addressGroupBox
        // 
        this.addressGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.addressGroupBox.Controls.Add(this.countryLabel);
        this.addressGroupBox.Controls.Add(this.countryTextBox);
        this.addressGroupBox.Controls.Add(this.municipalityLabel);
        this.addressGroupBox.Controls.Add(this.municipalityTextBox);
        this.addressGroupBox.Controls.Add(this.streetNameLabel);
        this.addressGroupBox.Controls.Add(this.streetNameTextBox);
        this.addressGroupBox.Controls.Add(this.buildingNumberLabel);
        this.addressGroupBox.Controls.Add(this.buildingNumberTextBox);
        this.addressGroupBox.Controls.Add(this.propertyRegistrationNumberLabel);
        this.addressGroupBox.Controls.Add(this.propertyRegistrationNumberTextBox);
        this.addressGroupBox.Controls.Add(this.postalCodeLabel);
        this.addressGroupBox.Controls.Add(this.postalCodeTextBox);
        this.addressGroupBox.Location = new Point(6, 113);
        this.addressGroupBox.Name = StringTable.eba(-1236790728);
        this.addressGroupBox.Size = new Size(433, 166);
        this.addressGroupBox.TabIndex = 58;
        this.addressGroupBox.TabStop = false;
        this.addressGroupBox.Text = StringTable.eba(-1236790744);
        // 
        // cashRegisterGroupBox
        // 
        this.cashRegisterGroupBox.Controls.Add(this.unitAddressGroupBox);
        this.cashRegisterGroupBox.Controls.Add(this.unitNameLabel);
        this.cashRegisterGroupBox.Controls.Add(this.unitNameTextBox);
        this.cashRegisterGroupBox.Controls.Add(this.cashRegisterTypeLabel);
        this.cashRegisterGroupBox.Controls.Add(this.cashRegisterTypeTextBox);
        this.cashRegisterGroupBox.Controls.Add(this.cashRegisterCodeLabel);
        this.cashRegisterGroupBox.Controls.Add(this.cashRegisterCodeTextBox);
        this.cashRegisterGroupBox.Location = new Point(454, 33);
        this.cashRegisterGroupBox.Name = StringTable.eba(-1236790307);
        this.cashRegisterGroupBox.Size = new Size(455, 286);
        this.cashRegisterGroupBox.TabIndex = 59;
        this.cashRegisterGroupBox.TabStop = false;
        this.cashRegisterGroupBox.Text = StringTable.eba(-1236790334);
        // 
        // unitAddressGroupBox
        // 
        this.unitAddressGroupBox.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
        this.unitAddressGroupBox.Controls.Add(this.unitCountryLabel);
        this.unitAddressGroupBox.Controls.Add(this.unitCountryTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitMunicipalityLabel);
        this.unitAddressGroupBox.Controls.Add(this.unitMunicipalityTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitStreetNameLabel);
        this.unitAddressGroupBox.Controls.Add(this.unitPostalCodeTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitStreetNameTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitPostalCodeLabel);
        this.unitAddressGroupBox.Controls.Add(this.unitBuildingNumberLabel);
        this.unitAddressGroupBox.Controls.Add(this.unitPropertyRegistrationNumberTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitBuildingNumberTextBox);
        this.unitAddressGroupBox.Controls.Add(this.unitPropertyRegistrationNumberLabel);
        this.unitAddressGroupBox.Location = new Point(9, 113);
        this.unitAddressGroupBox.Name = StringTable.eba(-1236790379);
        this.unitAddressGroupBox.Size = new Size(440, 166);
        this.unitAddressGroupBox.TabIndex = 60;
        this.unitAddressGroupBox.TabStop = false;
        this.unitAddressGroupBox.Text = StringTable.eba(-1236790744);
        // 
        // corporateBodyGroupBox
        // 
        this.corporateBodyGroupBox.Controls.Add(this.icoLabel);
        this.corporateBodyGroupBox.Controls.Add(this.icoTextBox);
        this.corporateBodyGroupBox.Controls.Add(this.addressGroupBox);
        this.corporateBodyGroupBox.Controls.Add(this.dicLabel);
        this.corporateBodyGroupBox.Controls.Add(this.corporateBodyNameTextBox);
        this.corporateBodyGroupBox.Controls.Add(this.dicTextBox);
        this.corporateBodyGroupBox.Controls.Add(this.corporateBodyNameLabel);
        this.corporateBodyGroupBox.Controls.Add(this.icDphLabel);
        this.corporateBodyGroupBox.Controls.Add(this.icDphTextBox);
        this.corporateBodyGroupBox.Location = new Point(3, 33);
        this.corporateBodyGroupBox.Name = StringTable.eba(-1236790340);
        this.corporateBodyGroupBox.Size = new Size(445, 286);
        this.corporateBodyGroupBox.TabIndex = 60;
        this.corporateBodyGroupBox.TabStop = false;
        this.corporateBodyGroupBox.Text = StringTable.eba(-1236790358);
        // 
        // titleLabel
        // 
        this.titleLabel.Font = new Font(StringTable.eba(-1236747223), 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        this.titleLabel.ForeColor = Color.Blue;
        this.titleLabel.Location = new Point(4, 0);
        this.titleLabel.Name = StringTable.eba(-1236786062);
        this.titleLabel.Size = new Size(905, 30);
        this.titleLabel.TabIndex = 61;
        this.titleLabel.Text = StringTable.eba(-1236790447);
        this.titleLabel.TextAlign = ContentAlignment.TopCenter;
        // 
        // IdentityPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoScroll = true;
        this.BackColor = Color.White;
        this.Controls.Add(this.titleLabel);
        this.Controls.Add(this.corporateBodyGroupBox);
        this.Controls.Add(this.cashRegisterGroupBox);
        this.Name = StringTable.eba(-1236790430);
        this.Size = new Size(916, 324);
        this.addressGroupBox.ResumeLayout(false);
        this.addressGroupBox.PerformLayout();
        this.cashRegisterGroupBox.ResumeLayout(false);
        this.cashRegisterGroupBox.PerformLayout();
        this.unitAddressGroupBox.ResumeLayout(false);
        this.unitAddressGroupBox.PerformLayout();
        this.corporateBodyGroupBox.ResumeLayout(false);
        this.corporateBodyGroupBox.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion
}
}
