/*
 * Pairs a communication configuration code with a department code; both start at 0 and neither is
 * checked against any other record.
 */
namespace Alnolor.MGV7.Comuns.TOs {
    public class ConfComunicacaoDepartamentoTO :AbstractTO {
        public ConfComunicacaoDepartamentoTO() {
        }

        private int FCodConfComunicacao = 0;
        public int CodConfComunicacao {
            get { return FCodConfComunicacao; }
            set { FCodConfComunicacao = value; }
        }

        private int FCodigoDepartamento = 0;
        public int CodigoDepartamento {
            get { return FCodigoDepartamento; }
            set { FCodigoDepartamento = value; }
        }

        /// <summary>
        /// Reports the inherited Codigo rather than either code defined here.
        /// </summary>
        public override string DescricaoTO {
            get { return base.Codigo; }
        }
    }
}
