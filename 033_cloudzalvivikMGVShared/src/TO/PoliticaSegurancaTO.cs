/*
 * Holds policy switches plus key, path and algorithm settings as a mutable AbstractTO, and every
 * property passes straight through to a private field with no validation. No field has an
 * initializer, so a new instance has every permission flag false, both key strings and the update
 * path null, and the algorithm at its enum's zero value. Nothing inside the class relates one
 * setting to another; any rule joining them lives in the code that reads this object.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;
using EnumTipoCriptografia = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptografia;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PoliticaSegurancaTO : AbstractTO
    {
        #region Propriedades

        private bool FPermiteSolicitacaoFornecedorBalanca;

        public bool PermiteSolicitacaoFornecedorBalanca
        {
            get => FPermiteSolicitacaoFornecedorBalanca;
            set => FPermiteSolicitacaoFornecedorBalanca = value;
        }

        private bool FPermiteAcessoCadastroP4FlexP5;

        public bool PermiteAcessoCadastroP4FlexP5
        {
            get => FPermiteAcessoCadastroP4FlexP5;
            set => FPermiteAcessoCadastroP4FlexP5 = value;
        }

        private bool FPermiteAcessoDataP4;

        public bool PermiteAcessoDataP4
        {
            get => FPermiteAcessoDataP4;
            set => FPermiteAcessoDataP4 = value;
        }

        private bool FUtilizaDataRetroativa;

        public bool UtilizaDataRetroativa
        {
            get => FUtilizaDataRetroativa;
            set => FUtilizaDataRetroativa = value;
        }

        private bool FSolicitacaoValidadeP4FlexP5;

        public bool SolicitacaoValidadeP4FlexP5
        {
            get => FSolicitacaoValidadeP4FlexP5;
            set => FSolicitacaoValidadeP4FlexP5 = value;
        }

        private bool FUtilizaDataHoraSo;

        public bool UtilizaDataHoraSo
        {
            get => FUtilizaDataHoraSo;
            set => FUtilizaDataHoraSo = value;
        }

        /// <summary>
        /// Stored exactly as given; nothing here links it to LocalChaveCriptografia or
        /// AlgoritimoCriptografia.
        /// </summary>
        private string FChaveCriptografia;

        public string ChaveCriptografia
        {
            get => FChaveCriptografia;
            set => FChaveCriptografia = value;
        }

        private string FLocalChaveCriptografia;

        public string LocalChaveCriptografia
        {
            get => FLocalChaveCriptografia;
            set => FLocalChaveCriptografia = value;
        }

        private bool FPermiteSolicitacaoTara;

        public bool PermiteSolicitacaoTara
        {
            get => FPermiteSolicitacaoTara;
            set => FPermiteSolicitacaoTara = value;
        }

        private bool FAtivaCargaRemotaTCP;

        public bool AtivaCargaRemotaTCP
        {
            get => FAtivaCargaRemotaTCP;
            set => FAtivaCargaRemotaTCP = value;
        }

        /// <summary>
        /// This flag and ModoAuditoriaLigadoDeptPrincipal are set independently, and no code in
        /// this class keeps the two consistent.
        /// </summary>
        private bool FAtivaModoAuditoriaPorDepartamento;

        public bool AtivaModoAuditoriaPorDepartamento
        {
            get => FAtivaModoAuditoriaPorDepartamento;
            set => FAtivaModoAuditoriaPorDepartamento = value;
        }

        /// <summary>
        /// EnumTipoCriptografia resolves through the using alias at the top of the file to the
        /// MGV.Shared.Enum type rather than a same-named type from another imported namespace.
        /// </summary>
        private EnumTipoCriptografia FAlgoritimoCriptografia;

        public EnumTipoCriptografia AlgoritimoCriptografia
        {
            get => FAlgoritimoCriptografia;
            set => FAlgoritimoCriptografia = value;
        }

        private bool FConsiderarCodigoFornecedor;

        public bool ConsiderarCodigoFornecedor
        {
            get => FConsiderarCodigoFornecedor;
            set => FConsiderarCodigoFornecedor = value;
        }

        private bool FModoAuditoriaLigadoDeptPrincipal;

        public bool ModoAuditoriaLigadoDeptPrincipal
        {
            get => FModoAuditoriaLigadoDeptPrincipal;
            set => FModoAuditoriaLigadoDeptPrincipal = value;
        }

        /// <summary>
        /// Free-form string, null until set, with no path or format check.
        /// </summary>
        private string FLocalArquivoAtualizacao;

        public string LocalArquivoAtualizacao
        {
            get => FLocalArquivoAtualizacao;
            set => FLocalArquivoAtualizacao = value;
        }

        private bool FPermitePrecoNoEAN13;

        public bool PermitePrecoNoEAN13
        {
            get => FPermitePrecoNoEAN13;
            set => FPermitePrecoNoEAN13 = value;
        }

        private bool FPermiteCadastroOperadorBalanca;

        public bool PermiteCadastroOperadorBalanca
        {
            get => FPermiteCadastroOperadorBalanca;
            set => FPermiteCadastroOperadorBalanca = value;
        }

        private bool FPermitePingNaBalanca;

        public bool PermitePingNaBalanca
        {
            get => FPermitePingNaBalanca;
            set => FPermitePingNaBalanca = value;
        }

        /// <summary>
        /// Independent of ParametroBalancaTO.PermiteConfiguracaoCodigoBarras; setting one does not
        /// change the other.
        /// </summary>
        private bool FPermiteConfiguracaoCodBarParametrosBalanca;

        public bool PermiteConfiguracaoCodBarParametrosBalanca
        {
            get => FPermiteConfiguracaoCodBarParametrosBalanca;
            set => FPermiteConfiguracaoCodBarParametrosBalanca = value;
        }

        #endregion //Propriedades
    }
}
