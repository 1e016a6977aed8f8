/*
 * Holds the watchdog's settings and round-trips them through an XML file with XmlSerializer. Only
 * public properties and fields reach the file, so the plain password stays in memory while
 * EncryptedPassword carries its ciphertext. Save encrypts and then serializes, and Load
 * deserializes and then decrypts, both with the same key argument. Load never throws: a missing or
 * unreadable file gives a default instance. The XmlIgnore aliases and the Password method pair let
 * the settings form use its own names without adding XML elements.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using BrameLinViewer.Core;
using BramelinDrv.CHDU;
using brameLin.watchdog.Core;

namespace brameLin.watchdog
{
  [Serializable]
  [XmlRoot(ElementName="ApplicationSetup", Namespace="http://setup.example/sender/XMLSchema-instance")]
  public sealed class ApplicationSetup
  {
    /// <summary>
    /// Backing fields for the serialized properties below, except f_PasswordText, which is private
    /// and has no property, so XmlSerializer never writes it.
    /// </summary>
    private string f_DKP;
    private string f_Password;
    private string f_PasswordText;
    private string f_PrintDefinitionPath;
    private int f_TimeoutFS;
    private ETimeUnit f_TimeoutFSMode;
    private int f_RepeatTime;
    private ETimeUnit f_RepeatTimeMode;
    private EActionType f_ActionMode;
    private string f_CustomAction;

    [XmlElement(ElementName="DKP", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string Dkp
    {
      get
      {
        return this.f_DKP;
      }
      set
      {
        this.f_DKP = value;
      }
    }

    [XmlElement(ElementName="Password", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string EncryptedPassword
    {
      get
      {
        return this.f_Password;
      }
      set
      {
        this.f_Password = value;
      }
    }

    /// <summary>
    /// These are methods rather than a property, so XmlSerializer skips the plain text. Only
    /// SetPlainPassword and Load fill it.
    /// </summary>
    public string GetPlainPassword()
    {
      return this.f_PasswordText;
    }

    public void SetPlainPassword(string value)
    {
      this.f_PasswordText = value;
    }

    [XmlElement(ElementName="PrintDefinitionPath", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string PrintDefinitionPath
    {
      get
      {
        return this.f_PrintDefinitionPath;
      }
      set
      {
        this.f_PrintDefinitionPath = value;
      }
    }

    [XmlElement(ElementName="TimeoutFS", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public int TimeoutFs
    {
      get
      {
        return this.f_TimeoutFS;
      }
      set
      {
        this.f_TimeoutFS = value;
      }
    }

    [XmlElement(ElementName="TimeoutFSMode", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public ETimeUnit TimeoutFsMode
    {
      get
      {
        return this.f_TimeoutFSMode;
      }
      set
      {
        this.f_TimeoutFSMode = value;
      }
    }

    [XmlElement(ElementName="RepeatTime", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public int RepeatTime
    {
      get
      {
        return this.f_RepeatTime;
      }
      set
      {
        this.f_RepeatTime = value;
      }
    }

    [XmlElement(ElementName="RepeatTimeMode", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public ETimeUnit RepeatTimeMode
    {
      get
      {
        return this.f_RepeatTimeMode;
      }
      set
      {
        this.f_RepeatTimeMode = value;
      }
    }

    [XmlElement(ElementName="ActionMode", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public EActionType ActionMode
    {
      get
      {
        return this.f_ActionMode;
      }
      set
      {
        this.f_ActionMode = value;
      }
    }

    [XmlElement(ElementName="CustomAction", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string CustomAction
    {
      get
      {
        return this.f_CustomAction;
      }
      set
      {
        this.f_CustomAction = value;
      }
    }

    /// <summary>
    /// These auto-properties have no default and stay null until they are set or loaded.
    /// </summary>
    [XmlElement(ElementName="ServerPath", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string ServerPath { get; set; }

    [XmlElement(ElementName="LocalPath", Namespace="http://setup.example/sender/XMLSchema-instance")]
    public string LocalPath { get; set; }

    // The names the settings form uses: the first threshold is TimeoutFs, the next one RepeatTime.
    public string Password() { return this.GetPlainPassword(); }
    public void Password(string value) { this.SetPlainPassword(value); }
    /// <summary>
    /// XmlIgnore stops each alias from writing the same value a second time under another element
    /// name.
    /// </summary>
    [XmlIgnore] public int FirstTimeout { get { return this.TimeoutFs; } set { this.TimeoutFs = value; } }
    [XmlIgnore] public ETimeUnit FirstTimeoutUnit { get { return this.TimeoutFsMode; } set { this.TimeoutFsMode = value; } }
    [XmlIgnore] public int Timeout { get { return this.RepeatTime; } set { this.RepeatTime = value; } }
    [XmlIgnore] public ETimeUnit TimeoutUnit { get { return this.RepeatTimeMode; } set { this.RepeatTimeMode = value; } }
    [XmlIgnore] public EActionType OnExpired { get { return this.ActionMode; } set { this.ActionMode = value; } }
    [XmlIgnore] public string CustomUrl { get { return this.CustomAction; } set { this.CustomAction = value; } }

    /// <summary>
    /// ActionMode is left at its zero value, None, and the string settings stay null.
    /// </summary>
    public ApplicationSetup()
    {
      this.RepeatTime = 1;
      this.RepeatTimeMode = ETimeUnit.Hour;
      this.TimeoutFs = 5;
      this.TimeoutFsMode = ETimeUnit.Minute;
    }

    /// <summary>
    /// Converts RepeatTime in its unit to milliseconds through TimeConversions. With the
    /// constructor's defaults it passes (1, Hour).
    /// </summary>
    public int GetRepeatInterval()
    {
      return TimeConversions.ToMilliseconds(this.RepeatTime, this.RepeatTimeMode);
    }

    /// <summary>
    /// Same conversion for the first threshold. With the defaults it passes (5, Minute).
    /// </summary>
    public int GetTimeoutInterval()
    {
      return TimeConversions.ToMilliseconds(this.TimeoutFs, this.TimeoutFsMode);
    }

    /// <summary>
    /// This overwrites EncryptedPassword on the instance itself. Encryption must come before
    /// serialization, because the plain text is never written and the file would otherwise keep
    /// stale ciphertext.
    /// </summary>
    public void Save(string filePath)
    {
      // EncryptedPassword is refreshed from the in-memory text before writing. The key argument
      // must match the one Load passes to BFunctions.Decrypt.
      this.EncryptedPassword = BFunctions.Encrypt(this.GetPlainPassword(), ResourceText.hb(-1241562564));
      Serialization.SerializeObjectToFile<ApplicationSetup>(this, filePath);
    }

    public static ApplicationSetup Load(string filePath)
    {
      // A missing file is not an error. The caller gets the constructor defaults.
      if (!File.Exists(filePath))
        return new ApplicationSetup();
      try
      {
        ApplicationSetup applicationSetup = Serialization.DeserializeFileToObject<ApplicationSetup>(filePath);
        // A null result from DeserializeFileToObject is returned as null.
        if (applicationSetup != null)
        {
          try
          {
            // If decryption fails, only the password is cleared, and the other loaded settings are
            // kept.
            applicationSetup.SetPlainPassword(BFunctions.Decrypt(applicationSetup.EncryptedPassword, ResourceText.hb(-1241562564)));
          }
          catch (Exception)
          {
            applicationSetup.SetPlainPassword(string.Empty);
          }
        }
        return applicationSetup;
      }
      catch (Exception)
      {
        // Any failure to read or parse the file discards its contents and returns defaults, so
        // callers cannot tell a corrupt file from a missing one.
        return new ApplicationSetup();
      }
    }
  }
}
