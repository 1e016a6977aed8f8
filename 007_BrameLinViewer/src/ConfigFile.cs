/*
 * Each GetValue and SetValue call opens the file at the given path again through a mapped exe
 * configuration, so nothing is cached between calls and a later read sees earlier writes. An
 * instance built read-only ignores writes without any error.
 */
using System.Configuration;

/// <summary>
/// The program's .config file: reads and writes appSettings values by key.
/// </summary>
internal sealed class ConfigFile
{
    private readonly string path;
    private readonly bool readOnly;

    public ConfigFile(string path, bool readOnly)
    {
        this.path = path;
        this.readOnly = readOnly;
    }

    private Configuration Open()
    {
        ExeConfigurationFileMap map = new ExeConfigurationFileMap();
        map.ExeConfigFilename = this.path;
        return ConfigurationManager.OpenMappedExeConfiguration(map, ConfigurationUserLevel.None);
    }

    public string GetValue(string key)
    {
        KeyValueConfigurationElement element = this.Open().AppSettings.Settings[key];
        // A missing key gives null rather than an empty string.
        return element == null ? null : element.Value;
    }

    public void SetValue(string key, string value)
    {
        if (this.readOnly)
            return;
        Configuration configuration = this.Open();
        // Adding only when the key is absent keeps each key once; otherwise its value is replaced.
        if (configuration.AppSettings.Settings[key] == null)
            configuration.AppSettings.Settings.Add(key, value);
        else
            configuration.AppSettings.Settings[key].Value = value;
        configuration.Save(ConfigurationSaveMode.Modified);
    }
}
