/*
 * Describes one entry in a schedule that MitVO keeps in its Programacao list. An entry has an
 * order number, an int MIT number, a GradeVO, start and end dates, weekday text, a message, and
 * department, password-time, device and news-speed settings. Values are stored as given: nothing
 * checks that DataFim follows DataInicio or that DiasSemana holds valid days.
 */
using Alnolor.MIT.Comuns.Enumerates;
namespace Alnolor.MIT.Comuns.VO
{
    public class ProgramacaoVO : PadraoVO
    {
        private int _Sequencia;
        private int _MIT;
        private GradeVO _Grade;
        private System.DateTime _DataInicio;
        private System.DateTime _DataFim;
        /// <summary>
        /// A DateTime cannot be null, so an unset _DataFim reads DateTime.MinValue. This flag is
        /// kept beside it instead of a nullable date.
        /// </summary>
        private bool _PossuiDataFim;
        private string _Mensagem;
        private int? _CodigoDepartamento = null;
        /// <summary>
        /// Starts at 3, the same default as DepartamentoVO.TempoExibirSenha; any int is accepted.
        /// </summary>
        private int _TempoExibicaoSenha = 3;
        private int _CodigoDispositivoMIT = 0;
        /// <summary>
        /// Has no initializer, so it holds VelocidadeNoticiaEnum's zero value, unlike NoticiaVO,
        /// which starts at Normal.
        /// </summary>
        private VelocidadeNoticiaEnum _VelocidadeNoticia;
        /// <summary>
        /// 1, 2, 3, 4, 5, 6, 7
        /// </summary>
        public string DiasSemana { get; set; }

        public int Sequencia
        {
            get { return _Sequencia; }
            set { _Sequencia = value; }
        }

        public int MIT
        {
            get { return _MIT; }
            set { _MIT = value; }
        }

        public GradeVO Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }

        public System.DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
        }

        public System.DateTime DataFim
        {
            get { return _DataFim; }
            set { _DataFim = value; }
        }

        public bool PossuiDataFim
        {
            get { return _PossuiDataFim; }
            set { _PossuiDataFim = value; }
        }

        public string Mensagem
        {
            get { return _Mensagem; }
            set { _Mensagem = value; }
        }

        public int? CodigoDepartamento
        {
            get { return _CodigoDepartamento; }
            set { _CodigoDepartamento = value; }
        }

        public int TempoExibicaoSenha
        {
            get { return _TempoExibicaoSenha; }
            set { _TempoExibicaoSenha = value; }
        }

        public int CodigoDispositivoMIT
        {
            get { return _CodigoDispositivoMIT; }
            set { _CodigoDispositivoMIT = value; }
        }

        public VelocidadeNoticiaEnum VelocidadeNoticia
        {
            get { return _VelocidadeNoticia; }
            set { _VelocidadeNoticia = value; }
        }
    }
}
