/*
 * Defines the result codes for the scan-and-go flow. Each member pairs a number with a Portuguese
 * message through its EnumMessage attribute. The codes cover key and checksum checks, lookups of
 * carts, products, terminals and purchases, weighing, payment and help requests. Values run from 0
 * to 38, but not one-to-one: two pairs of members share a number, and two members carry the same
 * message text.
 */
namespace cloud.zalvivik.MGV.Shared.Enum;

public enum EnumErrosScanAndGo
{
    /// <summary>
    /// Value 0 is the enum's default, so an unset field of this type reads as Sucesso.
    /// </summary>
    [EnumMessage("Sucesso")]
    Sucesso = 0,

    [EnumMessage("Não Especificado")]
    NaoEspecificado = 1,
    
    [EnumMessage("Chave Inválida")]
    ChaveInvalida = 2,
    
    [EnumMessage("Checksum Inválido")]
    ChecksumInvalido = 3,
    
    [EnumMessage("Carrinho Vazio")]
    CarrinhoVazio = 4,
    
    [EnumMessage("Produto Vazio")]
    ProdutoVazio = 5,
    
    [EnumMessage("Configuração Não Encontrada")]
    ConfiguracaoNaoEncontrada = 6,
    
    [EnumMessage("Carrinho Não Encontrado")]
    CarrinhoNaoEncontrado = 7,
    
    [EnumMessage("Compra Não Encontrada")]
    CompraNaoEncontrada = 8,
    
    [EnumMessage("Terminal Não Encontrado")]
    TerminalNaoEncontrado = 9,
    
    [EnumMessage("Produto Não Encontrado")]
    ProdutoNaoEncontrado = 10,
    
    [EnumMessage("Falha Consulta PDV")]
    FalhaConsultaPDV = 11,
    
    [EnumMessage("Falha Validação Carrinho")]
    FalhaValidacaoCarrinho = 12,
    
    [EnumMessage("Problemas Com Pagamento")]
    ProblemasComPagamento = 13,
    
    [EnumMessage("Aguardando Pagamento")]
    AguardandoPagamento = 14,
    
    /// <summary>
    /// Carries the same message text as ProdutoNaoEncontrado under a different number, so the
    /// message alone cannot tell codes 10 and 15 apart.
    /// </summary>
    [EnumMessage("Produto Não Encontrado")]
    ProdutoNaoEncotrado = 15,
    
    [EnumMessage("Usuário Não Localizado")]
    UsuarioNaoLocalizado = 16,

    [EnumMessage("Assinatura Inválida")]
    AssinaturaInvalida = 17,

    [EnumMessage("Loja Inválida")]
    LojaInvalida = 18,

    [EnumMessage("Requisição Inválida")]
    BadRequest = 19,

    [EnumMessage("Tara do Carrinho Inválida")]
    TaraCarrinhoInvalida = 20,

    [EnumMessage("Sem Peso Disponível")]
    SemPesoDisponivel = 21,
    
    /// <summary>
    /// Shares value 21 with SemPesoDisponivel, so the two members compare equal. Turning 21 back
    /// into a name or message may yield either one.
    /// </summary>
    [EnumMessage("Peso Não Atualizado")]
    PesoNaoAtualizado = 21,
    
    [EnumMessage("Falha ao Atualizar Status Carrinho")]
    FalhaAoAtualizarStatusCarrinho = 22,

    [EnumMessage("API Key Não Configurada")]
    ApiKeyNaoConfigurada = 23,
    
    [EnumMessage("Payload Pagamento Incorreto")]
    PayloadPagamentoIncorreto = 24,
    
    [EnumMessage("Token Validação Compra Inválido")]
    TokenValidacaoCompraInvalido = 25,
    
    [EnumMessage("Peso Menor Que Peso Carrinho")]
    PesoMenorQuePesoCarrinho = 26,
    
    [EnumMessage("Status Pagamento Incorreto")]
    StatusPagamentoIncorreto = 27,
    
    [EnumMessage("Já Existe Uma Compra Em Andamento")]
    JaExisteUmaCompraEmAndamento = 28,
    
    [EnumMessage("Período Informado Inválido")]
    PeriodoInformadoInvalido = 29,
    
    [EnumMessage("Quantidade Informada Inválida")]
    QuantidadeInformadaInvalida = 30,
    /// <summary>
    /// Shares value 30 with QuantidadeInformadaInvalida, so the two are equal as values and cannot
    /// be told apart once stored or sent as a number.
    /// </summary>
    [EnumMessage("Log Erro App")] LogErroApp = 30,
    
    [EnumMessage("Falha de Conexão App")] FalhaConexao = 31,
    
    [EnumMessage("Peso alterado após solicitação de pagamento")]
    AlteracaoPeso = 32,
    
    [EnumMessage("Desistência de processo de pagamento no terminal. Peso voltou a 0.")]
    DesistenciaTerminal = 33,
    
    [EnumMessage("Produto sem peso")]
    ProdutoSemPeso = 34,
    
    [EnumMessage("O Token de autenticação do PDV não foi cadastrado")]
    TokenAuntenticacaoPDVNaoCadastrado = 35,
    
    [EnumMessage("Status da solicitação de ajuda incorreto")]
    StatusInformarSolicitacaoAjudaIncorreto = 36,
    
    [EnumMessage("O sistema solicitou ajuda do PDV")]
    SistemaSolicitouAjudaDoPDV = 37,
    
    [EnumMessage("O terminal ainda não está pronto para a validação da compra, pode estar com algum erro na plataforma")]
    TerminalNaoEstaProntoParaValidacaoCompra = 38,
}
