/*
 * A single keyboard key drawn by hand on a flat Button. It is either a numbered item key placed on
 * a grid, or a navigation button with its own size. The constructors store the shared Configuracao
 * and the key's TeclaTO. inizializa then turns the grid position into pixels, picks the font and
 * builds the number label, which Numeracao exposes. OnPaint picks between a generic rounded key
 * and the Prix 7E style based on the keyboard model, and paint lets an outside Graphics reuse the
 * same drawing at an offset. A click either shows a warning, opens the association dialog and
 * replaces FTecla with its result, or raises ClickTecla with a navigation button type.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using System.Drawing.Text;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    internal class TeclaButton : Button, IComponenteTeclado
    {
        private Configuracao FConfiguracao;
        /// <summary>
        /// The key being shown. It is null only after the parameterless constructor, and OnClick
        /// replaces it with the dialog's result.
        /// </summary>
        private TeclaTO FTecla;
        private Label lbNumeracao;
        private Font FFonteBotao;
        private bool FBotaoNavegacao;
        /// <summary>
        /// Set only by the navigation constructor. The index selects entries in
        /// BotaoNavegacaoTamanho and BotaoNavegacaoTipo.
        /// </summary>
        private int FBotaoNavegacaoIndice;

        /// <summary>
        /// Variavel que determina se o deslocamento deve ser considerado no desenho do botão
        /// </summary>
        private bool FConsideraDeslocamento;
        /// <summary>
        /// Retorna o número da tecla Alnolor
        /// </summary>
        public int NumeroTecla
        {
            // Returns 0 when no TeclaTO was given, as with the parameterless constructor.
            get
            {
                if (FTecla == null)
                {
                    return 0;
                }
                return FTecla.Indice;
            }
        }

        /// <summary>
        /// Metodo de pintura principal do controle
        /// </summary>
        /// <param name="g"></param>
        /// <param name="r"></param>
        public void paint(Graphics g, Rectangle r)
        {
            // While this flag is set, the drawing methods shift everything to the top-left of r,
            // so the key can be rendered into a Graphics it does not own, such as the one
            // TecladoPanel.paint passes down. The flag is cleared afterwards so that normal
            // painting draws at (0, 0).
            FConsideraDeslocamento = true;
            g.TextRenderingHint =  TextRenderingHint.AntiAlias;
            OnPaint(new PaintEventArgs(g, r));
            FConsideraDeslocamento = false;
        }

        public Label Numeracao
        {
            get { return lbNumeracao; }
            set { lbNumeracao = value; }
        }

        /// <summary>
        /// Extra horizontal pixels added to the key's x position inside inizializa. Changing it
        /// after construction does not move the key.
        /// </summary>
        public float Deslocamento { get; set; }

        private Point FPosicao;
        /// <summary>
        /// Evento que indica se o botão foi clicado
        /// </summary>
        public event OnClickTecla ClickTecla;

        public TeclaButton()
        {
            
        }

        /// <summary>
        /// Grid-key constructor: posicao is a column and row, not pixels. When the configuration
        /// has DadosTeclaAtual, its keyboard code and layer are written into the passed TeclaTO
        /// itself, so the caller's object changes too.
        /// </summary>
        public TeclaButton(Configuracao configuracao, TeclaTO tecla, Point posicao)
        {
            FConfiguracao = configuracao;

            if (configuracao.DadosTeclaAtual != null)
            {
                tecla.CodTeclado = configuracao.DadosTeclaAtual.CodTeclado;
                tecla.LayerTeclado = configuracao.DadosTeclaAtual.LayerTeclado;
            }

            FTecla = tecla;
            FPosicao = posicao;
            this.FlatStyle = FlatStyle.Flat;
            // Left and Top take the raw position here, and inizializa then overwrites Location
            // with the computed pixel position.
            this.Left = posicao.X;
            this.Top = posicao.Y;
            inizializa();
        }

        public TeclaButton(Configuracao configuracao, TeclaTO tecla, Point posicao, float deslocamento)
        {
            FConfiguracao = configuracao;

            if (configuracao.DadosTeclaAtual != null)
            {
                tecla.CodTeclado = configuracao.DadosTeclaAtual.CodTeclado;
                tecla.LayerTeclado = configuracao.DadosTeclaAtual.LayerTeclado;
            }

            FTecla = tecla;
            FPosicao = posicao;
            this.FlatStyle = FlatStyle.Flat;
            this.Left = posicao.X;
            this.Top = posicao.Y;
            // Define a posição inicial da tecla.
            Deslocamento = deslocamento;
            // Runs after Deslocamento is assigned, because inizializa reads it to place the key.
            inizializa();
        }

        /// <summary>
        /// Navigation-button constructor: posicao is used directly as pixels, and
        /// botaoNavegacaoIndice picks this button's size and click type.
        /// </summary>
        public TeclaButton(Configuracao configuracao, TeclaTO tecla, Point posicao,
                           bool botaoNavegacao, int botaoNavegacaoIndice)
        {
            FConfiguracao = configuracao;

            if (configuracao.DadosTeclaAtual != null)
            {
                tecla.CodTeclado = configuracao.DadosTeclaAtual.CodTeclado;
                tecla.LayerTeclado = configuracao.DadosTeclaAtual.LayerTeclado;
            }

            FTecla = tecla;
            FPosicao = posicao;
            this.FlatStyle = FlatStyle.Flat;
            this.Left = posicao.X;
            this.Top = posicao.Y;
            FBotaoNavegacao = botaoNavegacao;
            FBotaoNavegacaoIndice = botaoNavegacaoIndice;
            inizializa();
        }

        private void inizializa()
        {
            var xLargura = FConfiguracao.TamanhoTecla.Width;
            var xAltura = FConfiguracao.TamanhoTecla.Height;

            if (!FBotaoNavegacao)
            {
                // Grid keys step by key size plus spacing, plus Deslocamento. When the keyboard
                // has navigation buttons, they also move right by the first navigation button's
                // width and one spacing. For example, column 3, width 40 and spacing X 5 with no
                // offset or navigation give x = 3 * 45 = 135. The int cast drops any fraction.
                this.Location = new Point((int)(FPosicao.X * (xLargura + FConfiguracao.EspacamentoTeclasX) + Deslocamento + (!FConfiguracao.BotaoNavegacao ? 0 : FConfiguracao.BotaoNavegacaoTamanho[0].Width + FConfiguracao.EspacamentoTeclasX)),
                                          (int)(FPosicao.Y * (xAltura + FConfiguracao.EspacamentoTeclasY)));
                this.Size = new Size((int)FConfiguracao.TamanhoTecla.Width, (int)FConfiguracao.TamanhoTecla.Height);
            }
            else
            {
                this.Location = new Point(FPosicao.X, FPosicao.Y);
                this.Size = new Size((int)FConfiguracao.BotaoNavegacaoTamanho[FBotaoNavegacaoIndice].Width,
                                     (int)FConfiguracao.BotaoNavegacaoTamanho[FBotaoNavegacaoIndice].Height);
            }

            this.BackColor = FConfiguracao.CorTeclado;
            this.Margin = new Padding(0);

            // The configured reserved font is shared and used only for reserved keys. Other keys
            // get their own Arial Narrow scaled by FatorTamanho, for example 10.7 px at factor 1.
            if (FConfiguracao.FonteBotaoReservado != null && FTecla.Reservada)
            {
                FFonteBotao = FConfiguracao.FonteBotaoReservado;
            }
            else
            {
                FFonteBotao = new Font("Arial Narrow", 10.7f * FConfiguracao.FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            }

            // Keys with index 0 or less get no number label, so Numeracao stays null for them.
            if (FTecla.Indice > 0)
            {
                lbNumeracao = new Label();
                // Indices below 10 are padded to two digits: 7 becomes "07", while 12 stays "12".
                if (FTecla.Indice < 10)
                {
                    lbNumeracao.Text = "0" + FTecla.Indice;
                }
                else
                {
                    lbNumeracao.Text = FTecla.Indice.ToString();
                }

                lbNumeracao.Font = new Font("Arial", FConfiguracao.TamanhoFontNumeracao * FConfiguracao.FatorTamanho, FontStyle.Bold);
                lbNumeracao.Width = Convert.ToInt32(FConfiguracao.LarguraLabelNumeracao * FConfiguracao.FatorTamanho);
                lbNumeracao.Height = Convert.ToInt32(FConfiguracao.AlturaLabelNumeracao * FConfiguracao.FatorTamanho);

                // The label is placed at this button's Location plus PosicaoNumeracao, so its
                // position uses the same coordinates as the button rather than coordinates inside
                // it.
                lbNumeracao.Location = new Point((int)(this.Location.X + FConfiguracao.PosicaoNumeracao.X),
                                                 (int)(this.Location.Y + FConfiguracao.PosicaoNumeracao.Y));
                lbNumeracao.BackColor = FConfiguracao.BackColorNumeracao;
                lbNumeracao.Enabled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            if (FConfiguracao != null)
            {
                // Model codes "13" and "14" use the Prix 7E drawing, and any other model, or none,
                // uses the generic one. Without a configuration, this override draws nothing.
                if (FConfiguracao.ModeloTeclado?.Codigo == "13" || FConfiguracao.ModeloTeclado?.Codigo == "14")
                {
                    DesenhaTeclaPrix7E(pevent);
                }
                else
                {
                    DesenhaTeclaGenerica(pevent);
                }
            }
        }

        /// <summary>
        /// Desenha a tecla de forma generica
        /// </summary>
        /// <param name="pevent"></param>
        private void DesenhaTeclaGenerica(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;
            var util = new DesenhoUtils();
            // Define a cor de preenchimento do texto da tecla
            var xFillBrush = new SolidBrush(Color.Black);

            SizeF xMedidaTexto;
            Point xPonto;
            RectangleF xRetangulo;
            int x, y;
            var xFormatoTexto = new StringFormat();
            int xDeslocamentoX = 0;
            int xDeslocamentoY = 0;

            if(FConsideraDeslocamento)
            {
                xDeslocamentoX = pevent.ClipRectangle.Left;
                xDeslocamentoY = pevent.ClipRectangle.Top;
            }

            // The whole control is first filled as a square in the keyboard colour. The rounded
            // key in CorTecla with RaioTecla and a black outline is drawn over it, so the corners
            // outside the curve show the keyboard colour.
            util.MontaRetangulo(g, FConfiguracao.CorTeclado, 0, new SizeF(this.Width, this.Height), xDeslocamentoX, xDeslocamentoY);
            util.MontaRetangulo(g, FConfiguracao.CorTecla, FConfiguracao.RaioTecla, new SizeF(this.Width, this.Height), xDeslocamentoX, xDeslocamentoY, true);
            
            xFormatoTexto.Alignment = StringAlignment.Center;
            xFormatoTexto.LineAlignment = StringAlignment.Center;
            xMedidaTexto = g.MeasureString(FTecla.Descricao, FFonteBotao);

            // Durante a edição de teclados, strings de texto maiores que a largada da tecla estavam causando problemas.
            // Isso corrige o problema permitindo que a string seja desenhada fora dos limites da tecla.
            if (xMedidaTexto.Width > (this.Width + FConfiguracao.EspacamentoTeclasX))
                xMedidaTexto.Width = this.Width + FConfiguracao.EspacamentoTeclasX;

            // X - Começa do ponto X da teclaMenos ponto X da Label: 
            x = xDeslocamentoX + Math.Max(Convert.ToInt32(this.Width / 2 - xMedidaTexto.Width / 2), -Convert.ToInt32(FConfiguracao.EspacamentoTeclasX / 2));
            // Y = Começa do ponto Y da teclaMenos ponto Y da Label:
            y = xDeslocamentoY + Convert.ToInt32((this.Height / 2) - (xMedidaTexto.Height / 2));

            // x centres the text but never starts more than half a spacing left of the key. For
            // example, with width 50 and spacing 6, a text measured at 70 is capped to 56, giving
            // 25 - 28 = -3, which equals the limit of -3. this.Width / 2 is integer division.
            xPonto = new Point(x, y);
            xRetangulo = new RectangleF(xPonto, xMedidaTexto);

            var xBrushFundoTexto = new SolidBrush(FConfiguracao.CorFundoTexto);
            
            // The text background starts two pixels right of the text rectangle and is two pixels
            // narrower, so both end at the same right edge.
            var xRetFundoTexto = new Rectangle(x + 2, y, (int)xMedidaTexto.Width - 2, (int)xMedidaTexto.Height);

            g.FillRectangle(xBrushFundoTexto, xRetFundoTexto);

            // Desenha a descriação na tecla
            g.DrawString(FTecla.Descricao, FFonteBotao, Brushes.Black, xRetangulo, xFormatoTexto);
            // Any image is drawn after the text, at (12, 12) from the offset and at half the key's
            // size, so it covers that part of the description.
            if (FTecla.Imagem != null)
            {
                using (var xStream = new MemoryStream(FTecla.Imagem))
                using (Image x2 = Image.FromStream(xStream))
                {
                    g.DrawImage(x2, new RectangleF(xDeslocamentoX + 12, xDeslocamentoY + 12, this.Width / 2, this.Height / 2));
                }
            }
            xFillBrush.Dispose();
            xBrushFundoTexto.Dispose();
            xFormatoTexto.Dispose();
        }

        /// <summary>
        /// Desenha a tecla no layout Prix 7e
        /// </summary>
        /// <param name="pevent"></param>
        private void DesenhaTeclaPrix7E(PaintEventArgs pevent)
        {
            var g = pevent.Graphics;

            SizeF xMedidaTexto;
            Point xPonto;
            RectangleF xRetangulo;
            int x, y;

            // The as cast gives null when the configuration is not a ConfPrix7E. xConfig is read
            // below, so models 13 and 14 need that configuration type.
            var xConfig = FConfiguracao as ConfPrix7E;

            var util = new DesenhoUtils();
            
            var xFormatoTexto = new StringFormat();

            int xDeslocamentoX = 0;

            int xDeslocamentoY = 0;

            if(FConsideraDeslocamento)
            {
                xDeslocamentoX = pevent.ClipRectangle.Left;
                xDeslocamentoY = pevent.ClipRectangle.Top;
            }

            util.MontaRetangulo(g, FConfiguracao.CorTeclado, 0, new SizeF(this.Width, this.Height), xDeslocamentoX, xDeslocamentoY);

            // The right connection is left out for every twelfth key and the left connection for
            // the key after it. For example, index 12 or 24 has no right connection, and index 1,
            // 13 or 25 has no left one. The horizontal key spacing is passed as the connection
            // distance.
            util.DesenhaTeclaPrix7E(g, FConfiguracao.CorNumeracao, FConfiguracao.CorTeclado,
                                    FConfiguracao.RaioTecla, new SizeF(this.Width, this.Height), xDeslocamentoX,
                                    xDeslocamentoY, xConfig.EspessuraDaBorda, FConfiguracao.EspacamentoTeclasX,
                                    conexaoDireita: FTecla.Indice % 12 != 0,
                                    conexaoEsquerda: !(FTecla.Indice % 12 == 1));

            xFormatoTexto.LineAlignment = StringAlignment.Center;
            xFormatoTexto.Alignment = StringAlignment.Center;
            xMedidaTexto = g.MeasureString(FTecla.Descricao, FFonteBotao);

            // When a description longer than 7 characters has any CRLF-separated line longer than
            // 7, the font is replaced by an Arial Narrow of 8 px at factor 1. The old font is
            // disposed unless it is the shared reserved font. The new font stays in FFonteBotao
            // for later paints.
            if (FTecla.Descricao != null && FTecla.Descricao.Length > 7)
            {
                foreach (var texto in FTecla.Descricao.Split(new []{"\r\n"}, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (texto.Length > 7)
                    {
                        if (FFonteBotao != null && FFonteBotao != FConfiguracao.FonteBotaoReservado)
                        {
                            FFonteBotao.Dispose();
                        }
                        FFonteBotao = new Font("Arial Narrow", 08 * FConfiguracao.FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
                    }
                }
            }

            // Durante a edição de teclados, strings de texto maiores que a largada da tecla estavam causando problemas.
            // Isso corrige o problema permitindo que a string seja desenhada fora dos limites da tecla.
            if (xMedidaTexto.Width > (this.Width - xConfig.EspessuraDaBorda*2))
                xMedidaTexto.Width = this.Width - (xConfig.EspessuraDaBorda*2);

            // The height is capped so the text fits inside both borders and still leaves
            // FonteBotaoReservado.Size spare. That font must be set for these models, because its
            // Size is read here and again for y.
            if (xMedidaTexto.Height > (this.Height - xConfig.EspessuraDaBorda*2)- FConfiguracao.FonteBotaoReservado.Size)
                xMedidaTexto.Height = this.Height - (xConfig.EspessuraDaBorda*2)- FConfiguracao.FonteBotaoReservado.Size;

            // X - Começa do ponto X da teclaMenos ponto X da Label: 
            x = xDeslocamentoX + xConfig.EspessuraDaBorda + Math.Max(Convert.ToInt32(this.Width / 2 - xMedidaTexto.Width / 2),
                                               -Convert.ToInt32(FConfiguracao.EspacamentoTeclasX / 2));

            // Y = Começa do ponto Y da teclaMenos ponto Y da Label:
            y = xDeslocamentoY + xConfig.EspessuraDaBorda + Convert.ToInt32((this.Height - FConfiguracao.FonteBotaoReservado.Size - xMedidaTexto.Height) / 2);

            // x and y start inside the border. x centres the text with the same half-spacing limit
            // as the generic key. y centres it in the height left after taking off
            // FonteBotaoReservado.Size. For example, height 60, reserved size 12 and text height
            // 20 give (60 - 12 - 20) / 2 = 14, plus the border and offset.
            xPonto = new Point(x, y);
            xRetangulo = new RectangleF(xPonto, xMedidaTexto);
            // Desenha a descriação na tecla
            using (var xBrushNumeracao = new SolidBrush(FConfiguracao.CorNumeracao))
            {
                // The text is drawn in CorNumeracao, the border colour, with trailing whitespace
                // removed, such as the CRLF that follows an empty third text.
                g.DrawString(FTecla.Descricao?.TrimEnd(), FFonteBotao, xBrushNumeracao,
                                xRetangulo, xFormatoTexto);
            }

            // The image sits one pixel inside the border at two thirds of the key's size.
            if (FTecla.Imagem != null)
            {
                using (var xStream = new MemoryStream(FTecla.Imagem))
                using (Image x2 = Image.FromStream(xStream))
                {
                    g.DrawImage(x2, new RectangleF(xDeslocamentoX + xConfig.EspessuraDaBorda + 1, xDeslocamentoY + xConfig.EspessuraDaBorda + 1, this.Width / 1.5f, this.Height / 1.5f));
                }
            }
            xFormatoTexto.Dispose();
        }

        /// <summary>
        /// Metodo sobrescrito para tratar o cliqeu do mouse na tecla
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Verifica se a tecla nao eh reservada, se n?o for pode ser clicada
            if (FTecla.Reservada && !FBotaoNavegacao)
            {
                this.Cursor = Cursors.No;
            }
            else
            {
                // Reserved keys that are not navigation buttons show the No cursor. Other keys
                // show Hand unless keys are disabled, in which case the cursor is left as it was.
                if (!FConfiguracao.DesabilitaTeclas)
                {
                    this.Cursor = Cursors.Hand;
                }
            }
            
            base.OnMouseMove(e);
        }

        /// <summary>
        /// Metodo sobrescrito para tratar o evento de click no botão
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClick(EventArgs e)
        {
            // The checks run in order. A non-reserved key with MaisVendido set only shows a
            // translated warning. A non-reserved key with keys enabled opens the association
            // dialog. Every other case, reserved keys and non-reserved keys while disabled, raises
            // ClickTecla.
            if (!FTecla.Reservada && FConfiguracao.MaisVendido)
            {
                var xTraducaoAlnolor = TraducaoAlnolor.ObtemInstancia();
                MessageBox.Show(xTraducaoAlnolor.TraduzTag(117068), xTraducaoAlnolor.TraduzTag(48), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            else if (!FTecla.Reservada && !FConfiguracao.DesabilitaTeclas)
            {
                // Only the identifiers are copied into a new TeclaTO for the dialog. The returned
                // TeclaTO replaces FTecla, so its description or image is what the next paint
                // shows.
                TeclaTO xTeclaTO = new TeclaTO();
                MontaAssociarTeclaItem obj = new MontaAssociarTeclaItem();
                // Cria a tela que irá criar/editar/excluir as teclas (?)
                xTeclaTO.Indice = FTecla.Indice;
                xTeclaTO.CodTeclado = FTecla.CodTeclado;
                xTeclaTO.LayerTeclado = FTecla.LayerTeclado;
                FTecla = obj.AbreFrAssociarTeclaItem(xTeclaTO, FConfiguracao.ModeloTeclado);
            }
            else
            {
                // FBotaoNavegacaoIndice is 0 for keys not built with the navigation constructor,
                // so they report entry 0 of BotaoNavegacaoTipo. Nothing is raised when no handler
                // is attached.
                if (ClickTecla != null)
                {
                    ClickTecla(FConfiguracao.BotaoNavegacaoTipo[FBotaoNavegacaoIndice]);
                }
            }
        }
        /// <summary>
        /// Delegate que da o controle dos eventos
        /// </summary>
        /// <param name="tipo"></param>
        public delegate void OnClickTecla(TipoBotaoNavegacao.TipoBotaoNavegacaoEnum tipo);
    }
}
