/*
 * Aggregates one container per data kind into a single load payload, such as items, extra fields,
 * suppliers, tares, keyboards, images and media. Each property is an independent reference that
 * stays null until assigned. DadosCargaProducaoContainerTO inherits this exact shape without
 * adding members, so code written against this type also accepts it.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class DadosCargaContainerTO
    {
        public ConfiguracaoContainerTO ConfiguracaoContainer { get; set; }
        public ItemContainerTO ItemContainer { get; set; }
        public InformacaoExtraContainerTO InformacaoExtraContainer { get; set; }
        public InformacaoNutricionalContainerTO InformacaoNutricionalContainer { get; set; }
        /// <summary>
        /// The four extra-field containers are separate properties with separate types, so each one
        /// must be filled on its own.
        /// </summary>
        public CampoExtra1ContainerTO CampoExtra1Container { get; set; }
        public CampoExtra2ContainerTO CampoExtra2Container { get; set; }
        public CampoExtra3ContainerTO CampoExtra3Container { get; set; }
        public CampoExtra4ContainerTO CampoExtra4Container { get; set; }
        public FornecedorContainerTO FornecedorContainer { get; set; }
        public FracionadorContainerTO FracionadorContainer { get; set; }
        /// <summary>
        /// Its container carries a full list, a changed list and deleted ids together.
        /// </summary>
        public ConservacaoContainerTO ConservacaoContainer { get; set; }
        public MensagemPublicitariaContainerTO MensagemPublicitariaContainer { get; set; }
        public TaraContainerTO TaraContainer { get; set; }
        public TecladoContainerTO TecladoContainer { get; set; }
        public TextoGenericoContainerTO TextoGenericoContainer { get; set; }
        public ImagemContainerTO ImagemContainer { get; set; }
        public MidiaContainerTO MidiaContainer { get; set; }
    }
}
