/*
 * Extends IdentificadorBasisTO with a store number, a scale address, a serial number,
 * communication settings, a scale type as an integer and production-mode fields. Each property
 * passes straight through to its field with no validation, so the defaults are zero, false or
 * null.
 */
using cloud.zalvivik.comuns.portable.TO;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class IdentificadorPedidoCargaTO : IdentificadorBasisTO
    {
        private int fNumeroLoja;
        private int fEnderecoBalanca;
        private string fNumeroSerie;
        /// <summary>
        /// ConfiguracaoComunicacao and OpcaoComunicacao are two separate integers, and neither is
        /// checked against the other.
        /// </summary>
        private int fConfiguracaoComunicacao;
        private int fOpcaoComunicacao;
        private bool fComunicacaoPorArquivo;
        private bool fEnviaConfiguracaoNaCargaDeAlterados;
        /// <summary>
        /// The scale type is kept as a raw int, and this class maps no enum onto it.
        /// </summary>
        private int fTipoBalancaInt;
        /// <summary>
        /// ModoProducao and the three members after it form a group. The code does not tie them
        /// together, so CodigoItem and the order fields can be set whether or not ModoProducao is
        /// true.
        /// </summary>
        private bool fModoProducao;
        private int fCodigoItem;
        private string fNumeroOrdemProducao;
        /// <summary>
        /// The field and property keep the spelling IdSeguencialOrdemProducao, and lookups by name
        /// must match it exactly.
        /// </summary>
        private int fIdSeguencialOrdemProducao;

        public IdentificadorPedidoCargaTO()
        {
        }

        #region propriedades

        public int NumeroLoja
        {
            get => fNumeroLoja;
            set => fNumeroLoja = value;
        }

        public int EnderecoBalanca
        {
            get => fEnderecoBalanca;
            set => fEnderecoBalanca = value;
        }

        public string NumeroSerie
        {
            get => fNumeroSerie;
            set => fNumeroSerie = value;
        }

        public int ConfiguracaoComunicacao
        {
            get => fConfiguracaoComunicacao;
            set => fConfiguracaoComunicacao = value;
        }

        public int OpcaoComunicacao
        {
            get => fOpcaoComunicacao;
            set => fOpcaoComunicacao = value;
        }

        public bool ComunicacaoPorArquivo
        {
            get => fComunicacaoPorArquivo;
            set => fComunicacaoPorArquivo = value;
        }

        public bool EnviaConfiguracaoNaCargaDeAlterados
        {
            get => fEnviaConfiguracaoNaCargaDeAlterados;
            set => fEnviaConfiguracaoNaCargaDeAlterados = value;
        }

        public int TipoBalancaInt
        {
            get => fTipoBalancaInt;
            set => fTipoBalancaInt = value;
        }

        public bool ModoProducao
        {
            get => fModoProducao;
            set => fModoProducao = value;
        }

        public int CodigoItem
        {
            get => fCodigoItem;
            set => fCodigoItem = value;
        }

        public string NumeroOrdemProducao
        {
            get => fNumeroOrdemProducao;
            set => fNumeroOrdemProducao = value;
        }

        public int IdSeguencialOrdemProducao
        {
            get => fIdSeguencialOrdemProducao;
            set => fIdSeguencialOrdemProducao = value;
        }



        #endregion propriedades
    }
}
