using System;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto  de politicas de seguranca .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propridades:<br></br>
    /// PermiteSolicitacaoFornecedorBalanca  - Indica que a politica de segurança permite alterar o cadastro do fornecedor<br></br>
    /// PermiteAcessoCadastroP4FlexP5  - Indica que a politica de segurança permite alterar o cadastro de flexivel do P4 e do flexivel do P5<br></br>
    /// PermiteAcessoDataP4  - Indica que a politica de segurança permite alterar a data do P4<br></br>
    /// UtilizaDataRetroativa  - Indica que politica de segurança permite a utilização da data retroativa<br></br>
    /// SolicitacaoValidadeP4FlexP5  - Indica se a politica de seguranca faz a solicitacao da utilizacao da validade<br></br>
    /// UtilizaDataHoraSo  - Indica se a politica de seguranca faz a utilizacao da data e hora do sistema operacional<br></br>
    /// ChaveCriptografia  - Indica se a chave de criptogrfaria<br></br>
    /// LocalChaveCriptografia  - Indica se a localizacao da chave de criptogrfaria<br></br>
    /// UtilizaControleAcesso  - Indica se a utilizacao da senha do controle de acesso deve ser atualizada atraves de pacotes originados do Mgv7<br></br>
    /// AlgoritimoCriptografia - Indica se o tipo de algoritimo de criptografia que sera utilizada no controle de acesso<br></br>
    /// Data - Indica a data que mos ser utilizada pelo sistema<br></br> 
    /// AtivaCargaRemotaTCP - Configura se a comuniciacao via tcp esta ativa
    /// AtivaModoAuditoriaPorDepartamento - indica se a leitura da PLU será feita individualmente por departamento
    /// </summary>    
    public  class PoliticaSegurancaTO : AbstractTO
    {
        #region Campos
        /// <summary>
        /// This class has no Serializable or DataContract attribute, unlike ParametroBalancaTO, so
        /// the attribute-based rules used there do not apply to it.
        /// </summary>
        private bool FPermiteSolicitacaoFornecedorBalanca = false;
        private bool FPermiteAcessoCadastroP4FlexP5 = false;
        private bool FPermiteAcessoDataP4 = false;
        private bool FUtilizaDataRetroativa = false;
        private bool FSolicitacaoValidadeP4FlexP5 = false;
        private bool FUtilizaDataHoraSo = false;
        /// <summary>
        /// Holds key material as a plain string and starts empty rather than null.
        /// </summary>
        private string FChaveCriptografia = string.Empty;
        private string FLocalChaveCriptografia = string.Empty;
        private bool FUtilizaControleAcesso = false;
        /// <summary>
        /// Has no initializer, so a new instance holds the enum member whose value is zero.
        /// </summary>
        private TipoCriptografiaEnum FAlgoritimoCriptografia;
        private DateTime FData = DateTime.Now;
        private bool FAtivaCargaRemotaTCP = false;
        private bool FAtivaModoAuditoriaPorDepartamento = false;
        #endregion

        #region Propriedades
        
        /// <summary>
        /// PermiteSolicitacaoFornecedorBalanca  - Indica que a politica de segurança permite alterar o cadastro do fornecedor
        /// </summary>
        public bool PermiteSolicitacaoFornecedorBalanca
        {
            get { return FPermiteSolicitacaoFornecedorBalanca; }
            set { FPermiteSolicitacaoFornecedorBalanca = value; }
        }

        /// <summary>
        /// PermiteAcessoCadastroP4FlexP5  - Indica que a politica de segurança permite alterar o cadastro de flexivel do P4 e do flexivel do P5
        /// </summary>
        public bool PermiteAcessoCadastroP4FlexP5
        {
            get { return FPermiteAcessoCadastroP4FlexP5; }
            set { FPermiteAcessoCadastroP4FlexP5 = value; }
        }

        /// <summary>
        /// PermiteAcessoDataP4  - Indica que a politica de segurança permite alterar a data do P4
        /// </summary>
        public bool PermiteAcessoDataP4
        {
            get { return FPermiteAcessoDataP4; }
            set { FPermiteAcessoDataP4 = value; }
        }

        /// <summary>
        /// UtilizaDataRetroativa  - Indica que politica de segurança permite a utilização da data retroativa
        /// </summary>
        public bool UtilizaDataRetroativa
        {
            get { return FUtilizaDataRetroativa; }
            set { FUtilizaDataRetroativa = value; }
        }

        /// <summary>
        /// SolicitacaoValidadeP4FlexP5  - Indica se a politica de seguranca faz a solicitacao da utilizacao da validade
        /// </summary>
        public bool SolicitacaoValidadeP4FlexP5
        {
            get { return FSolicitacaoValidadeP4FlexP5; }
            set { FSolicitacaoValidadeP4FlexP5 = value; }
        }

        /// <summary>
        /// UtilizaDataHoraSo  - Indica se a politica de seguranca faz a utilizacao da data e hora do sistema operacional
        /// </summary>
        public bool UtilizaDataHoraSo
        {
            get { return FUtilizaDataHoraSo; }
            set { FUtilizaDataHoraSo = value; }
        }

        /// <summary>
        /// ChaveCriptografia  - Indica se a chave de criptogrfaria
        /// </summary>
        public string ChaveCriptografia
        {
            get { return FChaveCriptografia; }
            set { FChaveCriptografia = value; }
        }

        /// <summary>
        /// LocalChaveCriptografia  - Indica se a localizacao da chave de criptogrfaria
        /// </summary>
        public string LocalChaveCriptografia
        {
            get { return FLocalChaveCriptografia; }
            set { FLocalChaveCriptografia = value; }
        }

        /// <summary>
        /// UtilizaControleAcesso  - Indica se a utilizacao da senha do controle de acesso deve ser atualizada atraves de pacotes originados do Mgv7
        /// </summary>
        public bool UtilizaControleAcesso
        {
            get { return FUtilizaControleAcesso; }
            set { FUtilizaControleAcesso = value; }
        }

        /// <summary>
        /// AlgoritimoCriptografia - Indica se o tipo de algoritimo de criptografia que sera utilizada no controle de acesso
        /// </summary>
        public TipoCriptografiaEnum AlgoritimoCriptografia
        {
            get { return FAlgoritimoCriptografia; }
            set { FAlgoritimoCriptografia = value; }
        }

        /// <summary>
        /// Data - Indica a data que mos ser utilizada pelo sistema
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }        
        
        /// <summary>
        /// Armazena o caminho do arquivo de atualização
        /// </summary>
        public string LocalArquivoAtualizacao { get; set; }

        /// <summary>
        /// Always returns an empty string, so this transfer object gives no description to code
        /// that lists or logs through DescricaoTO.
        /// </summary>
        public override string DescricaoTO
        {
            get { return string.Empty; }
        }

        /// <summary>
        /// Indica se esta se é permitido a solicitação da taar
        /// </summary>
        public bool PermiteSolicitacaoTara { get; set; }

        /// <summary>
        /// Indica se esta ativa a carga remota atraves do TCP.
        /// Essa propriedade influencia diretamente no formato dos pacotes.
        /// Caso seja false, segue a padronizacao dos packs da V6, utilizando como prefixo "P" e "ACK" com letra maiuscula
        /// Caso seja true, segue a padronizacao da V7, utilizando como prefixo "p" e "NAK" com letra minuscula
        /// </summary>
        public bool AtivaCargaRemotaTCP
        {
            // Per the comment above, this switch selects the V6 or V7 packet prefixes and
            // acknowledgment casing, so changing it alters the packet format on the link.
            get { return FAtivaCargaRemotaTCP; }
            set { FAtivaCargaRemotaTCP = value; }
        }

        /// <summary>
        /// Indica se essa balanca esta trabalhando no modo de auditoria por departamento
        /// No modo de auditoria por departamento o parametro DigitacaoLote nao sera considerado
        /// </summary>
        public bool AtivaModoAuditoriaPorDepartamento
        {
            get { return FAtivaModoAuditoriaPorDepartamento; }
            set { FAtivaModoAuditoriaPorDepartamento = value; }
        }

        /// <summary>
        /// Porta utilizada para realizar a carga remota atraves do protocolo TCP
        /// </summary>
        public int CargaRemotaPortaTcp
        {
            get { return FCargaRemotaPortaTcp; }
            set { FCargaRemotaPortaTcp = value; }
        }

        /// <summary>
        /// Has no initializer, so the port is 0 until it is set explicitly.
        /// </summary>
        private int FCargaRemotaPortaTcp;

        /// <summary>
        /// Indica se as impressões devem ser liberadas apenas quando o impressor estiver com a tampa abaixada
        /// </summary>
        public bool PermiteImpressaoSemTampaImpressor { get; set; } = false;

        /// <summary>
        /// Especifica o tempo de espera em minutos entre itens diferentes para gerar uma lote diferente (Apenas para usar em asses)
        /// </summary>
        public int TempoEsperaItensIndividuais { get; set; } = 3;

        /// <summary>
        /// Indica se el politica de seguranca permite impressao de preco no EAN13
        /// </summary>
        public bool PermitePrecoNoEAN13 { get; set; } = false;
        #endregion
    }
}
