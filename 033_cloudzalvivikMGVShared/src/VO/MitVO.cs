/*
 * Holds the settings of one MIT device as plain get/set properties over private fields, and
 * inherits Sequencial and Data from PadraoMITVO. No property validates or copies its value. The
 * list properties hand out and store the same list instance, so changes made through a getter
 * change this object. Programacao holds the ProgramacaoVO entries linked to the device.
 */
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.Enum;
using System.ComponentModel;

namespace cloud.zalvivik.MGV.Shared.VO
{
    public class MitVO : PadraoMITVO
    {
        private string _Codigo;
        private string _Descricao;
        private string _EnderecoIP;
        /// <summary>
        /// Starts as null, and unlike _ListaBalancasAssociadas it gets no initial list, so callers
        /// must check it before iterating.
        /// </summary>
        private List<ProgramacaoVO> _Programacao;
        private EnumTipoMITPlayer _Tipo;
        /// <summary>
        /// Nullable, so having no department is a separate state from any department code,
        /// including zero.
        /// </summary>
        private int? _CodigoDepartamento;
        /// <summary>
        /// Defaults to 1 rather than 0, so a new instance reports CodigoLoja 1 until it is set.
        /// </summary>
        private int _CodigoLoja = 1;
        private int _CodigoDispositivo;
        private bool _CfgAtualizada;
        private bool _ReiniciarProgramacaoPosTermino;
        private bool _DesconsideraDatasProgramacao;
        /// <summary>
        /// Starts as an empty list, so reading it on a new instance does not return null. The
        /// setter still accepts null, which would undo that.
        /// </summary>
        private List<int> _ListaBalancasAssociadas = new List<int>();
        private int _UltimaSenha;
        private EnumPosicaoDisplayMIT _PosicaoDisplay = EnumPosicaoDisplayMIT.Posicao1;
        private bool _UtilizaTeclado;
        private string _NomeDeptoMitPlayer;
        private bool _UsoPopupSenha;
        private bool _PausaListaMusica;
        /// <summary>
        /// Stored and returned exactly as given; nothing here checks or transforms it.
        /// </summary>
        private string _ValidacaoDeSeguranca;
        private string _EnderecoMac;

        public MitVO()
        {

        }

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

        public EnumTipoMITPlayer Tipo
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
        /// Browsable(false) hides this property from property grids, and Hidden visibility keeps
        /// the Windows Forms designer from serializing it. The getter and setter still work
        /// normally in code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int UltimaSenha
        {
            get { return _UltimaSenha; }
            set { _UltimaSenha = value; }
        }

        public EnumPosicaoDisplayMIT PosicaoDisplay
        {
            get { return _PosicaoDisplay; }
            set { _PosicaoDisplay = value; }
        }

        public bool UtilizaTeclado
        {
            get { return _UtilizaTeclado; }
            set { _UtilizaTeclado = value; }
        }

        public string NomeDeptoMitPlayer
        {
            get { return _NomeDeptoMitPlayer; }
            set { _NomeDeptoMitPlayer = value; }
        }

        public bool UsoPopupSenha
        {
            get { return _UsoPopupSenha; }
            set { _UsoPopupSenha = value; }
        }

        public bool PausaListaMusica
        {
            get { return _PausaListaMusica; }
            set { _PausaListaMusica = value; }
        }

        public string ValidacaoDeSeguranca
        {
            get { return _ValidacaoDeSeguranca; }
            set { _ValidacaoDeSeguranca = value; }
        }

        public string EnderecoMac
        {
            get { return _EnderecoMac; }
            set { _EnderecoMac = value; }
        }
    }
}
