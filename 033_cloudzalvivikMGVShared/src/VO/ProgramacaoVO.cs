/*
 * Holds one schedule entry for the MIT given by the MIT property, points to a GradeVO grid, and
 * inherits Sequencial and Data from PadraoMITVO. MitVO keeps a list of these entries in its
 * Programacao property. The fields match ProgramacaoMITCastProVO apart from the grid type and the
 * name of the MIT code, so a change to one may need to be repeated in the other.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.VO
{
    public class ProgramacaoVO : PadraoMITVO
    {
        private int _Sequencia;
        private int _MIT;
        private GradeVO _Grade;
        private DateTime _DataInicio;
        private DateTime _DataFim;
        /// <summary>
        /// DataFim and PossuiDataFim are stored separately, and nothing here keeps them consistent.
        /// An unset DataFim stays DateTime.MinValue whatever the flag says.
        /// </summary>
        private bool _PossuiDataFim;
        private string _Mensagem;
        /// <summary>
        /// Nullable, so having no department is a separate state from code zero.
        /// </summary>
        private int? _CodigoDepartamento;
        /// <summary>
        /// New entries start at 3 rather than the int default of 0.
        /// </summary>
        private int _TempoExibicaoSenha = 3;
        private int _CodigoDispositivoMIT;
        private EnumVelocidadeNoticia _VelocidadeNoticia;
        private string _DiasSemana;

        public ProgramacaoVO()
        { }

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
