/*
 * Paged 4x4 keyboard configuration with a previous and a next navigation button. MontaTelcas
 * numbers the 16 slots of the current page starting after (PosicaoNavegacao - 1) * 16. Supplied
 * keys are placed only if their Indice falls on that page.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.TOs;
using System.Drawing;
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class ConfPrix6MiddleAA16 : Configuracao
    {
        /// <summary>
        /// Keeps the full list passed in, while TeclasTO holds only the current page's keys.
        /// </summary>
        public List<TeclaTO> ListaTeclas { get; set; }

        public ConfPrix6MiddleAA16(List<TeclaTO> teclas, float fator)
        {
            ListaTeclas = teclas;
            ColunasTeclado = 4;
            LinhasTeclado = 4;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(186, 186, 186);
            CorNumeracao = Color.Black;

            FatorTamanho = fator;
            EspacamentoTeclasX = 5f * FatorTamanho;
            EspacamentoTeclasY = 5f * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(20f * FatorTamanho, 20f * FatorTamanho);
            PosicaoNumeracao = new PointF(183f * FatorTamanho, 78f * FatorTamanho);

            RaioTecla = 0f * FatorTamanho;
            RaioTeclado = 0f * FatorTamanho;

            RaioAba = 22f * FatorTamanho;

            FonteBotaoReservado = new Font("Arial Narrow", 15f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(200f * FatorTamanho, 90f * FatorTamanho);
            TamanhoTeclado = new SizeF(960f * FatorTamanho, 408f * FatorTamanho);
            LarguraLabelNumeracao = 21;

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "9";

            TipoDeAba = TipoAbaEnum.Nenhuma;

            BotaoNavegacao = true;
            BotaoNavegacaoQuantidade = 2;
            BotaoNavegacaoDescricao[0] = "<";
            BotaoNavegacaoDescricao[1] = ">";
            BotaoNavegacaoTipo[0] = TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Voltar;
            BotaoNavegacaoTipo[1] = TipoBotaoNavegacao.TipoBotaoNavegacaoEnum.Proximo;
            // Both buttons are 50 scaled pixels wide and span the key height of three rows plus
            // two gaps. At 0.9 that is 81 * 3 + 4.5 * 2 = 252 tall and 45 wide. The gap uses
            // EspacamentoTeclasX, which equals EspacamentoTeclasY here.
            BotaoNavegacaoTamanho[0] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoTamanho[1] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoPosicao[0] = new PointF(PosicaoAreaTeclado.X, PosicaoAreaTeclado.Y);
            // The next button sits past five gaps, four keys and one button width. At 0.9 that is
            // x = 22.5 + 720 + 45 = 787.5 and y = 81 + 4.5 = 85.5, one row down from the top.
            BotaoNavegacaoPosicao[1] = new PointF(PosicaoAreaTeclado.X + (EspacamentoTeclasX * (ColunasTeclado + 1)) + (TamanhoTecla.Width * ColunasTeclado) + BotaoNavegacaoTamanho[1].Width, PosicaoAreaTeclado.Y + TamanhoTecla.Height + EspacamentoTeclasY);       

            TeclasTO = MontaTelcas(teclas);
        }

        public ConfPrix6MiddleAA16(List<TeclaTO> teclas)
            : this(teclas, 0.9f)
        {

        }

        /// <summary>
        /// The matrix is indexed [column, row]. With PosicaoNavegacao = 2, reservado is 16 and the
        /// slots hold indices 17..32, so index 22 maps to [1, 1]. Keys from other pages are
        /// skipped; on a duplicate Indice the last one wins.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> pos = new Dictionary<int, Point>();
            TeclaTO[,] outMatriz = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int reservado = (PosicaoNavegacao - 1) * 16;
            int cont = 0;
            for (int i = 0; i < LinhasTeclado; i++)
            {
                for (int j = 0; j < ColunasTeclado; j++)
                {
                    outMatriz[j, i] = new TeclaTO(++cont + reservado);
                    pos.Add(cont + reservado, new Point(j, i));
                }
            }

            if (teclasP != null)
            {
                foreach (var tecla in teclasP)
                {
                    if (pos.ContainsKey(tecla.Indice))
                    {
                        var p = pos[tecla.Indice];
                        outMatriz[p.X, p.Y] = tecla;
                    }
                }
            }
            return outMatriz;
        }
        
    }
}
