/*
 * Two paged keyboard configurations that share one scheme. ConfPrix6Touch shows 4x5 keys per page
 * and ConfPrix6Touch40 shows 5x8, each with a back and a forward navigation button. Each
 * constructor sets colours, spacing and sizes scaled by the factor, lays out the buttons from
 * those sizes, and then calls MontaTelcas. MontaTelcas numbers the current page's slots after the
 * keys of earlier pages, using PosicaoNavegacao, and overlays the supplied keys whose Indice falls
 * on that page.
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
    public class ConfPrix6Touch : Configuracao
    {
        /// <summary>
        /// Holds the whole list given to the constructor; TeclasTO holds just the keys of the
        /// current page.
        /// </summary>
        public List<TeclaTO> ListaTeclas { get; set; }

        public ConfPrix6Touch(List<TeclaTO> teclas, float fator)
        {
            ListaTeclas = teclas;
            ColunasTeclado = 4;
            LinhasTeclado = 5;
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
            TamanhoTeclado = new SizeF(960f * FatorTamanho, 510f * FatorTamanho);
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
            // Height is the key height of four rows plus three gaps: at 0.9, 81 * 4 + 4.5 * 3 =
            // 337.5, with width 45. It is computed after TamanhoTecla and the spacing are set
            // because it reads them.
            BotaoNavegacaoTamanho[0] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoTamanho[1] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoPosicao[0] = new PointF(PosicaoAreaTeclado.X, PosicaoAreaTeclado.Y);
            // The next button sits after five gaps, four 180-wide keys and one button width: at
            // 0.9, x = 22.5 + 720 + 45 = 787.5, and y = 81 + 4.5 = 85.5.
            BotaoNavegacaoPosicao[1] = new PointF(PosicaoAreaTeclado.X + (EspacamentoTeclasX * (ColunasTeclado + 1)) + (TamanhoTecla.Width * ColunasTeclado) + BotaoNavegacaoTamanho[1].Width, PosicaoAreaTeclado.Y + TamanhoTecla.Height + EspacamentoTeclasY);

            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Default scale 0.9.
        /// </summary>
        public ConfPrix6Touch(List<TeclaTO> teclas)
            :this(teclas, 0.9f){

        }

        /// <summary>
        /// Each page holds 20 slots, filled row by row into [column, row]. With PosicaoNavegacao =
        /// 3, reservado is 40 and the page covers indices 41..60, with index 46 at [1, 1]. Keys
        /// outside the page are ignored, and with a duplicate Indice the last one wins.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> pos = new Dictionary<int, Point>();
            TeclaTO[,] outMatriz = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int reservado = (PosicaoNavegacao - 1) * 20;
            int cont = 0;
            for (int i = 0; i < LinhasTeclado; i++)
            {
                for (int j = 0; j < ColunasTeclado; j++)
                {
                    outMatriz[j, i] = new TeclaTO(++cont+reservado);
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

    /// <summary>
    /// Declared without an access modifier, so it is internal to this assembly. Each page has 40
    /// keys of 160x50 in five columns and eight rows, with the key area starting 40 scaled pixels
    /// down.
    /// </summary>
    class ConfPrix6Touch40 : Configuracao
    {
        public List<TeclaTO> ListaTeclas { get; set; }

        public ConfPrix6Touch40(List<TeclaTO> teclas, float fator)
        {
            ListaTeclas = teclas;
            ColunasTeclado = 5;
            LinhasTeclado = 8;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(186, 186, 186);
            CorNumeracao = Color.Black;

            FatorTamanho = fator;
            EspacamentoTeclasX = 5f * FatorTamanho;
            EspacamentoTeclasY = 5f * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(20f * FatorTamanho, 40f * FatorTamanho);
            PosicaoNumeracao = new PointF(143f * FatorTamanho, 39f * FatorTamanho);

            RaioTecla = 0f * FatorTamanho;
            RaioTeclado = 0f * FatorTamanho;

            RaioAba = 11f * FatorTamanho;

            FonteBotaoReservado = new Font("Arial Narrow", 15f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(160f * FatorTamanho, 50f * FatorTamanho);
            TamanhoTeclado = new SizeF(960f * FatorTamanho, 510f * FatorTamanho);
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
            // Height is seven rows plus six gaps: at 0.9 the keys are 144x45, giving 45 * 7 + 4.5
            // * 6 = 342.
            BotaoNavegacaoTamanho[0] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoTamanho[1] = new SizeF(50f * FatorTamanho, (TamanhoTecla.Height * (LinhasTeclado - 1)) + EspacamentoTeclasX * (LinhasTeclado - 2));
            BotaoNavegacaoPosicao[0] = new PointF(PosicaoAreaTeclado.X, PosicaoAreaTeclado.Y);
            // At 0.9, x = 4.5 * 6 + 144 * 5 + 45 = 792 and y = 45 + 4.5 = 49.5.
            BotaoNavegacaoPosicao[1] = new PointF(PosicaoAreaTeclado.X + (EspacamentoTeclasX * (ColunasTeclado + 1)) + (TamanhoTecla.Width * ColunasTeclado) + BotaoNavegacaoTamanho[1].Width, PosicaoAreaTeclado.Y + TamanhoTecla.Height + EspacamentoTeclasY);

            TeclasTO = MontaTelcas(teclas);
        }

        public ConfPrix6Touch40(List<TeclaTO> teclas)
            : this(teclas, 0.9f)
        {

        }

        /// <summary>
        /// A page spans 40 indices. PosicaoNavegacao = 2 gives reservado 40 and indices 41..80, and
        /// index 47 falls at column 1, row 1, since 47 - 40 - 1 = 6 = 1 * 5 + 1.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> pos = new Dictionary<int, Point>();
            TeclaTO[,] outMatriz = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int reservado = (PosicaoNavegacao - 1) * 40;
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
