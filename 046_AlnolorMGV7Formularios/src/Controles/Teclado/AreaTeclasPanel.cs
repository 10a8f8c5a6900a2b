/*
 * Lays out a keyboard panel from a shared Configuracao, adding one TeclaButton per grid cell plus
 * optional navigation buttons, and paints itself and its children onto a caller-supplied Graphics.
 * inicializa sizes the panel and builds the children from Configuracao, which supplies the key
 * matrix, spacing and colors. paint draws each child, then the number labels on top. A navigation
 * click changes Configuracao.PosicaoNavegacao, may reload the key matrix, then disposes every
 * child and calls inicializa again. Configuracao must already hold a filled TeclasTO matrix sized
 * ColunasTeclado × LinhasTeclado before the constructor runs.
 */
#region

using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;

#endregion

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    internal class AreaTeclasPanel : Panel, IComponenteTeclado
    {
        /// <summary>
        /// Shared with every TeclaButton built here, and changed by the navigation handler, so each
        /// rebuild reads its current state.
        /// </summary>
        private Configuracao FConfiguracao;

        /// <summary>
        /// Deve desenhar com um deslocamento.
        /// </summary>
        public bool ConsideraDeslocamento { get; set; }

        public AreaTeclasPanel(Configuracao configuracao)
        {
            FConfiguracao = configuracao;
            inicializa();
        }


        /// <summary>
        /// Draws into g rather than through the panel's own painting; r is this panel's rectangle
        /// on g, and each child is painted at its own offset plus r's corner.
        /// </summary>
        public void paint(Graphics g, Rectangle r)
        {
            List<Label> labelsNumeracao = new List<Label>();
            foreach (Control c in Controls)
            {
                if (c as IComponenteTeclado != null)
                {
                    int left = c.Left + r.Left;
                    int top = c.Top + r.Top;
                    ((IComponenteTeclado)c).paint(g, new Rectangle(left, top, c.Width, c.Height));
                }

                else if (c as Label != null)
                {
                    // Labels are held back and drawn only after every key, so the numbers land on
                    // top of the key images.
                    labelsNumeracao.Add((Label)c);
                }
            }

            Brush b = new SolidBrush(FConfiguracao.CorNumeracao);
            foreach (Label label in labelsNumeracao)
            {
                // For rectangular tabs the number moves right by RaioAba; with ConfPrix4S at
                // factor 1 that adds 22 to X. The label position is based on this panel's Left and
                // Top, not on r.
                if (FConfiguracao.TipoDeAba == MGV7.Comuns.Enums.TipoAbaEnum.Retangular)
                {
                    g.DrawString(label.Text, label.Font,
                                 b,
                                 new PointF(this.Left + label.Left + FConfiguracao.RaioAba, this.Top + label.Top));
                }
                else
                {
                    g.DrawString(label.Text, label.Font,
                                 b,
                                 new PointF(this.Left + label.Left, this.Top + label.Top));
                }
            }
            b.Dispose();
        }


        /// <summary>
        /// Runs from the constructor and again after each navigation click, so it resets Location
        /// and size and adds every child anew.
        /// </summary>
        private void inicializa()
        {
            SuspendLayout();
            Location = new Point((int)FConfiguracao.PosicaoAreaTeclas.X, (int)FConfiguracao.PosicaoAreaTeclas.Y);

            SizeF tamanhoTecla = FConfiguracao.TamanhoTecla;
            float espacamentoHorizontal = FConfiguracao.EspacamentoTeclasX,
                espacamentoVertical = FConfiguracao.EspacamentoTeclasY;
            int colunas = FConfiguracao.ColunasTeclado,
                linhas = FConfiguracao.LinhasTeclado;
            TeclaTO[,] matrizTeclas = FConfiguracao.TeclasTO;

            // Columns times key width plus gap, less one trailing gap, plus one column shift per
            // row, plus the combined width of the navigation buttons when they are on. For
            // ConfPrix4 at factor 1: (52.95 + 14.45) × 12 − 14.45 = 794.35, giving 794 with no
            // shift and no navigation.
            Width = (int)(((tamanhoTecla.Width + espacamentoHorizontal) * colunas - espacamentoHorizontal) + (FConfiguracao.DeslocamentoColuna * linhas)) + (!FConfiguracao.BotaoNavegacao ? 0 : (int)FConfiguracao.BotaoNavegacaoTamanhoTotal.Width);
            Height = (int)((tamanhoTecla.Height + espacamentoVertical) * linhas - espacamentoVertical);

            PointF posicaoNumeracao = FConfiguracao.PosicaoNumeracao;
            // If a number label placed at PosicaoNumeracao plus 17 reaches past the key, the panel
            // grows by that overhang. For ConfPrix4, Y is 55 + 17 ≥ 52.95, so Height grows from
            // 322 by (int)19.05 = 19.
            if (posicaoNumeracao.X + 17 >= tamanhoTecla.Width)
                Width += (int)(posicaoNumeracao.X - tamanhoTecla.Width + 17);
            if (posicaoNumeracao.Y + 17 >= tamanhoTecla.Height)
                Height += (int)(posicaoNumeracao.Y - tamanhoTecla.Height + 17);


            float deslocamentoX = 0;
            if (FConfiguracao.BotaoNavegacao)
            {
                // Navigation buttons are synthetic reserved keys with Indice 0. Their text and
                // position come from the per-button arrays, which need BotaoNavegacaoQuantidade
                // entries.
                for (var i = 0; i < FConfiguracao.BotaoNavegacaoQuantidade; i++ )
                {
                    TeclaTO teclaNavegacao = new TeclaTO();
                    teclaNavegacao.Reservada = true;
                    teclaNavegacao.Indice = 0;
                    teclaNavegacao.Descricao = FConfiguracao.BotaoNavegacaoDescricao[i];

                    TeclaButton button = new TeclaButton(FConfiguracao, teclaNavegacao, new Point((int)FConfiguracao.BotaoNavegacaoPosicao[i].X, (int)FConfiguracao.BotaoNavegacaoPosicao[i].Y), FConfiguracao.BotaoNavegacao, i);
                    button.ClickTecla += new TeclaButton.OnClickTecla(teclaNavegacao_ClickTecla);
                    Controls.Add(button);
                }
            }

            for (int i = 0; i < linhas; i++)
            {
                for (int j = 0; j < colunas; j++)
                {
                    // Each row i moves right by DeslocamentoColuna × i, giving a staggered layout
                    // when the shift is non-zero.
                    deslocamentoX = FConfiguracao.DeslocamentoColuna * i;
                    // The matrix is indexed [column, row], and the Point passed is the cell in
                    // grid units, not pixels.
                    TeclaButton button = new TeclaButton(FConfiguracao, matrizTeclas[j, i], new Point(j, i), deslocamentoX);
                    if (button.Numeracao != null)
                    {
                        button.Numeracao.ForeColor = FConfiguracao.CorNumeracao;
                    }

                    // The number label is added as a separate child so that paint can find it as a
                    // Label.
                    Controls.Add(button.Numeracao);
                    Controls.Add(button);
                }
            }
            BackColor = FConfiguracao.CorTeclado;
            ResumeLayout();
        }

        /// <summary>
        /// Proximo moves one page forward with no upper limit checked here; any other type moves
        /// back.
        /// </summary>
        public void teclaNavegacao_ClickTecla(TipoBotaoNavegacao.TipoBotaoNavegacaoEnum tipo)
        {
            if (tipo == TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Proximo)
            {
                FConfiguracao.PosicaoNavegacao = FConfiguracao.PosicaoNavegacao + 1;
            }

            else
            {

                // At page 1 or below, going back returns early, so nothing is reloaded or rebuilt.
                if (FConfiguracao.PosicaoNavegacao <= 1)
                {
                    return;
                }

                FConfiguracao.PosicaoNavegacao = FConfiguracao.PosicaoNavegacao - 1;
            }
           

            // The key matrix is reloaded only when the model code parses to 9. Configurations that
            // are neither ConfPrix6MiddleAA16 nor ConfPrix6Touch are cast to ConfPrix6Touch40.
            // int.Parse throws if Codigo is not numeric.
            using (var negocio = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
            {
                if (int.Parse(FConfiguracao.ModeloTeclado.Codigo) == 9)
                {
                    //Apenas os modelos que possuem painel qrg são traídos aqui.
                    if (FConfiguracao is ConfPrix6MiddleAA16)
                    {
                        var configuracao = (ConfPrix6MiddleAA16)FConfiguracao;
                        FConfiguracao.TeclasTO = configuracao.MontaTelcas(negocio.SelecionaTeclasAssociadas(configuracao.CodigoTeclado, configuracao.LayerTeclado));
                    }

                    else if (FConfiguracao is ConfPrix6Touch)
                    {
                        var configuracao = (ConfPrix6Touch)FConfiguracao;
                        FConfiguracao.TeclasTO = configuracao.MontaTelcas(negocio.SelecionaTeclasAssociadas(configuracao.CodigoTeclado, configuracao.LayerTeclado));
                    }

                    else
                    {
                        var configuracao = (ConfPrix6Touch40)FConfiguracao;
                        FConfiguracao.TeclasTO = configuracao.MontaTelcas(negocio.SelecionaTeclasAssociadas(configuracao.CodigoTeclado, configuracao.LayerTeclado));
                    }
                        
                }
            }

            // The children are copied out before Clear so they can still be disposed once removed.
            // The rebuild then recreates all of them from the updated configuration.
            Control[] antigos = new Control[this.Controls.Count];
            this.Controls.CopyTo(antigos, 0);
            this.Controls.Clear();
            foreach (Control antigo in antigos)
                antigo.Dispose();
            inicializa();
        }
    }
}
