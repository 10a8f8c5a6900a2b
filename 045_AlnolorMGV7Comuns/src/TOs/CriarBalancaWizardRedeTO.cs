using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Wraps a create-scale request with the sender's address and handle. Requisicao starts as an
    /// empty object, so it is never null after construction.
    /// </summary>
    public class RequisicaoCriarBalancaWizardRedeTO
    {
        public string EnderecoRemetente { get; set; }
        public int HandleRemetente { get; set; }
        public CriarBalancaWizardRedeTO Requisicao { get; set; } = new CriarBalancaWizardRedeTO();
    }

    /// <summary>
    /// Data for registering a scale through the network wizard.
    /// </summary>
    public class CriarBalancaWizardRedeTO
    {
        /// <summary>
        /// Criptografa(CodigoDaLoja+NumeroSerie)
        /// Se o instalador for utilizado como assinatura, essa chave não vai ser checada.
        /// </summary>
        public string Assinatura { get; set; }

        public int Loja { get; set; }
        public int Departamento { get; set; }
        public int Endereco { get; set; }
        public int TipoBalanca { get; set; }

        /// <summary>
        /// Caso o meio de comunicação seja Wifi/WEB essa informação será o SSID
        /// </summary>
        public string IP { get; set; }
        public int Porta { get; set; }

        /// <summary>
        /// Caso o meio de comunicação seja Wifi/WEB essa informação será o "DeviceId"
        /// </summary>
        public string IdentificadorUnico { get; set; }

        /// <summary>
        /// Cabo (via serial ou Ethernet) = 0
        /// Sem Fio (Wifi ou WEB)         = 1
        /// </summary>
        public EnumWizardRedeCadastroBalancaMeioComunicacao MeioComunicacao { get; set; }
        public int EtiquetaSelecionada { get; set; }
    }
}
