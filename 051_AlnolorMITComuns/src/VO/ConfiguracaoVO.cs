/*
 * Holds one ConfiguracaoVO settings record on top of PadraoVO: integration type and folder, the
 * Smart file names, proxy settings, TipoEnvioSenha with its retry values, the LMP server address,
 * provider credentials, a byte payload, and the preferential and queue options. Older properties
 * wrap explicit backing fields, while newer ones are auto-properties. The parameterless
 * constructor gives most string members a non-null value and picks the enum defaults, so a fresh
 * instance can be read without null checks on those members. Members the constructor skips keep
 * the language defaults: false, 0, null or DateTime.MinValue.
 */
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    public class ConfiguracaoVO : PadraoVO
    {
        private TipoIntegracao _Integracao;
        private string _PastaIntegracao;

        private string _ArqItensSmart;

        private string _ArqSetoresSmart;

        private bool _UtilizaProxy;
        private string _ProxyServer;
        private int _ProxyPort;
        private string _ProxyUser;
        private string _ProxyPassword;

        /// <summary>
        /// Only these initializers set these three values. The constructor reassigns TipoEnvioSenha
        /// to the same PorDepto value and leaves the other two at 6 and 200.
        /// </summary>
        private TipoEnvioSenhaEnum _TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto;
        private int _TentativasEnvioSenha = 6;
        private int _TempoEntreTentativas = 200;

        private bool _ControleAcessoAtivado = false;

        public ConfiguracaoVO()
        {
            // ProxyServer, ProxyPort, ProxyUser and ProxyPassword are assigned again further down.
            // Statements run in order, so the later values stand and ProxyPort ends at 8080, not
            // 0.
            this.ProxyServer = string.Empty;
            this.ProxyPort = 0;

            this.ProxyUser = string.Empty;
            this.ProxyPassword = string.Empty;

            this.PastaIntegracao = string.Empty;

            this.UtilizaProxy = false;

            this.ProxyServer = string.Empty;
            this.ProxyPort = 8080;

            this.ProxyUser = string.Empty;
            this.ProxyPassword = string.Empty;
            
            this.Integracao = TipoIntegracao.SemIntegracao;

            // Only the bare names are set here; PastaIntegracao stays empty, so nothing in this
            // object yet points them at a folder.
            this.ArqItensSmart = "CADTXT.TXT";
            this.ArqSetoresSmart = "SETORTXT.TXT";

            this.TipoEnvioSenha = TipoEnvioSenhaEnum.PorDepto;

            this.ControleAcessoAtivado = false;

            this.ComputadorResponsavelComunicacao = string.Empty;

            this.QtdDigitosSenha = 0;
            // SenhaAtual and SenhaAnterior start out equal to each other.
            this.SenhaAtual = "mit_tabela";
            this.SenhaAnterior = "mit_tabela";
            this.UtilizaDescritivoPersonalizado = false;

            this.DelaySenha = 0;

            this.HabilitaLMP = false;
            this.IP_Servidor_LMP = string.Empty;
            // Porta_Servidor_LMP is a string, unlike the int ProxyPort and PortaTCPWcfTCP. The
            // constructor never sets PortaTCPWcfTCP, so it starts at 0.
            this.Porta_Servidor_LMP = "4000";

            this.ProvedorSenha = EnumProvedorSenha.MIT;
            this.ProvedorSenhaAPI = string.Empty;
            this.ClientID = string.Empty;
            this.ClientSecret = string.Empty;

            this.LocalArquivo = string.Empty;
            // Arquivo starts as an empty array rather than null. Base64 of zero bytes is an empty
            // string, so ArquivoBase reads as empty for a new instance.
            this.Arquivo = new byte[0];

            // These repeat the property initializers further down. Initializers run before the
            // constructor body, so the values here are the ones that stay if the two ever differ.
            this.CodigoParaSenhaNormal = "N";
            this.CodigoParaSenhaPreferencial = "P";

            this.UrlGerada = EnumUrlGerada.Local;
            this.TempoEsperaPreferencial = 10;
            this.TempoEnvioFenleLor = 20;

            this.PalavraChaveTotem = string.Empty;

            // LoginFenleLor, PasswordFenleLor, AtivaSenhaPreferencial, MitCastAtivo, the Atrasar
            // and Desistir flags and the limit counters are not set here. They keep null, false or
            // 0.
            ModoPriorizacao = EnumModoPriorizacao.Tempo;
        }

        public TipoIntegracao Integracao
        {
            get { return _Integracao; }
            set { _Integracao = value; }
        }

        public string PastaIntegracao
        {
            get { return _PastaIntegracao; }
            set { _PastaIntegracao = value; }
        }

        public string ArqItensSmart
        {
            get { return _ArqItensSmart; }
            set { _ArqItensSmart = value; }
        }

        public string ArqSetoresSmart
        {
            get { return _ArqSetoresSmart; }
            set { _ArqSetoresSmart = value; }
        }

        public bool UtilizaProxy
        {
            get { return _UtilizaProxy; }
            set { _UtilizaProxy = value; }
        }

        public string ProxyServer
        {
            get { return _ProxyServer; }
            set { _ProxyServer = value; }
        }

        public int ProxyPort
        {
            get { return _ProxyPort; }
            set { _ProxyPort = value; }
        }

        public string ProxyUser
        {
            get { return _ProxyUser; }
            set { _ProxyUser = value; }
        }

        public string ProxyPassword
        {
            get { return _ProxyPassword; }
            set { _ProxyPassword = value; }
        }

        public TipoEnvioSenhaEnum TipoEnvioSenha
        {
            get { return _TipoEnvioSenha; }
            set { _TipoEnvioSenha = value; }
        }

        public int TentativasEnvioSenha
        {
            get { return _TentativasEnvioSenha; }
            set { _TentativasEnvioSenha = value; }
        }

        public int TempoEntreTentativas
        {
            get { return _TempoEntreTentativas; }
            set { _TempoEntreTentativas = value; }
        }

        public bool ControleAcessoAtivado
        {
            get { return _ControleAcessoAtivado; }
            set { _ControleAcessoAtivado = value; }
        }

        public string ComputadorResponsavelComunicacao { get; set; }

        public int QtdDigitosSenha { get; set; }

        public string SenhaAtual { get; set; }
        public string SenhaAnterior { get; set; }

        public bool UtilizaDescritivoPersonalizado { get; set; }

        public int PortaTCPWcfTCP { get; set; }

        public int DelaySenha { get; set; }

        public bool HabilitaLMP { get; set; }
        public string IP_Servidor_LMP { get; set; }
        public string Porta_Servidor_LMP { get; set; }

        public EnumProvedorSenha ProvedorSenha { get; set; }
        public string ProvedorSenhaAPI { get; set; }

        public string ClientID { get; set; }
        public string ClientSecret { get; set; }

        public int IdArquivo { get; set; }
        public string LocalArquivo { get; set; }
        public byte[] Arquivo { get; set; }
        /// <summary>
        /// Gives Arquivo as Base64 text: a non-null array is encoded and a null array gives an
        /// empty string. For example, bytes 1, 2, 3 give "AQID".
        /// </summary>
        public string ArquivoBase
        {
            get
            {
                if (Arquivo != null && Arquivo != new byte[] { })
                    return System.Convert.ToBase64String(Arquivo);
                return string.Empty;
            }
            set
            {

            }
        }

        //PREFERENCIAL
        public bool AtivaSenhaPreferencial { get; set; }
        public EnumUrlGerada UrlGerada { get; set; }
        public string LoginFenleLor { get; set; }
        public string PasswordFenleLor { get; set; }
        public int TempoEsperaPreferencial { get; set; }
        public bool AtivaSenhaPreferencialMais { get; set; }
        public int TempoEnvioFenleLor { get; set; }
        public string CodigoParaSenhaNormal { get; set; } = "N";
        public string CodigoParaSenhaPreferencial { get; set; } = "P";
        public string PalavraChaveTotem { get; set; }
        public bool MitCastAtivo { get; set; }
        public bool HabilitaAtrasarPreferencial { get; set; }
        public bool HabilitaDesistirPreferencial { get; set; }

        public EnumOpcoesAtraso OpcaoAtrasarPreferencial { get; set; }
        /// <summary>
        /// LimiteSenhaAbaixo and LimiteSenhaAcima are independent ints; nothing here requires one
        /// to be below the other.
        /// </summary>
        public int LimiteSenhaAbaixo { get; set; }
        public int LimiteSenhaAcima { get; set; }
        public int AbandonoRepeticoes { get; set; }
        public EnumModoPriorizacao ModoPriorizacao { get; set; }

        /// <summary>
        /// Neither value is set by the constructor, so ZerarFilaAutomaticamente starts false and
        /// HorarioZerarFila starts at DateTime.MinValue.
        /// </summary>
        public bool ZerarFilaAutomaticamente { get; set; }
        public System.DateTime HorarioZerarFila { get; set; }
    }
}
