using System.Xml.Serialization;

namespace Alnolor.Componentes.MCA.DTO
{
    /// <summary>
    /// Classe para pedido ao sistema para iniciar uma dosagem no MCA.
    /// </summary>
    public class SolicitacaoDosagemDTO
    {
        public SolicitacaoDosagemDTO() { }

        /// <summary>
        /// O lado pode diferir do lado físico por onde o veículo passou, conforme o exemplo do
        /// comentário da propriedade.
        /// </summary>
        private LadoRetorno lado;

        /// <summary>
        /// Lado: Informa qual lado da aferição que deve ser usado para realizar o processo.
        /// Exemplo: um veículo que passar pelo lado esquerdo do MCA, pode ser aferido pelo PC do lado direito.
        /// </summary>
        public LadoRetorno Lado { get => lado; set => lado = value; }

        private string placaCarreta;
        /// <summary>
        /// Placa da carreta utilizada na identificação do veículo, caso exista reboque também deverá ser informado.
        /// </summary>
        public string PlacaCarreta { get => placaCarreta; set => placaCarreta = value; }

        private string placaVeiculo;
        /// <summary>
        /// Placa do veículo utilizada na identificação do veículo.
        /// </summary>
        public string PlacaVeiculo { get => placaVeiculo; set => placaVeiculo = value; }

        /// <summary>
        /// Texto livre, sem validação; pode ficar nulo quando ainda não há código colhido.
        /// </summary>
        private string ticketSequencial;
        /// <summary>
        /// Código identificado do veículo retornado no processo de aferição, caso já exista algum código colhido no processo. 
        /// </summary>
        public string TicketSequencial { get => ticketSequencial; set => ticketSequencial = value; }

        private OpcaoSolicitacaoPesagem tipoSolicitacao;
        /// <summary>
        /// Opção em que a etapa será realizada.
        /// </summary>
        public OpcaoSolicitacaoPesagem TipoSolicitacao { get => tipoSolicitacao; set => tipoSolicitacao = value; }


        /// <summary>
        /// Zero é o valor padrão de int, então ele não distingue "não informado" de um sequencial
        /// zero.
        /// </summary>
        private int operacaoEstacaoControleSequencial;
        /// <summary>
        /// Sequencial de identificação do veículo na etapa, esse sequencial deve ser informado caso a operação seja de continuação da operação.
        /// </summary>
        public int OperacaoEstacaoControleSequencial { get => operacaoEstacaoControleSequencial; set => operacaoEstacaoControleSequencial = value; }

        /// <summary>
        /// Os pesos são strings e não são convertidos nem validados aqui; nulo representa um valor
        /// opcional não informado, e o formato numérico fica por conta de quem consome.
        /// </summary>
        private string pesoAlvo;
        /// <summary>
        /// Optional: configura o peso alvo primário a ser dosado pelo MCA.
        /// </summary>
        public string PesoAlvo { get => pesoAlvo; set => pesoAlvo = value; }

        private string pesoLenta;
        /// <summary>
        /// Optional: peso alvo secundário a ser dosado pelo MCA.
        /// </summary>
        public string PesoLenta { get => pesoLenta; set => pesoLenta = value;}

        private string pesoCorte;
        /// <summary>
        /// Optional: ponto de corte da dosagem enviado ao MCA
        /// </summary>
        public string PesoCorte { get => pesoCorte; set => pesoCorte = value;}

        private string pesoBrutoMaximoAdmissivel;
        /// <summary>
        /// Optional: peso bruto máximo admissível enviado ao MCA.
        /// </summary>
        public string PesoBrutoMaximoAdmissivel { get => pesoBrutoMaximoAdmissivel; set => pesoBrutoMaximoAdmissivel = value; }
    }
}
