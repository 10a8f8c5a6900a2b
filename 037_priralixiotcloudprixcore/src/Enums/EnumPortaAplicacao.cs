namespace priralix.iot.cloud.prix.core.Enums
{
    /// <summary>
    /// Application code ("aplicacao") of the IoT messages; the MGV's messages carry 1024, as its cloud e-mail and
    /// label messages do.
    /// </summary>
    public enum EnumPortaAplicacao
    {
        MGV = 1024
    }
}
