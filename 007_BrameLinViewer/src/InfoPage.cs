using System;
using System.Drawing;
using System.Windows.Forms;
using BramelinDrvAPI;

/// <summary>
/// First page of the CHDU replacement wizard. It explains the steps and, on Next, keeps what the
/// new CHDU must take over from the old one (keys, counters, AU, IU, last stamp) in the wizard's
/// ChduRecord.
/// </summary>
public sealed class InfoPage : WizardPage
{
    private Label labelDescription;

    public InfoPage()
    {
        this.labelDescription = new Label();
        this.SuspendLayout();
        this.labelDescription.Dock = DockStyle.Fill;
        this.labelDescription.Padding = new Padding(10);
        this.labelDescription.Text = "Sprievodca výmenou CHDU." + Environment.NewLine + Environment.NewLine
            + "1. Údaje pôvodného CHDU sa načítajú a uchovajú (pokračujte tlačidlom Ďalej, pôvodné CHDU musí byť pripojené)." + Environment.NewLine
            + "2. Vymeňte CHDU za nové." + Environment.NewLine
            + "3. Inicializujte nové CHDU (časovým heslom alebo cez webový portál)." + Environment.NewLine
            + "4. Skontrolujte údaje a potvrďte výmenu.";
        this.Controls.Add(this.labelDescription);
        this.Controls.SetChildIndex(this.labelDescription, 0);
        this.SetTitle("Výmena CHDU");
        this.Size = new Size(720, 565);
        this.ResumeLayout(false);
    }

    public override bool CanSkip()
    {
        return false;
    }

    /// <summary>
    /// Reads the old CHDU into the record; a read failure is shown and keeps the wizard here.
    /// </summary>
    public override bool Validate()
    {
        ChduRecord record = this.GetTag() as ChduRecord;
        BramelinSession session = BramelinSession.GetInstance();
        try
        {
            BramelinDrv.CHDU.ChduDriver chdu = session.GetChduDriver();
            BramelinInfoStatus info = session.BramelinDriver.BramelinInfo();
            BramelinDrv.CHDU.ChduStoredInfo storedInfo = chdu.GetChduStoredInfo();
            record.FirstText2(storedInfo.RegisterKey);
            record.SecondText2(storedInfo.SerialNumber);
            record.ThirdText2(storedInfo.ExternalSerialNumber);
            record.FirstNumber2(chdu.GetUsedBlockCount());
            record.Count2(info.PosledneCisloDokladu);
            record.Timestamp2(info.DatumPoslednehoDokladu);
            record.Flag2(info.JeVynimka48);
            record.SixthText2(session.PrintDefinitionPath);
            record.SeventhText2(session.Password);
            record.PrimaryMessage2(chdu.ReadMessage(storedInfo.AutentificationID));
            record.SecondaryMessage2(chdu.ReadMessage(storedInfo.IdentificationID));
            // The newest block that holds a stamp gives the totals the new CHDU continues with.
            for (long block = chdu.GetUsedBlockCount() - 1; block > storedInfo.StartChduID; block--)
            {
                if (chdu.ReadBlockIndex(block).IsStampMessage)
                {
                    record.TertiaryMessage2(chdu.ReadMessage(block));
                    break;
                }
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, "Údaje pôvodného CHDU sa nepodarilo načítať." + Environment.NewLine + ex.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            return false;
        }
        return base.Validate();
    }
}
