using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// One weighing or identification step of a ticket. It holds the stored columns first, then
    /// related objects that are not mapped to columns but still travel in the data contract.
    /// </summary>
    [DataContract]
    public class EOperacoesTicket : EBase
    {
        #region Atributos

        /// <summary>
        /// TicketSequencial is an int here, while EMovimentacaoPatio stores the ticket as long?.
        /// Converting between them can overflow or lose the null case.
        /// </summary>
        int ticketSequencial;
        int operacaoEstacaoControleSequencial;
        string placaVeiculo;
        int? perifericoSequencial;
        /// <summary>
        /// Data has a private setter, so only this class or the serializer can set it. It stays
        /// DateTime.MinValue until deserialization fills it.
        /// </summary>
        DateTime data;
        int usuarioSequencial;
        /// <summary>
        /// Peso is the raw reading captured at the scale. The net and corrected weights below are
        /// stored separately and are not derived here.
        /// </summary>
        decimal peso;
        int? tipoVeiculoSequencial;
        decimal pesoLiquido;
        decimal fatorCorrecaoLista;
        /// <summary>
        /// Stored values only, with no calculation in this class. A caller that changes PesoLiquido
        /// must also update the corrected and converted weights or they go stale.
        /// </summary>
        decimal pesoLiquidoCorrigoLista;
        decimal fatorCorrecaoCalculo;
        decimal pesoLiquidoCorrigoCalculo;
        /// <summary>
        /// For example, a net weight of 32000 with a factor of 0.001 gives 32, which is stored in
        /// PesoLiquidoConvertido with its UnidadeAposConversao.
        /// </summary>
        decimal fatorConversao;
        decimal pesoLiquidoConvertido;
        string unidadeAposConversao;
        /// <summary>
        /// A bool serialized as true/false, which maps to the documented 1 and 0 column values.
        /// </summary>
        bool estadoOperacao;
        /// <summary>
        /// Raw int for the scale side. Nothing checks that the value belongs to EnumLadoPesagem.
        /// </summary>
        int lado;
        long sequencialAutomacao;
        /// <summary>
        /// Nullable dates mean the step has not happened yet. Identification, the queue and release
        /// are each recorded independently.
        /// </summary>
        DateTime? dataIdentificacao;
        int? pessoaSequencial;
        DateTime? dataEntradaFila;
        DateTime? dataLiberacaoFila;
        /// <summary>
        /// True means automatic and false means manual, the reverse of what the name suggests.
        /// Check the meaning before negating it.
        /// </summary>
        bool pesagemManual; // 0- MNL 1- AUTO
        int? usuarioLiberacao;
        DateTime? dataLiberacao;
        /// <summary>
        /// Difference between the two scale sides. It is kept as its own value and is not computed
        /// from Peso.
        /// </summary>
        decimal pesoDiferencial;

        // Não Mapeadas
        EPessoa motorista;
        /// <summary>
        /// Related entities that are not mapped to columns. They are still DataMembers, so they are
        /// serialized and can make the payload large, for example with photos.
        /// </summary>
        EPassagemBrasilId passagemBrasilId;
        bool identificacaoPorLeitura;
        ETipoVeiculo tipoVeiculo;
        /// <summary>
        /// The lists start null, not empty. Consumers must null-check before they enumerate.
        /// </summary>
        List<EErrosOperacoesTicket> erOperTik;

        EOperacaoEstacaoControle operacaoEstacaoControle;
        List<EIntegracaoOCR> integracoesOcr;
        List<EFotosOperacoesTicket> fotosOperacoesTicket; 
        #endregion Atributos

        #region Construtor
        /// <summary>
        /// Instancia um novo elemento de OperacoesTicket
        /// </summary>
        public EOperacoesTicket()
        {
        }
        #endregion Construtor

        #region Propriedades

        /// <summary>
        ///     Código sequencial do Ticket.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Ticket.
        /// </value>
        [DataMember]
        public int TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }

        /// <summary>
        ///     Código sequencial da Operação da Estação de Controle que está sendo realizada.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial da Operação da Estação de Controle.
        /// </value>
        [DataMember]
        public int OperacaoEstacaoControleSequencial { get => operacaoEstacaoControleSequencial; set => operacaoEstacaoControleSequencial = value; }

        /// <summary>
        ///     Placa do Veículo.
        ///     <para>(PRIRALIX_PLACA_VEICULO)</para>
        /// </summary>
        /// <value>
        ///     Representa a placa do veículo.
        /// </value>
        [DataMember]
        public string PlacaVeiculo { get => placaVeiculo; set => placaVeiculo = value; }

        /// <summary>
        ///     Código Sequencial do Periférico.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Periférico.
        /// </value>
        [DataMember]
        public int? PerifericoSequencial { get => perifericoSequencial; set => perifericoSequencial = value; }

        /// <summary>
        ///     Tempo da Operação.
        ///     <para>(PRIRALIX_TEMPO_DA_OPERACAO)</para>
        /// </summary>
        /// <value>
        ///     Representa o tempo da Operação do Ticket.
        /// </value>
        [DataMember]
        public DateTime Data { get => data; private set => data = value; }

        /// <summary>
        ///     Código Sequencial do Usuário.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Usuário.
        /// </value>
        [DataMember]
        public int UsuarioSequencial { get => usuarioSequencial; set => usuarioSequencial = value; }

        /// <summary>
        ///     Peso Capturado na Balança no Lado 1.
        ///     <para>(PRIRALIX_NR_PESO)</para>
        /// </summary>
        /// <value>
        ///     Representa o Peso Capturado na Balança no Lado 1.
        /// </value>
        [DataMember]
        public decimal Peso { get => peso; set => peso = value; }

        /// <summary>
        ///     Código Sequencial do Tipo de Veículo
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Tipo do Veículo.
        /// </value>
        [DataMember]
        public int? TipoVeiculoSequencial { get => tipoVeiculoSequencial; set => tipoVeiculoSequencial = value; }

        /// <summary>
        ///     Peso da Massa.
        ///     <para>(PRIRALIX_NR_PESO_LIQUIDO)</para>
        /// </summary>
        /// <value>
        ///     Representa o Peso Líquido.
        /// </value>
        [DataMember]
        public decimal PesoLiquido { get => pesoLiquido; set => pesoLiquido = value; }

        /// <summary>
        ///     Porcentagem utilizada em Pesagens de Passagem, equivalente a Variação Máxima na Aferição.
        ///     <para>(PRIRALIX_FATOR_CORRECAO_LISTA)</para>
        /// </summary>
        /// <value>
        ///     Representa a Fator de Correção da Lista.
        /// </value>
        [DataMember]
        public decimal FatorCorrecaoLista { get => fatorCorrecaoLista; set => fatorCorrecaoLista = value; }

        /// <summary>
        /// Peso Liquido corrigido pelo Fator de Correcao da Lista.
        /// <para>(PRIRALIX_PESO_LIQUIDO_CORRIG_LISTA)</para>
        /// </summary>
        /// <value>
        /// Representa a Peso Liquido corrigido com o FATOR_CORRECAO_LISTA.
        /// </value>
        [DataMember]
        public decimal PesoLiquidoCorrigoLista { get => pesoLiquidoCorrigoLista; set => pesoLiquidoCorrigoLista = value; }

        /// <summary>
        ///     Porcentagem De Correção da Pesagem (Variação Medida Lado 1 e Lado 2).
        ///     <para>(PRIRALIX_FATOR_CORRECAO_CALCULO)</para>
        /// </summary>
        /// <value>
        ///     Representa a Fator de Correção do Cálculo.
        /// </value>
        [DataMember]
        public decimal FatorCorrecaoCalculo { get => fatorCorrecaoCalculo; set => fatorCorrecaoCalculo = value; }

        /// <summary>
        /// Peso Liquido corrigido pelo Fator de Correcao do Calculo.
        /// <para>(PRIRALIX_PESO_LIQUIDO_CORRIG_CALCULO)</para>
        /// </summary>
        /// <value>
        /// Representa a Peso Liquido corrigido com o FATOR_CORRECAO_CALCULO.
        /// </value>
        [DataMember]
        public decimal PesoLiquidoCorrigoCalculo { get => pesoLiquidoCorrigoCalculo; set => pesoLiquidoCorrigoCalculo = value; }

        /// <summary>
        /// Valor que Converte do Peso Bruto Unidade Origem para Unidade Destino.
        /// <para>(PRIRALIX_FATOR_CONVERSAO)</para>
        /// </summary>
        /// <value>
        /// Representa a Fator de Conversao.
        /// </value>
        [DataMember]
        public decimal FatorConversao { get => fatorConversao; set => fatorConversao = value; }

        /// <summary>
        /// Representa o Peso Liquido após a conversão.
        /// <para>(PRIRALIX_PESO_LIQUIDO_CONVERTIDO)</para>
        /// </summary>
        /// <value>
        /// Representa o Peso Liquido após a conversão.
        /// </value>
        [DataMember]
        public decimal PesoLiquidoConvertido { get => pesoLiquidoConvertido; set => pesoLiquidoConvertido = value; }

        /// <summary>
        ///     Representa a Unidade de Medida após a Conversão.
        ///     <para>(PRIRALIX_DS_UNIDADE_APOS_CONV)</para>
        /// </summary>
        /// <value>
        ///     Aceita uma string.
        /// </value>
        [DataMember]
        public string UnidadeAposConversao { get => unidadeAposConversao; set => unidadeAposConversao = value; }

        /// <summary>
        ///     Estado da Operação 
        ///     <para>(1 - Ok, 0 - Desativada).</para>
        /// </summary>
        /// <value>
        ///     Aceita valores:
        ///     <para>0=Desativada</para>
        ///     <para>1=OK</para>
        /// </value>
        [DataMember]
        public bool EstadoOperacao { get => estadoOperacao; set => estadoOperacao = value; }

        /// <summary>
        ///     Lado da Balança que captura o peso.
        /// </summary>
        /// <value>
        ///     Aceita as valores do Enum EnumLadoPesagem.
        /// </value>
        [DataMember]
        public int Lado { get => lado; set => lado = value; }

        /// <summary>
        ///     Sequencial da Automação
        ///     <para>(PRIRALIX_NR_SEQUENCIAL_AUTOMACAO)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial da Automação.
        /// </value>
        [DataMember]
        public long SequencialAutomacao { get => sequencialAutomacao; set => sequencialAutomacao = value; }

        /// <summary>
        /// Data em que o ticket foi identificado.
        /// </summary>
        /// <value>
        /// Aceita um DateTime.
        /// </value>
        [DataMember]
        public DateTime? DataIdentificacao { get => dataIdentificacao; set => dataIdentificacao = value; }

        /// <summary>
        /// Representa o Sequencial do Motorista na tabela de PESSOA.
        /// </summary>
        /// <value>
        /// Aceita número inteiro.
        /// </value>
        [DataMember]
        public int? PessoaSequencial { get => pessoaSequencial; set => pessoaSequencial = value; }

        /// <summary>
        /// Data em que o Ticket entra na fila de Liberação.
        /// <para>(PRIRALIX_DATA_ENTRADA_FILA)</para>
        /// </summary>
        /// <value>
        /// Aceita tipo DateTime.
        /// </value>
        [DataMember]
        public DateTime? DataEntradaFila { get => dataEntradaFila; set => dataEntradaFila = value; }

        /// <summary>
        /// Data em que o Ticket sai da fila de Liberacao.
        /// <para>(PRIRALIX_DATA_LIBERACAO_FILA)</para>
        /// </summary>
        /// <value>
        /// Aceita tipo DateTime.
        /// </value>
        [DataMember]
        public DateTime? DataLiberacaoFila { get => dataLiberacaoFila; set => dataLiberacaoFila = value; }

        /// <summary>
        ///     Pesagem com entrada Manual.
        ///     <para>(PRIRALIX_TP_PESAGEM_MANUAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o MANUAL=false e AUTOMATICA=true.
        /// </value>
        [DataMember]
        public bool PesagemManual { get => pesagemManual; set => pesagemManual = value; }

        /// <summary>
        ///     Código Sequencial do Usuario que Liberou a Operação.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL_USUARIO_LIBERACAO)</para>
        /// </summary>
        /// /// <value>
        ///     Representa o código sequencial de Usuario de Liberação.
        /// </value>
        [DataMember]
        public int? UsuarioLiberacao { get => usuarioLiberacao; set => usuarioLiberacao = value; }

        /// <summary>
        ///     Data de Liberação da Operação.
        ///     <para>(PRIRALIX_DATA_LIBERACAO_OPREACAO_MANUAL)</para>
        /// </summary>
        /// <value>
        ///     Representa a Data de Liberação da Operação.
        /// </value>
        [DataMember]
        public DateTime? DataLiberacao { get => dataLiberacao; set => dataLiberacao = value; }

        /// <summary>
        ///     Representa o Peso Diferencial entre os Lados da Balanca.
        ///     <para>(PRIRALIX_NR_PESO_DIFERENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o Peso Diferencial.
        /// </value>
        [DataMember]
        public decimal PesoDiferencial { get => pesoDiferencial; set => pesoDiferencial = value; }

        /// <summary>
        /// Representa a Entidade Pessoa (Motorista) envolvida na Operação do Ticket.
        /// </summary>
        /// <value>
        /// Aceita tipo EPessoa.
        /// </value>
        [DataMember]
        public EPessoa Motorista { get => motorista; set => motorista = value; }

        /// <summary>
        /// Representa a Entidade PassagemBrasilId associada ao Ticket.
        /// </summary>
        /// <value>
        /// Aceita tipo EPassagemBrasilId.
        /// </value>
        [DataMember]
        public EPassagemBrasilId PassagemBrasilId { get => passagemBrasilId; set => passagemBrasilId = value; }

        /// <summary>
        /// Representa se a operção foi realizada por um identificador passivo 
        /// </summary>
        /// <value>
        /// Aceita valor booleano.
        /// </value>
        [DataMember]
        public bool IdentificacaoPorLeitura { get => identificacaoPorLeitura; set => identificacaoPorLeitura = value; }

        /// <summary>
        /// Representa o tipo do Veículo.
        /// <para>Aceita um objeto do tipo ETipoVeiculo.</para>
        /// </summary>
        /// <value>
        /// Representa o tipo do Veículo.
        /// </value>
        [DataMember]
        public ETipoVeiculo TipoVeiculo { get => tipoVeiculo; set => tipoVeiculo = value; }

        /// <summary>
        /// Null when no errors were loaded, which is not the same as an empty list.
        /// </summary>
        [DataMember]
        public List<EErrosOperacoesTicket> ErrosOperacoesTicket { get => erOperTik; set => erOperTik = value; }

        /// <summary>
        /// Full nested association. OperacaoEstacaoControleSequencial above holds only its key, and
        /// the two are not kept in sync.
        /// </summary>
        [DataMember]
        public EOperacaoEstacaoControle OperacaoEstacaoControle { get => operacaoEstacaoControle; set => operacaoEstacaoControle = value; }

        /// <summary>
        /// OCR integration records for this step. The list may be null.
        /// </summary>
        [DataMember]
        public List<EIntegracaoOCR> IntegracaoOcr { get => integracoesOcr; set => integracoesOcr = value; }

        /// <summary>
        /// Photos for this step. Serializing them can dominate the payload size.
        /// </summary>
        [DataMember]
        public List<EFotosOperacoesTicket> FotosOperacoesTicket { get => fotosOperacoesTicket; set => fotosOperacoesTicket = value; }

        #endregion Propriedades
    }
}
