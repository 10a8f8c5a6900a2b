/*
 * Groups Assinatura, CodigoLoja and MacAddress with two flags, RequisitaReinicio and
 * DispositivoReiniciado, all as plain settable properties.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region


    #endregion

    public class ReinicioMITTO
    {
        #region Propriedades

        public int Assinatura { get; set; }

        public int CodigoLoja { get; set; }

        public string MacAddress { get; set; }

        public bool RequisitaReinicio { get; set; }

        public bool DispositivoReiniciado { get; set; }

        #endregion
    }
}
