/*
 * Fixed settings for a 5-column, 8-row keyboard with two paging buttons and smaller keys, all
 * sizes scaled by one factor (0.9 unless given). The constructor fills the inherited Configuracao
 * fields and ends by building TeclasTO with MontaTelcas. AreaTeclasPanel sees model code "9" and,
 * when no other code-9 type matches, treats the configuration as this class to rebuild the page
 * after navigation.
 */
#region


using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Formularios.Controles.Enums;

#endregion

namespace Alnolor.MGV6.Formularios.Controles.Teclado
{
    internal class ConfPrix6Touch40 : Configuracao
    {
        /// <summary>
        /// The constructor's list, stored by reference and not read by MontaTelcas.
        /// </summary>
        public List<TeclaTO> ListaTeclas { get; set; }

        public ConfPrix6Touch40(List<TeclaTO> teclas, float fator)
        {
            ListaTeclas = teclas;
            ColunasTeclado = 5;
            LinhasTeclado = 8;

            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(186, 186, 186);
            CorNumeracao = Color.Black;
            // Assigned before every scaled measure that depends on it.
            FatorTamanho = fator;

            EspacamentoTeclasX = 5 * FatorTamanho;
            EspacamentoTeclasY = 5 * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(20 * FatorTamanho, 40 * FatorTamanho);
            PosicaoNumeracao = new PointF(143 * FatorTamanho, 39 * FatorTamanho);

            RaioTecla = 0 * FatorTamanho;
            RaioTeclado = 0 * FatorTamanho;
            RaioAba = 11 * FatorTamanho;
            FonteBotaoReservado = new Font("Arial Narrow", 15 * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);

            // At 0.9, keys are 144 by 45 and the keyboard is 864 by 459.
            TamanhoTecla = new SizeF(160 * FatorTamanho, 50 * FatorTamanho);
            TamanhoTeclado = new SizeF(960 * FatorTamanho, 510 * FatorTamanho);
            LarguraLabelNumeracao = 21;

            ModeloTeclado = new ModeloTecladoTO { Codigo = "9" };

            TipoDeAba = TipoAbaEnum.NenhumaAba;
            BotaoNavegacao = true;
            BotaoNavegacaoQuantidade = 2;
            BotaoNavegacaoDescricao[0] = "<";
            BotaoNavegacaoDescricao[1] = ">";
            BotaoNavegacaoTipo[0] = TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Voltar;
            BotaoNavegacaoTipo[1] = TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Proximo;

            // Height spans seven key rows and six gaps: 45 * 7 + 4.5 * 6 = 342 at 0.9, with a
            // width of 45. Horizontal and vertical spacing are equal, so using EspacamentoTeclasX
            // gives the same value.
            BotaoNavegacaoTamanho[0] = new SizeF(50 * FatorTamanho,
                (TamanhoTecla.Height * (LinhasTeclado - 1)) + (EspacamentoTeclasX * (LinhasTeclado - 2)));
            BotaoNavegacaoTamanho[1] = new SizeF(50 * FatorTamanho,
                (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));

            BotaoNavegacaoPosicao[0] = new PointF(PosicaoAreaTeclado.X, PosicaoAreaTeclado.Y);
            // x = 4.5 * 6 + 144 * 5 + 45 = 792 and y = 45 + 4.5 = 49.5 at factor 0.9.
            BotaoNavegacaoPosicao[1] = new PointF(
                PosicaoAreaTeclado.X + EspacamentoTeclasX * (ColunasTeclado + 1) + TamanhoTecla.Width * ColunasTeclado +
                BotaoNavegacaoTamanho[1].Width, PosicaoAreaTeclado.Y + TamanhoTecla.Height + EspacamentoTeclasY);

            // Placed after the grid counts it depends on; uses PosicaoNavegacao as it stands when
            // the object is built.
            TeclasTO = MontaTelcas(teclas);
        }

        public ConfPrix6Touch40(List<TeclaTO> teclas)
            : this(teclas, 0.9f)
        {
        }

        /// <summary>
        /// Método que gera as teclas caso o prix não tenha retornado todos os índices
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> indiceParaPosicao = new Dictionary<int, Point>();
            TeclaTO[,] teclasTO = new TeclaTO[ColunasTeclado, LinhasTeclado];
            // 40 keys per page, so page p covers indices (p-1)*40+1 to p*40; page 2 gives 41 to
            // 80.
            int constante = (PosicaoNavegacao - 1) * 40;

            int cont = 0; //[i,j]
            // Cell [i,j] gets j*5 + i + 1 + constante, so on page 1 cell [4,7] is 40.
            for (int j = 0; j < LinhasTeclado; j++)
            {
                for (int i = 0; i < ColunasTeclado; i++)
                {
                    teclasTO[i, j] = new TeclaTO(++cont + constante);
                    indiceParaPosicao.Add(cont + constante, new Point(i, j));
                }
            }
            // A listed key replaces the default in its cell. Indices outside the page are dropped,
            // a null list keeps every default, and a duplicated index ends with the last key read.
            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (indiceParaPosicao.ContainsKey(tecla.Indice))
                    {
                        Point p = indiceParaPosicao[tecla.Indice];
                        teclasTO[p.X, p.Y] = tecla;
                    }
                }
            }
            return teclasTO;
        }
    }
}
