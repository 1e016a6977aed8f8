namespace BramelinDrv.Resources
{
    /// <summary>
    /// Chybove hlasenia driveru
    /// </summary>
    public static class ErrorMessages
    {
        public static string APIUnknownRequest
        {
            get { return "Neznáma požiadavka API"; }
        }
    }
}
