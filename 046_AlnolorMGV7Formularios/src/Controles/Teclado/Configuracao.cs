using System;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    /// <summary>
    /// Per-model keyboard settings. Subclasses fill them in their constructors with sizes already
    /// multiplied by FatorTamanho, and MontaTelcas builds TeclasTO.
    /// </summary>
    public class Configuracao
    {
        #region Membros

        private float FRaioTeclado;
        private Color FCorTeclado;
        private SizeF FTamanhoTeclado;
        /// <summary>
        /// Default scale factor. The model constructors overwrite it with their fator argument.
        /// </summary>
        private float FRaioTecla, FFatorTamanho = 0.1f;
        private Color FCorTecla;
        private SizeF FTamanhoTecla;

        private PointF FPosicaoTeclas;
        private PointF FPosicaoNumeracao;
        private Color FCorNumeracao;
        /// <summary>
        /// Usado para desenhar os textos dos botões de sistema.
        /// </summary>
        private Font FFonteBotaoReservado;

        private float FEspacamentoTeclasX, FEspacamentoTeclasY;

        /// <summary>
        /// Determina a largura a ser alocada no formulário para exibir a numeração.
        /// </summary>
        private int FLarguraLabelNumeracao = 17;

        /// <summary>
        /// Determina a altura a ser alocada no formulário para exibir a numeração.
        /// </summary>
        private int FAlturaLabelNumeracao = 12;

        /// <summary>
        /// Tamanho não so fonte mas sim dos códigos das teclas
        /// </summary>
        private float FTamanhoFontNumeracao = 6.5f;

        /// <summary>
        /// Indexed [column, row]. Row 0 is the bottom row of numbered keys, since numbering starts
        /// from the last row.
        /// </summary>
        private TeclaTO[,] FTeclasTO;
        private int FLinhasTeclado, FColunasTeclado;

        /// <summary>
        /// O construtor do teclado usa este ponto para inicializar suas teclas. 
        /// Por default, este ponto é correspondente ao 0,0 do form.
        /// </summary>
        private PointF FPosicaoAreaTeclado;

        /// <summary>
        /// Determina o formato do final do texto da tecla indicando que existe mais de uma página disponível para ela.
        /// </summary>
        private TipoAbaEnum FTipoAba;
        /// <summary>
        /// Este valor se refere tanto ao raio da aba quanto ao incremento ao X para exibição de uma aba do tipo retangular.
        /// </summary>
        private float FRaioAba;

        /// <summary>
        /// Determina a cor de fundo dos textos das teclas.
        /// </summary>
        private Color FCorFundoTexto;

        private ModeloTecladoTO FModeloTeclado;

        /// <summary>
        /// Determina o deslocamento que haverá para cada coluna do teclado
        /// </summary>
        private float FDeslocamentoColuna;

        //Dados para consulta das teclas via cache de acordo com o código do teclado e a camada.
        private int FCodigoTeclado;
        private int FLayerTeclado;
        //Teclas estarão desabilitadas, ao ser TRUE, mesmo que existam dados.
        private Boolean FDesabilitaTeclas;

        private Boolean FBotaoNavegacao;

        private int FBotaoNavegacaoQuantidade;
        private string[] FBotaoNavegacaoDescricao;
        private SizeF[] FBotaoNavegacaoTamanho;
        private PointF[] FBotaoNavegacaoPosicao;
        private TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[] FBotaoNavegacaoTipo;

        private Boolean FMaisVendido;
        private TeclaTO FDadosTeclaAtual;
        /// <summary>
        /// Navigation page is 1-based. The previous button stops at 1.
        /// </summary>
        private int FPosicaoNavegacao = 1;
        #endregion



        #region Propriedades

        /// <summary>
        /// Cor de fundo da numeração das teclas
        /// </summary>
        public Color BackColorNumeracao
        {
            get { return FBackColorNumeracao; }
            set { FBackColorNumeracao = value; }
        }
        private Color FBackColorNumeracao = Color.Transparent;

        /// <summary>
        /// Tamanho da fonte da numeração das teclas
        /// </summary>
        public float TamanhoFontNumeracao
        {
            get { return FTamanhoFontNumeracao; }
            set { FTamanhoFontNumeracao = value; }
        }

        /// <summary>
        /// Largura da label de numeração das teclas
        /// </summary>
        public int LarguraLabelNumeracao
        {
            get { return FLarguraLabelNumeracao; }
            set { FLarguraLabelNumeracao = value; }
        }

        /// <summary>
        /// Altura da label de numeração das teclas
        /// </summary>
        public int AlturaLabelNumeracao
        {
            get { return FAlturaLabelNumeracao; }
            set { FAlturaLabelNumeracao = value; }
        }

        public float RaioTeclado
        {
            get { return FRaioTeclado; }
            set { FRaioTeclado = value; }
        }

        public Color CorTeclado
        {
            get { return FCorTeclado; }
            set { FCorTeclado = value; }
        }

        public SizeF TamanhoTeclado
        {
            get { return FTamanhoTeclado; }
            set { FTamanhoTeclado = value; }
        }

        public float RaioTecla
        {
            get { return FRaioTecla; }
            set { FRaioTecla = value; }
        }

        public Color CorTecla
        {
            get { return FCorTecla; }
            set { FCorTecla = value; }
        }

        public SizeF TamanhoTecla
        {
            get { return FTamanhoTecla; }
            set { FTamanhoTecla = value; }
        }

        public PointF PosicaoAreaTeclas
        {
            get { return FPosicaoTeclas; }
            set { FPosicaoTeclas = value; }
        }

        public TeclaTO[,] TeclasTO
        {
            get { return FTeclasTO; }
            set { FTeclasTO = value; }
        }

        public float EspacamentoTeclasX
        {
            get { return FEspacamentoTeclasX; }
            set { FEspacamentoTeclasX = value; }
        }

        public float EspacamentoTeclasY
        {
            get { return FEspacamentoTeclasY; }
            set { FEspacamentoTeclasY = value; }
        }

        public int LinhasTeclado
        {
            get { return FLinhasTeclado; }
            set { FLinhasTeclado = value; }
        }

        public int ColunasTeclado
        {
            get { return FColunasTeclado; }
            set { FColunasTeclado = value; }
        }

        public PointF PosicaoNumeracao
        {
            get { return FPosicaoNumeracao; }
            set { FPosicaoNumeracao = value; }
        }

        public TipoAbaEnum TipoDeAba
        {
            get { return FTipoAba; }
            set { FTipoAba = value; }
        }

        public float RaioAba
        {
            get { return FRaioAba; }
            set { FRaioAba = value; }
        }


        public PointF PosicaoAreaTeclado
        {
            get { return FPosicaoAreaTeclado; }
            set { FPosicaoAreaTeclado = value; }
        }


        public Color CorNumeracao
        {
            get { return FCorNumeracao; }
            set { FCorNumeracao = value; }
        }


        public Font FonteBotaoReservado
        {
            get { return FFonteBotaoReservado; }
            set { FFonteBotaoReservado = value; }
        }


        public TeclaTO DadosTeclaAtual
        {
            get
            {
                return FDadosTeclaAtual;
            }
            set
            {
                FDadosTeclaAtual = value;
            }
        }

        public Color CorFundoTexto
        {
            get { return FCorFundoTexto; }
            set { FCorFundoTexto = value; }
        }


        public ModeloTecladoTO ModeloTeclado
        {
            get { return FModeloTeclado; }
            set { FModeloTeclado = value; }
        }

        public int CodigoTeclado
        {
            get { return FCodigoTeclado; }
            set { FCodigoTeclado = value; }
        }

        public int LayerTeclado
        {
            get { return FLayerTeclado; }
            set { FLayerTeclado = value; }
        }

        public Boolean DesabilitaTeclas
        {
            get { return FDesabilitaTeclas; }
            set { FDesabilitaTeclas = value; }
        }

        public float FatorTamanho
        {
            get { return FFatorTamanho; }
            set { FFatorTamanho = value; }
        }

        public float DeslocamentoColuna
        {
            get { return FDeslocamentoColuna; }
            set { FDeslocamentoColuna = value; }
        }

        /// <summary>
        /// Determina se um botão será exibido para a navegação dentro do teclado
        /// </summary>
        public Boolean BotaoNavegacao
        {
            get { return FBotaoNavegacao; }
            set { FBotaoNavegacao = value; }
        }

        /// <summary>
        /// Determina a quantidade de botões de navegação que haverá no teclado.
        /// </summary>
        public int BotaoNavegacaoQuantidade
        {
            get { return FBotaoNavegacaoQuantidade; }
            // Setting the count reallocates the description, size, position and type arrays,
            // dropping earlier contents. So set it before filling those arrays.
            set 
            { 
                FBotaoNavegacaoQuantidade = value;
                FBotaoNavegacaoDescricao = new string[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoTamanho = new SizeF[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoPosicao = new PointF[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoTipo = new TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[FBotaoNavegacaoQuantidade];
            
            }
        }

        /// <summary>
        /// Texto do botão de navegação
        /// </summary>
        public string[] BotaoNavegacaoDescricao
        {
            get { return FBotaoNavegacaoDescricao; }
            set { FBotaoNavegacaoDescricao = value; }
        }

        /// <summary>
        /// Tamanho dos botões de navegação
        /// </summary>
        public SizeF[] BotaoNavegacaoTamanho
        {
            get { return FBotaoNavegacaoTamanho; }
            set { FBotaoNavegacaoTamanho = value; }
        }

        /// <summary>
        /// Calcula o tamanho total dos botões de navegação, somando larguras e alturas de todos eles
        /// </summary>
        public SizeF BotaoNavegacaoTamanhoTotal
        {
            // Both widths and heights are summed over all buttons. Only the width is used for the
            // panel size. It reads FBotaoNavegacaoTamanho, so the arrays must have been allocated
            // through BotaoNavegacaoQuantidade.
            get
            {
                float x = 0;
                float y = 0;
                for (var i = 0; i < FBotaoNavegacaoQuantidade; i++)
                {
                    x = x + FBotaoNavegacaoTamanho[i].Width;
                    y = y + FBotaoNavegacaoTamanho[i].Height;
                }

                return new SizeF(x, y);
            }
        }

        /// <summary>
        /// Posição dos botões de navegação
        /// </summary>
        public PointF[] BotaoNavegacaoPosicao
        {
            get { return FBotaoNavegacaoPosicao; }
            set { FBotaoNavegacaoPosicao = value; }
        }

        /// <summary>
        /// Tipo dos botões de navegação
        /// </summary>
        public TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[] BotaoNavegacaoTipo
        {
            get { return FBotaoNavegacaoTipo; }
            set { FBotaoNavegacaoTipo = value; }
        }

        /// <summary>
        /// Determina qual a página de teclas deverá ser exibida, pode variar de 1 até número de páginas do modelo.
        /// </summary>
        public int PosicaoNavegacao
        {
            get { return FPosicaoNavegacao; }
            set { FPosicaoNavegacao = value; }
        }

        public Boolean MaisVendido
        {
            get { return FMaisVendido; }
            set { FMaisVendido = value; }
        }

        #endregion
    }
}
