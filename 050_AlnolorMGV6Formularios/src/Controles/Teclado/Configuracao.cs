/*
 * Holds the geometry, colours and key grid that describe an on-screen keyboard, plus per-model
 * subclasses that fill it in. Configuracao only stores values, while ConfPrix4, ConfPrix4Flex and
 * ConfPrix4S set each size as a base measure times the fator argument (1 when omitted) and then
 * build TeclasTO. Each MontaTelcas numbers the grid cells from 1 upward, puts reserved function
 * keys with text from TraducaoAlnolor tag lookups into fixed cells, and finally drops
 * caller-supplied keys into the cells matching their Indice. The navigation-button arrays exist
 * only once BotaoNavegacaoQuantidade has been assigned.
 */
using System.Drawing;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TO;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    /// <summary>
    /// Settings object whose properties read and write their backing fields directly, except
    /// BotaoNavegacaoQuantidade, which also reallocates the navigation arrays, and
    /// BotaoNavegacaoTamanhoTotal, which is computed from them.
    /// </summary>
    public class Configuracao
    {
        private float FRaioTeclado;
        private Color FCorTeclado;
        private SizeF FTamanhoTeclado;
        private float FRaioTecla;
        private Color FCorTecla;
        private SizeF FTamanhoTecla;
        private PointF FPosicaoTeclas;
        private PointF FPosicaoNumeracao;
        private Color FCorNumeracao;
        private Font FFonteBotaoReservado;
        private float FEspacamentoTeclasX;
        private float FEspacamentoTeclasY;
        /// <summary>
        /// Key grid indexed [column, row]; the subclasses size it ColunasTeclado by LinhasTeclado
        /// and fill every cell, either with a numbered key, a reserved key or a caller key.
        /// </summary>
        private TeclaTO[,] FTeclasTO;
        private int FLinhasTeclado;
        private int FColunasTeclado;
        /// <summary>
        /// Defaults for the numbering label; none of the subclasses here change them, so every
        /// layout uses 17 by 12 with a 6.5 font on a transparent background unless a caller sets
        /// them.
        /// </summary>
        private int FLarguraLabelNumeracao=17;
        private int FAlturaLabelNumeracao=12;
        private float FTamanhoFontNumeracao=6.5f;
        private Color FBackColorNumeracao=Color.Transparent;
        private PointF FPosicaoAreaTeclado;
        private TipoAbaEnum FTipoAba;
        private float FRaioAba;
        private Color FCorFundoTexto;
        private ModeloTecladoTO FModeloTeclado;
        private int FCodigoTeclado;
        private bool FBotaoNavegacao = false;
        private int FBotaoNavegacaoQuantidade = 0;
        /// <summary>
        /// The 0.1 default only holds for a bare Configuracao; every subclass constructor
        /// overwrites it with its fator argument before deriving any size.
        /// </summary>
        private float FFatorTamanho = 0.1f;
        private float FDeslocamentoColuna = 0;
        private int FLayerTeclado = 0;
        private bool FDesabilitaTeclas = false;
        private TeclaTO FDadosTeclaAtual;
        private int FPosicaoNavegacao = 1;
        /// <summary>
        /// Parallel arrays with one entry per navigation button; they stay null until
        /// BotaoNavegacaoQuantidade is assigned, which creates all four at that length.
        /// </summary>
        private string[] FBotaoNavegacaoDescricao;
        private SizeF[] FBotaoNavegacaoTamanho;
        private PointF[] FBotaoNavegacaoPosicao;
        private Enums.TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[] FBotaoNavegacaoTipo;
        private bool FMaisVendido = false;


        /// <summary>
        /// Leaves every field at its default; the subclass constructors are what give the settings
        /// real values.
        /// </summary>
        public Configuracao() { }

        ///// <summary>
        ///// Raio das bordas do teclado
        ///// </summary>
        public float RaioTeclado { get { return FRaioTeclado; } set { FRaioTeclado = value; } }
        ///// <summary>
        ///// Cor do teclado
        ///// </summary>
        public Color CorTeclado { get { return this.FCorTeclado; } set { this.FCorTeclado = value; } }
        ///// <summary>
        ///// Tamanho do teclado
        ///// </summary>
        public SizeF TamanhoTeclado { get { return FTamanhoTeclado; } set { FTamanhoTeclado = value; } }
        ///// <summary>
        ///// Raio das bordas da tecla
        ///// </summary>
        public float RaioTecla { get { return FRaioTecla; } set { FRaioTecla = value; } }
        ///// <summary>
        ///// Define cor da tecla
        ///// </summary>
        public Color CorTecla { get { return this.FCorTecla; } set { this.FCorTecla = value; } }
        ///// <summary>
        ///// Tamanho das teclas
        ///// </summary>
        public SizeF TamanhoTecla { get { return FTamanhoTecla; } set { FTamanhoTecla = value; } }
        /// <summary>
        /// Posição da area de teclas referentes ao primeiro caractere
        /// </summary>
        public PointF PosicaoAreaTeclas { get { return FPosicaoTeclas; } set { FPosicaoTeclas = value; } }

        /// <summary>
        /// Replacing the grid does not update LinhasTeclado or ColunasTeclado; the subclass
        /// constructors are what keep the two consistent with the array.
        /// </summary>
        public TeclaTO[,] TeclasTO { get { return FTeclasTO; } set { FTeclasTO = value; } }
        /// <summary>
        /// Espaçamento horizontal das teclas
        /// </summary>
        public float EspacamentoTeclasX { get { return FEspacamentoTeclasX; } set { FEspacamentoTeclasX = value; } }
        /// <summary>
        /// Espaçamento vertical das teclas
        /// </summary>
        public float EspacamentoTeclasY { get { return FEspacamentoTeclasY; } set { FEspacamentoTeclasY = value; } }
        /// <summary>
        /// Número de linhas
        /// </summary>
        public int LinhasTeclado { get { return FLinhasTeclado; } set { FLinhasTeclado = value; } }
        /// <summary>
        /// Quatidade de Colunas
        /// </summary>
        public int ColunasTeclado { get { return FColunasTeclado; } set { FColunasTeclado = value; } }
        /// <summary>
        /// Posição da numeração
        /// </summary>
        public PointF PosicaoNumeracao { get { return FPosicaoNumeracao; } set { FPosicaoNumeracao = value; } }
        /// <summary>
        /// Formato da Aba do teclado
        /// </summary>
        public TipoAbaEnum TipoDeAba { get { return FTipoAba; } set { FTipoAba = value; } }
        /// <summary>
        /// raio da borda da aba
        /// </summary>
        public float RaioAba { get { return FRaioAba; } set { FRaioAba = value; } }
        /// <summary>
        /// posição da área do teclado e proporção da posição da area onde estárá os caracteres 
        /// </summary>
        public PointF PosicaoAreaTeclado { get { return FPosicaoAreaTeclado; } set { FPosicaoAreaTeclado = value; } }

        /// <summary>
        /// Cor da numeração apresentada na parte inferior
        /// </summary>
        public Color CorNumeracao { get { return this.FCorNumeracao; } set { this.FCorNumeracao = value; } }

        /// <summary>
        /// Fonte do botao funcional
        /// </summary>
        public Font FonteBotaoReservado { get { return this.FFonteBotaoReservado; } set { this.FFonteBotaoReservado = value; } }

        /// <summary>
        /// Largura do label com a numeração
        /// </summary>
        public int LarguraLabelNumeracao { get{return this.FLarguraLabelNumeracao;}set{this.FLarguraLabelNumeracao=value;} }

        /// <summary>
        /// Altura do label com a numeração
        /// </summary>
        public int AlturaLabelNumeracao { get { return this.FAlturaLabelNumeracao; } set { this.FAlturaLabelNumeracao = value; } }

        /// <summary>
        /// Tamanho da Fonte label com a numeração
        /// </summary>
        public float TamanhoFontNumeracao { get { return this.FTamanhoFontNumeracao; } set { this.FTamanhoFontNumeracao = value; } }

        /// <summary>
        /// Cor de fundo do Label com a numeração
        /// </summary>
        public Color BackColorNumeracao { get { return this.FBackColorNumeracao; } set { this.FBackColorNumeracao = value; } }
        /// <summary>
        /// Tecla que está sendo digitada
        /// </summary>
        public TeclaTO DadosTeclaAtual { get { return FDadosTeclaAtual; } set { FDadosTeclaAtual = value; } }

        /// <summary>
        /// Cor da area superior que mostra a string digitada
        /// </summary>
        public Color CorFundoTexto { get { return FCorFundoTexto; } set { FCorFundoTexto = value; } }
        /// <summary>
        /// Modelo de teclado ativo
        /// </summary>
        public ModeloTecladoTO ModeloTeclado { get { return FModeloTeclado; } set { FModeloTeclado = value; } } 
        /// <summary>
        /// Código do teclado ativo
        /// </summary>
        public int CodigoTeclado { get { return FCodigoTeclado; } set { FCodigoTeclado = value; } }
        /// <summary>
        /// Layer do teclado
        /// </summary>
        public int LayerTeclado { get { return FLayerTeclado; } set { FLayerTeclado = value; } }
        /// <summary>
        /// Desabilita as teclas dos caracteres nomrais
        /// </summary>
        public bool DesabilitaTeclas { get { return FDesabilitaTeclas; } set { FDesabilitaTeclas = value; } }
        /// <summary>
        /// Multiplicador do tamanho dos elementos do teclado
        /// </summary>
        public float FatorTamanho { get { return FFatorTamanho; } set { FFatorTamanho = value; } }
        /// <summary>
        /// Multiplicador do Deslocamento dos Elementos
        /// </summary>
        public float DeslocamentoColuna { get { return FDeslocamentoColuna; } set { FDeslocamentoColuna = value; } }
        /// <summary>
        /// Habilita botao de proxima página 
        /// </summary>
        public bool BotaoNavegacao { get { return FBotaoNavegacao; } set { FBotaoNavegacao = value; } }
        /// <summary>
        /// Quantidade de botoes de navegacao 
        /// </summary>
        public int BotaoNavegacaoQuantidade
        {
            get { return FBotaoNavegacaoQuantidade; }
            // Each assignment replaces all four navigation arrays with new ones of the new length,
            // so descriptions, sizes, positions and types set earlier are lost; set the count
            // first and fill the arrays afterwards. A count of 0 gives empty arrays, and a
            // negative count makes the array creation throw after the field has already been
            // stored.
            set
            {
                FBotaoNavegacaoQuantidade = value;
                FBotaoNavegacaoDescricao = new string[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoTamanho = new SizeF[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoPosicao = new PointF[FBotaoNavegacaoQuantidade];
                FBotaoNavegacaoTipo = new Enums.TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[FBotaoNavegacaoQuantidade];
            }
        }
        /// <summary>
        /// Texto para descrever o botão de navegacão 
        /// </summary>
        public string[] BotaoNavegacaoDescricao { get { return FBotaoNavegacaoDescricao; } set { FBotaoNavegacaoDescricao = value; } }
        /// <summary>
        /// Configuração de tamanho do botão de navegacão 
        /// </summary>
        public SizeF[] BotaoNavegacaoTamanho { get { return FBotaoNavegacaoTamanho; } set { FBotaoNavegacaoTamanho = value; } }
        /// <summary>
        /// Tamanho total dos botões de navegação
        /// </summary>
        public SizeF BotaoNavegacaoTamanhoTotal
        {
            // Sums widths and heights separately over the first BotaoNavegacaoQuantidade entries,
            // so the result is a total in each dimension, not a bounding box: buttons of 50x30 and
            // 40x30 give 90x60. With a count of 0 the loop does not run and it returns 0x0, even
            // if the arrays were never created.
            get
            {
                float width = 0, height = 0;
                for (int i = 0; i < FBotaoNavegacaoQuantidade;i++ )
                {
                    width = width + FBotaoNavegacaoTamanho[i].Width;
                    height = height + FBotaoNavegacaoTamanho[i].Height;
                }
                return new SizeF(width, height);
            }
            
        }
        /// <summary>
        /// Configuração de localização do botão de navegacão 
        /// </summary>
        public PointF[] BotaoNavegacaoPosicao { get { return FBotaoNavegacaoPosicao; } set { FBotaoNavegacaoPosicao = value; } }
        /// <summary>
        /// tipo de navegacão, próxima ou anterior 
        /// </summary>
        public Enums.TipoBotaoNavegacao.TipoBotaoNavegacaoEnum[] BotaoNavegacaoTipo { get { return FBotaoNavegacaoTipo; } set { FBotaoNavegacaoTipo = value; } }
        /// <summary>
        /// Posicão da navegacão 
        /// </summary>
        public int PosicaoNavegacao { get { return FPosicaoNavegacao; } set { FPosicaoNavegacao = value; } }
        /// <summary>
        /// Se esta página representa a página dos mais vendidos
        /// </summary>
        public bool MaisVendido { get { return FMaisVendido; } set { FMaisVendido = value; } }
    } 
    #region    Teclado Prix4 
    /// <summary>
    /// Prix 4 layout: a 12 by 5 grid with 56 numbered keys, four reserved keys at columns 8 to 11
    /// of row 0, a tab at the bottom and model code 1.
    /// </summary>
    public class ConfPrix4 : Configuracao
    {

        protected TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// Configurações do teclado Prix 4
        /// </summary>
        public ConfPrix4(List<TeclaTO> teclas)
            : this(teclas, 1)
        { }


        /// <summary>
        /// FatorTamanho is stored before the spacings, offsets, radii and sizes because each of
        /// them is a base measure times it; with fator 2 a key becomes 105.9 by 105.9 and the
        /// keyboard 1663 by 742. ColunasTeclado and LinhasTeclado must be set before MontaTelcas,
        /// which sizes its array from them.
        /// </summary>
        public ConfPrix4(List<TeclaTO> teclas, float fator)
        {
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.Gray;
            CorFundoTexto = Color.White;
            CorNumeracao = Color.Black;
            FatorTamanho = fator;
            EspacamentoTeclasX = 14.45f * FatorTamanho;
            EspacamentoTeclasY = 14.4f * FatorTamanho;


            PosicaoAreaTeclado = new Point(0, 0);

            PosicaoAreaTeclas = new PointF(17.95f * FatorTamanho, 18 * FatorTamanho);
            PosicaoNumeracao = new PointF(19 * FatorTamanho, 55 * FatorTamanho);
            RaioTecla = 4 * FatorTamanho;
            RaioTeclado = 8 * FatorTamanho;
            RaioAba = 21 * FatorTamanho;

            TamanhoTecla = new SizeF(52.95f * FatorTamanho, 52.95f * FatorTamanho);
            TamanhoTeclado = new SizeF(831.5f * FatorTamanho, 371f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "1";

            // The size is given in pixels, so the font scales with FatorTamanho like the geometry:
            // 15 px at fator 1, 30 px at fator 2.
            FonteBotaoReservado = new Font("Arial Narrow", 15 * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TipoDeAba = TipoAbaEnum.Baixo;

            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Builds the [column, row] grid in three passes: numbers the default keys, places the
        /// reserved function keys, then overlays the caller's keys, each pass overwriting earlier
        /// ones in the same cell.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int centena = 4, dezena;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int count = 0;
            // Numbering starts at the highest row index and moves down, left to right inside each
            // row: row 4 gets 1 to 12, row 3 gets 13 to 24, row 2 gets 25 to 36, row 1 gets 37 to
            // 48 and row 0 only columns 0 to 7, numbers 49 to 56. The bound 12 is fixed here
            // rather than read from ColunasTeclado.
            for (; centena >= 0; centena--)
            {
                for (dezena = 0; dezena < 12; dezena++)
                {
                    // Columns 8 to 11 of row 0 stay unnumbered because they receive the reserved
                    // keys below, so no Indice maps to them.
                    if (dezena > 7 && centena == 0)
                        continue;

                    teclasArray[dezena, centena] = new TeclaTO(++count);
                    // dic maps each number to its cell for the overlay pass; Add would throw on a
                    // repeated key, which cannot occur since count only increases.
                    dic.Add(count, new Point(dezena, centena));
                }
            }

            // The four reserved keys carry translated text from tags 17017 to 17020 instead of a
            // number and are flagged Reservada.
            teclasArray[8, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            teclasArray[8, 0].Reservada = true;
            teclasArray[9, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            teclasArray[9, 0].Reservada = true;
            teclasArray[10, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            teclasArray[10, 0].Reservada = true;
            teclasArray[11, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            teclasArray[11, 0].Reservada = true;

            // A null list leaves the numbered defaults in place. Each supplied key replaces the
            // default in the cell of its Indice; an Indice outside 1 to 56 is ignored, so reserved
            // cells are never overwritten, and when two keys share an Indice the later one in the
            // list wins.
            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (dic.ContainsKey(tecla.Indice))
                    {
                        Point pos = dic[tecla.Indice];
                        teclasArray[pos.X, pos.Y] = tecla;
                    }

                }
            }
            return teclasArray;
        }
    }
    #endregion
    #region    Teclado Prix4 Flex
    /// <summary>
    /// Prix 4 Flex layout: the same 12 by 5 grid and numbering as ConfPrix4, with a blue keyboard
    /// colour, larger keys with tighter spacing, and model code 3.
    /// </summary>
    public class ConfPrix4Flex : Configuracao
    {
        /// <summary>
        /// Configurações do teclado Prix 4 Flex
        /// </summary>
        public ConfPrix4Flex(List<TeclaTO> teclas)
            : this(teclas,1)
        {
            
        }

        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// FatorTamanho is assigned first so every derived measure below uses the caller's scale.
        /// Unlike ConfPrix4, CorFundoTexto is not set here and keeps the default Color value.
        /// </summary>
        public ConfPrix4Flex(List<TeclaTO> teclas, float fator)
        {
            FatorTamanho = fator;
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(66, 107, 186);
            CorNumeracao = Color.Black;

            EspacamentoTeclasX = 6.2f * FatorTamanho;
            EspacamentoTeclasY = 6.3f * FatorTamanho;
            PosicaoAreaTeclado = new Point(0, 0);

            PosicaoAreaTeclas = new PointF(18f * FatorTamanho, 18f * FatorTamanho);
            PosicaoNumeracao = new PointF(55 * FatorTamanho, 50 * FatorTamanho);
            // 30.5 is exactly half of the 61 key side, and both scale by the same factor, so at
            // any fator the corner radius stays half the key width.
            RaioTecla = 30.5f * FatorTamanho;
            RaioTeclado = 10 * FatorTamanho;
            RaioAba = 23 * FatorTamanho;
            FonteBotaoReservado = new Font("Arial Narrow", 15 * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(61f * FatorTamanho, 61f * FatorTamanho);
            TamanhoTeclado = new SizeF(831.5f * FatorTamanho, 371f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "3";

            TipoDeAba = TipoAbaEnum.Baixo;

            TeclasTO = MontaTelcas(teclas);
        }
        
        /// <summary>
        /// Same steps as ConfPrix4.MontaTelcas: 56 numbered cells from row 4 down to row 0, tags
        /// 17017 to 17020 reserved at columns 8 to 11 of row 0, then caller keys overlaid by Indice
        /// 1 to 56.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int centena = 4, dezena;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int count = 0;
            for (; centena >= 0; centena--)
            {
                for (dezena = 0; dezena < 12; dezena++)
                {
                    if (dezena > 7 && centena == 0)
                        continue;

                    teclasArray[dezena, centena] = new TeclaTO(++count);
                    dic.Add(count, new Point(dezena, centena));
                }
            }

            teclasArray[8, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            teclasArray[8, 0].Reservada = true;
            teclasArray[9, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            teclasArray[9, 0].Reservada = true;
            teclasArray[10, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            teclasArray[10, 0].Reservada = true;
            teclasArray[11, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            teclasArray[11, 0].Reservada = true;

            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (dic.ContainsKey(tecla.Indice))
                    {
                        Point pos = dic[tecla.Indice];
                        teclasArray[pos.X, pos.Y] = tecla;
                    }

                }
            }
            return teclasArray;
        }
    }
    #endregion
    #region    Teclado Prix4S
    /// <summary>
    /// Prix 4S layout: a taller 7 by 9 grid with no tab, model code 2, and reserved keys in the
    /// right column and at the end of row 0.
    /// </summary>
    public class ConfPrix4S : Configuracao
    {
        TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();
        /// <summary>
        /// Configurações do teclado Prix 4S
        /// </summary>
        public ConfPrix4S(List<TeclaTO> teclas, float fator)
        {
            FatorTamanho = fator;
            ColunasTeclado = 7;
            LinhasTeclado = 9;
            CorTecla = Color.White;
            CorTeclado = Color.Gray;
            CorNumeracao = Color.Black;

            EspacamentoTeclasX = 27.2f * FatorTamanho;
            EspacamentoTeclasY = 27.7f * FatorTamanho;
            PosicaoAreaTeclado = new PointF(0, 0);

            PosicaoAreaTeclas = new PointF(54 * FatorTamanho, 9.5f * FatorTamanho);
            PosicaoNumeracao = new PointF(76 * FatorTamanho, 41 * FatorTamanho);
            RaioTecla = 5 * FatorTamanho;
            RaioTeclado = 7 * FatorTamanho;
            RaioAba = 22 * FatorTamanho;
            FonteBotaoReservado = new Font("Arial Narrow", 16 * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(75.9f * FatorTamanho, 53f * FatorTamanho);
            TamanhoTeclado = new SizeF(770f * FatorTamanho, 716f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "2";

            TipoDeAba = TipoAbaEnum.Nenhuma;

            TeclasTO = MontaTelcas(teclas);
        }
        public ConfPrix4S(List<TeclaTO> teclas) : this(teclas,1)
        {
        }

        /// <summary>
        /// The 7 by 9 size and the loop bounds are fixed here rather than read from ColunasTeclado
        /// and LinhasTeclado, so a change to the grid shape has to be made both here and in the
        /// constructor.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int centena = 8, dezena;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[7, 9];

            int count = 0;
            // Rows 8 to 4 get seven keys each, numbers 1 to 35; rows 3 to 1 skip column 6 and get
            // six each, 36 to 53; row 0 keeps only columns 0 to 2, 54 to 56. That leaves column 6
            // of rows 0 to 3 and columns 3 to 6 of row 0 for reserved keys.
            for (; centena >= 0; centena--)
            {
                for (dezena = 0; dezena < 7; dezena++)
                {
                    // Column 6 below row 4 is kept free for the tall reserved key placed after the
                    // loop.
                    if (dezena == 6 && centena < 4)
                        continue;

                    // Row 0 past column 2 is kept free for the four function keys.
                    if (dezena > 2 && centena == 0)
                        continue;

                    teclasArray[dezena, centena] = new TeclaTO(++count);
                    dic.Add(count, new Point(dezena, centena));
                }
            }

            // A single TeclaTO with text from tag 17021 fills column 6 in rows 1 to 3, so all
            // three cells hold the same instance and a change made through any of them shows in
            // the others.
            TeclaTO teclaReservada = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17021, ""));
            teclaReservada.Reservada = true;
            teclasArray[6, 1] = teclaReservada;
            teclasArray[6, 2] = teclaReservada;
            teclasArray[6, 3] = teclaReservada;
            // Row 0 gets tags 17020 down to 17017 from column 6 back to column 3, the same tags
            // ConfPrix4 places in columns 11 to 8.
            teclasArray[6, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            teclasArray[6, 0].Reservada = true;
            teclasArray[5, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            teclasArray[5, 0].Reservada = true;
            teclasArray[4, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            teclasArray[4, 0].Reservada = true;
            teclasArray[3, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            teclasArray[3, 0].Reservada = true;

            // As in the other layouts, keys are matched by Indice 1 to 56; other values are
            // dropped, the reserved cells stay untouched and a later duplicate Indice wins.
            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (dic.ContainsKey(tecla.Indice))
                    {
                        Point pos = dic[tecla.Indice];
                        teclasArray[pos.X, pos.Y] = tecla;
                    }
                }
            }
            return teclasArray;
        }
    }
    #endregion

   
}
