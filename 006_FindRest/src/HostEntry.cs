#region HostEntry - jedna najdena online pokladnica
/// <summary>
/// Jedna najdena online pokladnica: jej IP adresa a udaje z jej odpovede (DKP, nazov, verzia API)
/// </summary>
internal sealed class HostEntry
{
    public string IP { get; set; }
    public string DKP { get; set; }
    public string Comment { get; set; }
    public string APIVersion { get; set; }
}
#endregion
