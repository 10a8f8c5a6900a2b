/*
 * Holds one schedule entry tied to a MITCastPro code and a GradeCastProVO grid. It has the same
 * fields as ProgramacaoVO but does not derive from PadraoMITVO, so it has no Sequencial or Data.
 * Every property is a plain get/set over its field with no checks, and a change to one of the two
 * classes may need to be repeated in the other.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.VO
{
    public class ProgramacaoMITCastProVO
    {
        private int _Sequencia;
        private int _MITCastPro;
        /// <summary>
        /// Null until assigned, as are _Mensagem and _DiasSemana.
        /// </summary>
        private GradeCastProVO _Grade;
        private DateTime _DataInicio;
        /// <summary>
        /// DataFim and PossuiDataFim are stored separately, and nothing here keeps them consistent.
        /// An unset DataFim stays DateTime.MinValue whatever the flag says.
        /// </summary>
        private DateTime _DataFim;
        private bool _PossuiDataFim;
        private string _Mensagem;
        /// <summary>
        /// Nullable, so having no department is a separate state from code zero.
        /// </summary>
        private int? _CodigoDepartamento;
        /// <summary>
        /// New entries start at 3 rather than 0; this class does not fix the unit.
        /// </summary>
        private int _TempoExibicaoSenha = 3;
        private int _CodigoDispositivoMIT;
        private EnumVelocidadeNoticia _VelocidadeNoticia;
        private string _DiasSemana;

        public ProgramacaoMITCastProVO()
        { }

        public int Sequencia
        {
            get { return _Sequencia; }
            set { _Sequencia = value; }
        }

        public int MITCastPro
        {
            get { return _MITCastPro; }
            set { _MITCastPro = value; }
        }

        public GradeCastProVO Grade
        {
            get { return _Grade; }
            set { _Grade = value; }
        }

        public DateTime DataInicio
        {
            get { return _DataInicio; }
            set { _DataInicio = value; }
        }

        public DateTime DataFim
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

        public EnumVelocidadeNoticia VelocidadeNoticia
        {
            get { return _VelocidadeNoticia; }
            set { _VelocidadeNoticia = value; }
        }
        
        public string DiasSemana
        {
            get { return _DiasSemana; }
            set { _DiasSemana = value; }
        }

    }
}
