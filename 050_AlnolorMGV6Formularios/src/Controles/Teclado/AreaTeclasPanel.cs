/*
 * Lays out the grid of keys inside the keyboard and handles paging between key sets. inicializa
 * reads position, key size, spacing and the TeclasTO matrix from the Configuracao and sizes the
 * panel. It then adds the optional navigation buttons, followed by one TeclaButton and its
 * numbering label per cell. A navigation click changes PosicaoNavegacao, reloads that page's keys
 * through TeclaTecladoNegocio for model code 9, clears the children and runs inicializa again.
 * paint draws the panel, then its key children, then the numbering labels on top, onto an external
 * Graphics.
 */
#region


using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;
#endregion

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
  /// <summary>
  /// Componente que contém o conjunto de teclas
  /// </summary>
  class AreaTeclasPanel : Panel, IComponenteTeclado
  {
    /// <summary>
    /// The caller's object, kept by reference. Navigation changes its PosicaoNavegacao and TeclasTO
    /// in place, so every holder of it sees the new page.
    /// </summary>
    private Configuracao FConfiguracao;

    /// <summary>
    /// Builds all controls at once. The configuration must not be null, because inicializa
    /// dereferences it immediately.
    /// </summary>
    public AreaTeclasPanel(Configuracao configuracao)
    {
      FConfiguracao = configuracao;
      inicializa();
    }

    #region IComponenteTeclado Members

    /// <summary>
    /// Key children are offset by r's origin. Labels are only collected in this loop and drawn
    /// after it, so the numbers end up on top of the keys.
    /// </summary>
    public void paint(Graphics g, Rectangle r)
    {
      OnPaint(new PaintEventArgs(g, r));
      List<Label> labels = new List<Label>();

      foreach (Control c in Controls)
      {

        if (c is IComponenteTeclado)
        {
          int x = c.Left + r.Left;
          int y = c.Top + r.Top;
          ((IComponenteTeclado)c).paint(g, new Rectangle(x, y, c.Width, c.Height));
        }
        else
        {
          if (c is Label)
          {
            labels.Add((Label)c);
          }
        }
      }
      // pinta as numerações
      using (Brush b = new SolidBrush(FConfiguracao.CorNumeracao))
      foreach (Label label in labels)
      {
        // With a left tab, numbers shift right by RaioAba. Positions use this panel's own Left and
        // Top, not r.
        if (FConfiguracao.TipoDeAba == TipoAbaEnum.AbaEsquerda)
        {
          g.DrawString(label.Text, label.Font, b, new PointF(Left + label.Left + FConfiguracao.RaioAba, Top + label.Top));
        }
        else
        {
          g.DrawString(label.Text, label.Font, b, new PointF(Left + label.Left, Top + label.Top));
        }
      }
    }

    #endregion

    private void inicializa()
    {
      SuspendLayout();

      Location = new Point((int)FConfiguracao.PosicaoAreaTeclas.X, (int)FConfiguracao.PosicaoAreaTeclas.Y);
      SizeF tTecla = FConfiguracao.TamanhoTecla;
      float espacamentoX = FConfiguracao.EspacamentoTeclasX;
      float espacamentoY = FConfiguracao.EspacamentoTeclasY;
      int nColunas = FConfiguracao.ColunasTeclado;
      int nLinhas = FConfiguracao.LinhasTeclado;

      TeclaTO[,] teclasTO = FConfiguracao.TeclasTO;

      // Width is n key widths plus n-1 gaps, plus the row shift times the row count and, when
      // enabled, the navigation width. For ConfPrix6MiddleAA16 at 0.9, ignoring shift and buttons:
      // (180 + 4.5) * 4 - 4.5 = 733.5, truncated to 733. The height is (81 + 4.5) * 4 - 4.5 =
      // 337.5, truncated to 337.
      Width = (int)((tTecla.Width + espacamentoX) * nColunas - espacamentoX + FConfiguracao.DeslocamentoColuna * nLinhas) + (FConfiguracao.BotaoNavegacao ? (int)FConfiguracao.BotaoNavegacaoTamanhoTotal.Width : 0);
      Height = (int)((tTecla.Height + espacamentoY) * nLinhas - espacamentoY);

      PointF posicaoNumeracao = FConfiguracao.PosicaoNumeracao;

      // Grows the panel when the numbering position plus 17 reaches the key edge. For
      // ConfPrix6MiddleAA16 at 0.9: 164.7 + 17 = 181.7 >= 180 adds (int)1.7 = 1 to the width, and
      // 70.2 + 17 = 87.2 >= 81 adds (int)6.2 = 6 to the height.
      if (posicaoNumeracao.X + 17 >= tTecla.Width)
      {
        Width += (int)(posicaoNumeracao.X - tTecla.Width + 17);
      }
      if (posicaoNumeracao.Y + 17 >= tTecla.Height)
      {
        Height += (int)(posicaoNumeracao.Y - tTecla.Height + 17);
      }
      float deslocamento = 0;

      if (FConfiguracao.BotaoNavegacao)
      {
        // Each navigation button is a reserved key with Indice 0. Its text and position come from
        // the parallel BotaoNavegacao arrays at slot i, so those arrays need at least
        // BotaoNavegacaoQuantidade entries.
        for (int i = 0; i < FConfiguracao.BotaoNavegacaoQuantidade; i++)
        {
          TeclaTO teclaBotao = new TeclaTO();
          teclaBotao.Reservada = true;
          teclaBotao.Indice = 0;
          teclaBotao.Descricao = FConfiguracao.BotaoNavegacaoDescricao[i];
          TeclaButton teclabtn = new TeclaButton(FConfiguracao, teclaBotao, new Point((int)FConfiguracao.BotaoNavegacaoPosicao[i].X, (int)FConfiguracao.BotaoNavegacaoPosicao[i].Y), FConfiguracao.BotaoNavegacao, i);
          teclabtn.ClickTecla += new TeclaButton.OnClickTecla(teclaNavegacao_ClickTecla);
          Controls.Add(teclabtn);
        }
      }
      // Fills row by row, reading teclasTO as [column, row], the same layout MontaTelcas produces.
      // Row j is shifted right by DeslocamentoColuna * j.
      for (int j = 0; j < nLinhas; j++)
      {
        for (int i = 0; i < nColunas; i++)
        {
          deslocamento = (FConfiguracao.DeslocamentoColuna) * j;
          TeclaButton tecla = new TeclaButton(FConfiguracao, teclasTO[i, j], new Point(i, j), deslocamento);
          Color cor = FConfiguracao.CorNumeracao;

          if (tecla.Numeracao != null)
          {
            tecla.Numeracao.ForeColor = cor;
          }
          // The numbering label is added before its key.
          Controls.Add(tecla.Numeracao);
          Controls.Add(tecla);
        }
      }
      BackColor = FConfiguracao.CorTeclado;
      ResumeLayout();
    }

    /// <summary>
    /// Proximo always advances a page. Any other type goes back only while the page is above 1; on
    /// page 1 it returns before reloading or rebuilding.
    /// </summary>
    public void teclaNavegacao_ClickTecla(TipoBotaoNavegacao.TipoBotaoNavegacaoEnum tipo)
    {
      if(tipo == TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Proximo)
          FConfiguracao.PosicaoNavegacao++;
      else
      {
        if (FConfiguracao.PosicaoNavegacao > 1)
          FConfiguracao.PosicaoNavegacao--;
        else
          return;
      }
      // Loads keys for the logged-in store; the using block disposes the business object once the
      // reload is done.
      using (TeclaTecladoNegocio negocio = new TeclaTecladoNegocio(InformacoesMGV.LojaLogada.CodigoInt))
      {
        // int.Parse throws FormatException on a non-numeric code. Only code 9, which the three
        // Prix 6 configurations set, reloads keys; any other code rebuilds with the current
        // TeclasTO.
        int cod = int.Parse(FConfiguracao.ModeloTeclado.Codigo);
        switch (cod)
        {                    
        
          case 9:
            // MontaTelcas runs after PosicaoNavegacao has changed, so it numbers the new page. A
            // code-9 configuration of neither of the first two types is cast to ConfPrix6Touch40.
            if(FConfiguracao is ConfPrix6MiddleAA16)
            {
              ConfPrix6MiddleAA16 cf16= (ConfPrix6MiddleAA16)FConfiguracao;
              FConfiguracao.TeclasTO = cf16.MontaTelcas(negocio.SelecionaTeclasAssociadas(cf16.CodigoTeclado, cf16.LayerTeclado));
            }
            else if(FConfiguracao is ConfPrix6Touch)
            {
              ConfPrix6Touch cftouch= (ConfPrix6Touch)FConfiguracao;
              FConfiguracao.TeclasTO = cftouch.MontaTelcas(negocio.SelecionaTeclasAssociadas(cftouch.CodigoTeclado, cftouch.LayerTeclado));
            }
            else
            {
              ConfPrix6Touch40 cftouch40= (ConfPrix6Touch40)FConfiguracao;
              FConfiguracao.TeclasTO = cftouch40.MontaTelcas(negocio.SelecionaTeclasAssociadas(cftouch40.CodigoTeclado, cftouch40.LayerTeclado));                                    
            }
            break;

          default:
            break;
        }
      }
      // Clearing is needed because inicializa only adds controls; without it, every key and button
      // would appear twice.
      Controls.Clear();
      inicializa();
    }
  }
}
