namespace cloud.zalvivik.MGV.Shared.Static
{
    /// <summary>
    /// Process-wide settings of the MGV integration.
    /// </summary>
    public static class StaticSettingsMGV
    {
        public static bool GeraLogDebug { get; set; }
    }
}
