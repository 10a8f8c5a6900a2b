using System.Runtime.Serialization;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// One step of a flow. Sequencia gives the step's place among the steps of the same flow, and
    /// FluxoSequencial ties the step back to that flow.
    /// </summary>
    public class EFluxoSequencia
    {
        private int _fluxo_sequencial;
        private int _sequencia;
        private string _fluxo_descricao;
        private int _operacao_estacao_controle_sequencial;
        /// <summary>
        /// Plain int, not an enum, so nothing here limits it to the weighing and transshipment
        /// values the summary names.
        /// </summary>
        private int _tipo_operacao;
        /// <summary>
        /// Free text; the Entrada/Saida values in the summary are not enforced, so comparisons must
        /// match the stored spelling exactly.
        /// </summary>
        private string _lado_cadastro_operacao;
        private int _operacao_sequencial;
        /// <summary>
        /// Inicializa a classe.
        /// </summary>
        public EFluxoSequencia()
            : base()
        {
        }
        /// <summary>
        /// Retorna ou indica a sequencia de fluxo relacionado a operação atual.
        /// </summary>
        [DataMember]
        public int FluxoSequencial
        {
            get { return _fluxo_sequencial; }
            set { _fluxo_sequencial = value; }
        }
        /// <summary>
        /// Retorna ou indica a sequencia de operações do fluxo operacional do item/ticket atual.
        /// </summary>
        [DataMember]
        public int Sequencia
        {
            get { return _sequencia; }
            set { _sequencia = value; }
        }
        /// <summary>
        /// Descrição do fluxo operacional.
        /// </summary>
        [DataMember]
        public string FluxoDescricao
        {
            get { return _fluxo_descricao; }
            set { _fluxo_descricao = value; }
        }
        /// <summary>
        /// Informa o código da operação referente a operação/sequencia dos 
        /// itens que estão trafegando nos ticket atuais.
        /// </summary>
        [DataMember]
        public int OperacaoEstacaoControleSequencial
        {
            get { return _operacao_estacao_controle_sequencial; }
            set { _operacao_estacao_controle_sequencial = value; }
        }
        /// <summary>
        /// Indica o tipo de operação. Pesagem ou Transbordo.
        /// </summary>
        [DataMember]
        public int TipoOperacao
        {
            get { return _tipo_operacao; }
            set { _tipo_operacao = value; }
        }
        /// <summary>
        /// Informa o lado de cadastro da operação. Entrada/Saida.
        /// </summary>
        [DataMember]
        public string LadoCadastroOperacao
        {
            get { return _lado_cadastro_operacao; }
            set { _lado_cadastro_operacao = value; }
        }
        /// <summary>
        /// Informa a sequência da operação do ticket que está trafegando no fluxo.
        /// </summary>
        [DataMember]
        public int OperacaoSequencial
        {
            get { return _operacao_sequencial; }
            set { _operacao_sequencial = value; }
        }
    }
}
