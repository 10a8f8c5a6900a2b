using cloud.zalvivik.MGV.Shared.TO;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Additional scale settings handed to the RedeFast data (special AI parameters and LED strip),
    /// built by the control service from the scale parameters.
    /// </summary>
    public class CfgAdicionalBalancaTO
    {
        public ParametrosEspeciaisIATO ParametrosEspeciaisIA { get; set; }

        public ParametrosFitaLedTO ParametrosFitaLed { get; set; }
    }
}
