/*
 * Draws one keyboard key or navigation button from a shared Configuracao and a TeclaTO. Every
 * constructor copies the keyboard code and layer from the configuration's current key data when it
 * has any. inizializa then computes grid position and size, picks the font and builds a two-digit
 * number label. OnPaint draws the key shape, centered description text on a background strip and
 * an optional image. paint lets a parent render the button onto another Graphics. A click shows a
 * warning, opens the association dialog and replaces the key data, or raises ClickTecla with a
 * navigation type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Controles.Enums;

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    internal class TeclaButton : System.Windows.Forms.Button, IComponenteTeclado
    {
        private Configuracao FConfiguracao;
        private TeclaTO FTecla;
        private Label lbNumeracao;
        private Font FFonteBotao;
        private bool FBotaoNavegacao;
        private int FBotaoNavegacaoIndice;
        private Point FPosicao;
        /// <summary>
        /// True only while paint runs, making OnPaint shift all drawing by the clip rectangle's
        /// top-left corner.
        /// </summary>
        private bool FConsideraDeslocamento = false;

        /// <summary>
        /// Renders the button onto a foreign Graphics. The rectangle's Left and Top become the
        /// drawing offset, and the flag is cleared afterwards so ordinary repaints stay at the
        /// origin.
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            FConsideraDeslocamento = true;
            g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
            OnPaint(new PaintEventArgs(g, r));
            FConsideraDeslocamento = false;
        }

        /// <summary>
        /// The label is created in inizializa only for a positive index and is never added to
        /// Controls here. It is placed in the same coordinates as the button, beside it in the
        /// parent.
        /// </summary>
        public Label Numeracao
        {
            get { return lbNumeracao; }
            set { lbNumeracao = value; }
        }

        /// <summary>
        /// Horizontal offset that inizializa adds to X. Only the four-argument constructor sets it
        /// before inizializa runs, so changing it later does not move the button.
        /// </summary>
        public float Deslocamento { get; set; }

        public TeclaButton()
        {
        }

        public TeclaButton(Configuracao configuracao, TeclaTO tecla, Point posicao)
        {
            FConfiguracao = configuracao;

            // This writes into the caller's TeclaTO instance, not into a copy.
            if (configuracao.DadosTeclaAtual != null)
            {
                tecla.CodTeclado = configuracao.DadosTeclaAtual.CodTeclado;
                tecla.LayerTeclado = configuracao.DadosTeclaAtual.LayerTeclado;
            }

            FTecla = tecla;
            FPosicao = posicao;
            
            // For grid keys, Left and Top are overwritten by the Location computed in inizializa.
            this.FlatStyle = FlatStyle.Flat;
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
            // Must be set before inizializa, which reads it when computing X.
            Deslocamento = deslocamento;

            inizializa();
        }

        public TeclaButton(Configuracao configuracao, TeclaTO tecla, Point posicao, bool botaoNavegacao, int botaoNavegacaoIndice)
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
            // Must be set before inizializa, which picks the size from BotaoNavegacaoTamanho at
            // this index.
            FBotaoNavegacao = botaoNavegacao;
            FBotaoNavegacaoIndice = botaoNavegacaoIndice;

            inizializa();
        }

        private void inizializa()
        {
            var fTeclaWidth = FConfiguracao.TamanhoTecla.Width;
            var fTeclaHeight = FConfiguracao.TamanhoTecla.Height;
            
            // Grid keys treat posicao as column and row. X is col×(width+gapX)+Deslocamento, plus
            // the first navigation width and a gap when navigation buttons exist, and Y is
            // row×(height+gapY). Example: key 60×50, gaps 4, column 2, row 1 and no navigation
            // gives (128, 54), or (162, 54) with a navigation width of 30.
            if (!FBotaoNavegacao)
            {
                this.Location         = new Point((int)(FPosicao.X * (fTeclaWidth + FConfiguracao.EspacamentoTeclasX) + Deslocamento + (!FConfiguracao.BotaoNavegacao ? 0 : FConfiguracao.BotaoNavegacaoTamanho[0].Width + FConfiguracao.EspacamentoTeclasX))
                                                   , (int)(FPosicao.Y * (fTeclaHeight + FConfiguracao.EspacamentoTeclasY)));
                
                this.Size = new Size((int) FConfiguracao.TamanhoTecla.Width, (int) FConfiguracao.TamanhoTecla.Height);
            }
            else
            {
                // Navigation buttons use posicao directly as a pixel location.
                this.Location = new Point(FPosicao.X, FPosicao.Y);
                this.Size = new Size((int) FConfiguracao.BotaoNavegacaoTamanho[FBotaoNavegacaoIndice].Width, (int) FConfiguracao.BotaoNavegacaoTamanho[FBotaoNavegacaoIndice].Height);
            }

            this.BackColor = FConfiguracao.CorTeclado;
            this.Margin = new Padding(0);

            // The reserved font applies only to reserved keys when one is configured. Otherwise
            // the font is bold Arial Narrow of 10.7×FatorTamanho pixels, e.g. a factor of 1.5
            // gives 16.05.
            if (FConfiguracao.FonteBotaoReservado != null && FTecla.Reservada)
            {
                FFonteBotao = FConfiguracao.FonteBotaoReservado;
            }
            else
            {
                FFonteBotao = new Font("Arial Narrow", (10.7f * FConfiguracao.FatorTamanho), FontStyle.Bold, GraphicsUnit.Pixel);
            }

            if (FTecla.Indice > 0)
            {
                lbNumeracao = new Label();
                // Pads to two digits, e.g. 7 becomes "07" and 12 stays "12". A zero or negative
                // index gets no label.
                if (FTecla.Indice < 10)
                {
                    lbNumeracao.Text = "0" + FTecla.Indice;
                }
                else
                {
                    lbNumeracao.Text = FTecla.Indice.ToString();
                }

                lbNumeracao.Font = new Font("Arial", FConfiguracao.TamanhoFontNumeracao * FConfiguracao.FatorTamanho, FontStyle.Bold);
                lbNumeracao.Width = System.Convert.ToInt32(FConfiguracao.LarguraLabelNumeracao * FConfiguracao.FatorTamanho);
                lbNumeracao.Height = System.Convert.ToInt32(FConfiguracao.AlturaLabelNumeracao * FConfiguracao.FatorTamanho);
                // Offset from the button's Location, so the label's coordinates belong to the
                // button's parent.
                lbNumeracao.Location = new Point((int)(this.Location.X + FConfiguracao.PosicaoNumeracao.X), (int)(this.Location.Y + FConfiguracao.PosicaoNumeracao.Y));
                lbNumeracao.BackColor = FConfiguracao.BackColorNumeracao;
                lbNumeracao.Enabled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // Without a configuration (parameterless constructor) nothing is drawn, and since
            // base.OnPaint is not called, the standard button look is not drawn either.
            if (FConfiguracao != null)
            {
                var grafico = pevent.Graphics;
                var montaRetangulosUtil = new MontaRetangulosUtil();
                var textBrush = new SolidBrush(Color.Black);
                var textFormat = new StringFormat();
                int deslocamentoX = 0;
                int deslocamentoY = 0;

                if (FConsideraDeslocamento)
                {
                    deslocamentoX = pevent.ClipRectangle.Left;
                    deslocamentoY = pevent.ClipRectangle.Top;
                }

                // The whole button is first filled square in the keyboard color, then the key is
                // drawn rounded and outlined in the key color, so the keyboard color shows in the
                // corners.
                montaRetangulosUtil.MontaRetangulo(grafico, FConfiguracao.CorTeclado, 0, new SizeF(this.Width, this.Height), deslocamentoX, deslocamentoY);
                montaRetangulosUtil.MontaRetangulo(grafico, FConfiguracao.CorTecla, FConfiguracao.RaioTecla, new SizeF(this.Width, this.Height), deslocamentoX, deslocamentoY, true);

                textFormat.Alignment = StringAlignment.Center;
                textFormat.LineAlignment = StringAlignment.Center;

                var size = grafico.MeasureString(FTecla.Descricao, FFonteBotao);

                // Text may spread past the button by at most one horizontal gap.
                if (size.Width > this.Width + FConfiguracao.EspacamentoTeclasX)
                    size.Width = this.Width + FConfiguracao.EspacamentoTeclasX;

                // The text is centered but its left edge is kept no further out than half a gap.
                // Example: width 60, gap 4 and measured text 70 are capped to 64, giving 30−32 =
                // −2, equal to the −2 limit.
                var t_width = deslocamentoX + Math.Max(System.Convert.ToInt32((this.Width) / 2 - (size.Width / 2)), -System.Convert.ToInt32(FConfiguracao.EspacamentoTeclasX / 2));
                var t_heigth = deslocamentoY + System.Convert.ToInt32((this.Height) / 2 - (size.Height / 2));

                var p = new Point(t_width, t_heigth);
                var rect = new System.Drawing.RectangleF(p, size);
                // The background strip starts 2 px right of the text box and is 2 px narrower.
                var rec2 = new Rectangle(t_width + 2, t_heigth, (int)size.Width - 2, (int)size.Height);
                using (var fundoBrush = new SolidBrush(FConfiguracao.CorFundoTexto))
                    grafico.FillRectangle(fundoBrush, rec2);
                grafico.DrawString(FTecla.Descricao, FFonteBotao, System.Drawing.Brushes.Black, rect, textFormat);

                // The image is drawn after the text at a 12 px inset and half the button size, so
                // it covers part of the text.
                if (FTecla.Imagem != null)
                {
                    using (var ms = new MemoryStream(FTecla.Imagem))
                    using (Image image = Image.FromStream(ms))
                        grafico.DrawImage(image, new RectangleF(deslocamentoX + 12, deslocamentoY + 12, this.Width / 2, this.Height / 2));
                }

                textBrush.Dispose();
                textFormat.Dispose();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Reserved grid keys show the No cursor. Other keys show Hand unless keys are
            // disabled, in which case the cursor is left as it was.
            if (FTecla.Reservada && !FBotaoNavegacao)
            {
                Cursor = Cursors.No;
            }
            else if (!FConfiguracao.DesabilitaTeclas)
            {
                Cursor = Cursors.Hand;
            }

            // The base call passes to OnMouseMove.
            base.OnMouseMove(e);
        }

        public delegate void OnClickTecla(TipoBotaoNavegacao.TipoBotaoNavegacaoEnum tipo);
        public event OnClickTecla ClickTecla;

        /// <summary>
        /// Non-reserved keys warn in most-sold mode or, when enabled, open the association dialog.
        /// Reserved keys and disabled keys raise ClickTecla with BotaoNavegacaoTipo at this
        /// button's index, which is 0 for grid keys.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            if (!FTecla.Reservada && FConfiguracao.MaisVendido)
            {
                var traducao = TraducaoAlnolor.ObtemInstancia();
                MessageBox.Show(traducao.TraduzTag(117068), traducao.TraduzTag(48), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (!FTecla.Reservada && !FConfiguracao.DesabilitaTeclas)
            {
                var teclaTO = new TeclaTO();
                var montaAssociarTeclaItem = new MontaAssociarTeclaItem();

                teclaTO.Indice = FTecla.Indice;
                teclaTO.CodTeclado = FTecla.CodTeclado;
                teclaTO.LayerTeclado = FTecla.LayerTeclado;

                // The dialog receives a copy holding only the key's identity, and its non-null
                // result replaces this key's data.
                FTecla = montaAssociarTeclaItem.AbreFrAssociarTeclaItem(teclaTO, FConfiguracao.ModeloTeclado);

            }
            else
            {
                if (ClickTecla != null)
                {
                    ClickTecla(FConfiguracao.BotaoNavegacaoTipo[FBotaoNavegacaoIndice]);
                }
            }
        }
    }    
}
