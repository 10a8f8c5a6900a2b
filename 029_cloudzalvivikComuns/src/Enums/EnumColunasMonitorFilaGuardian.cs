using System.ComponentModel;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Enum responsavel por definir as informações que serão retornadas na tabela de pesquisa de listagem
    /// </summary>
    public enum EnumColunasMonitorFilaGuardian
    {
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo ordem para ordenação
        /// </summary>
        [Description("Ordem")]
        Ordem = 1,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo de código de fila
        /// </summary>
        [Description("Código Fila")]
        CodigoFila = 2,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de código do ticket
        /// </summary>
        [Description("Código do Ticket")]
        CodigoTicket = 3,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo placa carreta
        /// </summary>
        [Description("Placa da Carreta")]
        PlacaCarreta = 4,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo placa veículo
        /// </summary>
        [Description("Placa do Veículo")]
        PlacaVeiculo = 5,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo estado (status) do ticket
        /// </summary>
        [Description("Estado do Ticket")]
        EstadoTicket = 6,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo da descrição da fila
        /// </summary>
        [Description("Descrição Fila")]
        DescricaoFila = 7,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo de estado da fila (aberta/fechada)
        /// </summary>
        [Description("Estado da Fila")]
        EstadoFila = 8,
        /// <summary>
        /// Coluna que define que deve ser utilizado o código da transportadora
        /// </summary>
        [Description("Código da Transportadora")]
        CodigoTransportadora = 9,
        /// <summary>
        /// Coluna que define que deve ser utilizado o campo de descrição da trasportadora
        /// </summary>
        [Description("Descrição da Transportadora")]
        DescricaoTransportadora = 10,
        /// <summary>
        /// Coluna que define que deve ser utilizado o código da empresa emissora
        /// </summary>
        [Description("Código do Emissor")]
        CodigoEmissor = 11,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de descrição do emissor
        /// </summary>
        [Description("Descrição do Emissor")]
        DescricaoEmissor = 12,
        /// <summary>
        /// Coluna que deve ser utilizado o CPF do condutor
        /// </summary>
        [Description("Código do Motorista(CPF)")]
        CodigoMotoristaCPF = 13,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de descrição do condutor
        /// </summary>
        [Description("Nome do Motorista")]
        NomeMotorista = 14,
        /// <summary>
        /// Coluna que deve ser utilizado o código do fluxo
        /// </summary>
        [Description("Código do Fluxo")]
        CodigoFluxo = 15,
        /// <summary>
        /// Coluna que deve ser utilizado o código do item
        /// </summary>
        [Description("Código do Item")]
        CodigoItem = 16,
        /// <summary>
        /// Coluna que deve ser utilizado o campo da descrição do item
        /// </summary>
        [Description("Descrição do Item")]
        DescricaoItem = 17,
        /// <summary>
        /// Coluna que deve ser utilizado o campo das observações do registro
        /// </summary>
        [Description("Observações")]
        Observacoes = 18,
        /// <summary>
        /// Coluna que deve ser utilizado o código do proximo ponto de controle a ser visitado pelo registro
        /// </summary>
        [Description("Próximo Ponto de Controle de Fluxo")]
        ProximoPontoControleFluxo = 19,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de mensagem
        /// </summary>
        [Description("Mensagem")]
        Mensagem = 20,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de data da última alteração na tela 
        /// </summary>
        [Description("Data Atualização")]
        DataAtualizacao = 21,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de data de criação o ticket
        /// </summary>
        [Description("Data Criação")]
        DataCriacao = 22,
        /// <summary>
        /// Coluna que deve ser utilizado o campo do código da descrição do fluxo
        /// </summary>
        [Description("Descrição do fluxo")]
        DescricaoFluxo = 23,
        /// <summary>
        /// Coluna que defini que o campo que deve ser utilizado o campo de informar se a fila é prioritária
        /// </summary>
        [Description("Fila Prioritária")]
        FilaPrioritaria = 24,
        /// <summary>
        /// Coluna que deve ser utilizado o campo do tempo estimado
        /// </summary>
        [Description("Tempo Estimado Liberação em Minutos")]
        TempoEstimadoLiberacao = 25,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de posição aceita
        /// </summary>
        [Description("Posição Normal")]
        PosicaoNormal = 26,
        /// <summary>
        /// Coluna que deve ser utilizado o campo de posição prioridade
        /// </summary>
        [Description("Posição Prioridade")]
        PosicaoPrioridade = 27,
        /// <summary>
        /// Coluna que informa que deve ser utilizado o campo de liberação automática da fila
        /// </summary>
        [Description("Liberação automática da fila")]
        LiberacaoAutomaticaFila = 28,
        /// <summary>
        /// Coluna que informa que deve ser utilizado para informar a liberação automática do fluxo
        /// </summary>
        [Description("Liberação automática do fluxo")]
        LiberacaoAutomaticaFluxo = 29,
        /// <summary>
        /// Coluna que informa que deve ser utilizado para informar o tempo total que o ticket está ausente até o momento
        /// </summary>
        [Description("Tempo ausente total")]
        TempoAusente = 30,
        /// <summary>
        /// Coluna que informa que deve ser utilizado para informar a quantidade de vezes que o ticket ficou ausente (só carregar se tiver obtido o log de ausências)
        /// </summary>
        [Description("Qtd Ausências")]
        QuantidadeDeAusencias = 31,
    }
}
