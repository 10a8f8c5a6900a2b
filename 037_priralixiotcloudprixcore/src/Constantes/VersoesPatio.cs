namespace priralix.iot.cloud.prix.core.Constantes
{
    public class VersoesPatio
    {
        /// <summary>
        /// Two payload layouts exist.
        /// </summary>
        public const string VERSAO_00 = "0";
        public const string VERSAO_01 = "1";    //Versao 01 edição do registro de pátio
    }
}
