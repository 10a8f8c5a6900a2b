using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    ///  Classe para medir a memória que será utilizada para envio dos dados para uma determinada 
    /// balança.
    /// </summary>
    public class CapacidadeTO : AbstractTO
    {
        /// <summary>
        /// The three counts are set on their own; nothing here keeps EspacoLivre equal to
        /// QtdPermitida minus QtdUtilizada, e.g. 100 allowed and 30 used does not give 70 by
        /// itself.
        /// </summary>
        int _qtdePermitida;
        int _qtdeUtilizada;
        int _espacoLivre;
        EnumTipoDado _tipoDado;
        /// <summary>
        /// Holds a reference to the scale it measures; null until assigned.
        /// </summary>
        BalancaTO _balancaTO;
        /// <summary>
        /// Tells which calculation the counts came from, so two objects with different FormaCalculo
        /// values should not be compared directly.
        /// </summary>
        EnumFormaCalculo _formaCalculo;
        int _numMaxLinhas;
        bool _balancaEntradaSaida;

        /// <summary>
        /// Construtor
        /// </summary>
        public CapacidadeTO() { }

        public int QtdPermitida
        {
            get { return _qtdePermitida; }
            set { _qtdePermitida = value; }
        }

        public int QtdUtilizada
        {
            get { return _qtdeUtilizada; }
            set { _qtdeUtilizada = value; }
        }

        public int EspacoLivre
        {
            get { return _espacoLivre; }
            set { _espacoLivre = value; }
        }

        public EnumTipoDado TipoDado
        {
            get { return _tipoDado; }
            set { _tipoDado = value; }
        }

        public BalancaTO BalancaTO
        {
            get { return _balancaTO; }
            set { _balancaTO = value; }
        }

        public EnumFormaCalculo FormaCalculo
        {
            get { return _formaCalculo; }
            set { _formaCalculo = value; }
        }

        public int NumMaxLinhas
        {
            get { return _numMaxLinhas; }
            set { _numMaxLinhas = value; }
        }

        /// <summary>
        /// Diz se balança envia dado de entrada e saída. Apenas verificado pelo Container de Comunicação Balança na hora de
        /// criar o container de envio de dados.
        /// </summary>
        public bool BalancaEntradaSaida
        {
            get { return _balancaEntradaSaida; }
            set { _balancaEntradaSaida = value; }
        }
    }
}
