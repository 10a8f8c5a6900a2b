using System.Collections.Generic;
using System.ComponentModel;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Player device, with its schedule, store, department, scales and music lists.
    /// </summary>
    public class MitVO : PadraoVO
    {
        private string _Codigo;
        private string _Descricao;
        private string _EnderecoIP;
        /// <summary>
        /// Not initialised, so Programacao is null until it is assigned, unlike the two lists below
        /// that start out empty.
        /// </summary>
        private List<ProgramacaoVO> _Programacao;
        private TipoMITPlayer _Tipo;
        /// <summary>
        /// Null means the device is not tied to any department.
        /// </summary>
        private int? _CodigoDepartamento = null;
        private int _CodigoLoja = 1; // Todo MIT tem que estar associado a uma loja, por padrão esta é a loja 1 (Default)
        /// <summary>
        /// Zero is the default device code for a new player.
        /// </summary>
        private int _CodigoDispositivo = 0;

        /// <summary>
        /// Marco para indicar se o MIT teve alteração de status: salvar, excluir, etc.
        /// </summary>
        private bool _CfgAtualizada = false;

        /// <summary>
        /// True: Ao acabar de executar toda a tabela de programação o MIT posiciona para execução do item 0 (zero) da tabela de programação
        /// </summary>
        private bool _ReiniciarProgramacaoPosTermino = false;

        /// <summary>
        /// True: Desconsidera as datas da tabela de programação e trabalha apenas com os dias da semana
        /// </summary>
        private bool _DesconsideraDatasProgramacao = false;

        // Códigos das balanças associadas a este MIT
        private List<int> _ListaBalancasAssociadas = new List<int>();
        private List<MITListaDeMusicaVO> _ListaDeMusicasAssociadas = new List<MITListaDeMusicaVO>();
        private PosicaoDisplayEnum _PosicaoDisplay = PosicaoDisplayEnum.Posicao1;
        /// <summary>
        /// Ticket number as an int, while DepartamentoVO keeps its last ticket as a string such as
        /// "P4".
        /// </summary>
        public int UltimaSenha { get; set; }

        public string Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        public string EnderecoIP
        {
            get { return _EnderecoIP; }
            set { _EnderecoIP = value; }
        }

        public List<ProgramacaoVO> Programacao
        {
            get { return _Programacao; }
            set { _Programacao = value; }
        }

        public TipoMITPlayer Tipo
        {
            get { return _Tipo; }
            set { _Tipo = value; }
        }

        public int? CodigoDepartamento
        {
            get { return _CodigoDepartamento; }
            set { _CodigoDepartamento = value; }
        }


        public int CodigoLoja
        {
            get { return _CodigoLoja; }
            set { _CodigoLoja = value; }
        }

        public int CodigoDispositivo
        {
            get { return _CodigoDispositivo; }
            set { _CodigoDispositivo = value; }
        }

        public bool CfgAtualizada
        {
            get { return _CfgAtualizada; }
            set { _CfgAtualizada = value; }
        }

        public bool ReiniciarProgramacaoPosTermino
        {
            get { return _ReiniciarProgramacaoPosTermino; }
            set { _ReiniciarProgramacaoPosTermino = value; }
        }

        public bool DesconsideraDatasProgramacao
        {
            get { return _DesconsideraDatasProgramacao; }
            set { _DesconsideraDatasProgramacao = value; }
        }
        
        public List<int> ListaBalancasAssociadas
        {
            get { return _ListaBalancasAssociadas; }
            set { _ListaBalancasAssociadas = value; }
        }

        /// <summary>
        /// Hidden from the property grid, and the designer does not serialise the list into form
        /// code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<MITListaDeMusicaVO> ListaDeMusicasAssociadas
        {
            get { return _ListaDeMusicasAssociadas; }
            set { _ListaDeMusicasAssociadas = value; }
        }

        public PosicaoDisplayEnum PosicaoDisplay
        {
            get { return _PosicaoDisplay; }
            set { _PosicaoDisplay = value; }
        }

        public bool UtilizaTeclado { get; set; }

        public string NomeDeptoMitPlayer { get; set; }

        public bool UsoPopupSenha { get; set; }

        public bool PausaListaMusica { get; set; }
        public string ValidacaoDeSeguranca { get; set; }

        public string EnderecoMac { get; set; }
    }
}
