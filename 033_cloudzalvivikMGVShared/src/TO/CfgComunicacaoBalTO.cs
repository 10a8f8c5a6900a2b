/*
 * Describes one scale's part in a communication configuration as plain get/set properties on an
 * AbstractTO. It holds the owning configuration id, the scale code, the attempt count, the
 * progress percentage, the scale state, and reported software and firmware details.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class CfgComunicacaoBalTO : AbstractTO
    {
        private int _Id;
        private int _IdConfiguracao;
        private int _Codigo_Balanca;
        private int _Numero_Tentativa;
        /// <summary>
        /// Stored as a plain int; nothing here limits it to the range 0 to 100.
        /// </summary>
        private int _Percentual_Progresso;
        private int _Estado_Balanca;
        /// <summary>
        /// Held alongside Codigo_Balanca with no link between the two: setting one does not update
        /// the other. Balanca stays null until it is assigned.
        /// </summary>
        private BalancaTO _Balanca;
        /// <summary>
        /// Nullable, so null can be told apart from an identifier of 0.
        /// </summary>
        private int? _VersaoSoftwareId;
        private string _VersaoFirmware;
        private string _CRCSoftware;

        public CfgComunicacaoBalTO() { }
        public System.Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public System.Int32 IdConfiguracao
        {
            get { return _IdConfiguracao; }
            set { _IdConfiguracao = value; }
        }
        public int Codigo_Balanca
        {
            get { return _Codigo_Balanca; }
            set { _Codigo_Balanca = value; }
        }
        public int Numero_Tentativa
        {
            get { return _Numero_Tentativa; }
            set { _Numero_Tentativa = value; }
        }
        public int Percentual_Progresso
        {
            get { return _Percentual_Progresso; }
            set { _Percentual_Progresso = value; }
        }
        public int Estado_Balanca
        {
            get { return _Estado_Balanca; }
            set { _Estado_Balanca = value; }
        }
        public BalancaTO Balanca
        {
            get { return _Balanca; }
            set { _Balanca = value; }
        }
        public int? VersaoSoftwareId
        {
            get { return _VersaoSoftwareId; }
            set { _VersaoSoftwareId = value; }
        }
        public string VersaoFirmware
        {
            get { return _VersaoFirmware; }
            set { _VersaoFirmware = value; }
        }
        public string CRCSoftware
        {
            get { return _CRCSoftware; }
            set { _CRCSoftware = value; }
        }
    }
}
