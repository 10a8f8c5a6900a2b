/*
 * Keyboard configuration with 12 columns and 5 rows, colours, and positions and sizes all
 * multiplied by one scale factor. MontaTelcas fills a column-by-row matrix with default keys
 * numbered 1 to 60, row by row. It then puts each supplied TeclaTO in the slot its Indice maps to.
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
    public class ConfPrix6 : Configuracao
    {
        public ConfPrix6 (List<TeclaTO> teclas, float fator)
        {
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.Black;
            CorNumeracao = Color.Black;

            FatorTamanho = fator;
            EspacamentoTeclasX = 7.2f * FatorTamanho;
            EspacamentoTeclasY = 9f * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(39.5f * FatorTamanho, 18f * FatorTamanho);
            PosicaoNumeracao = new PointF(43f * FatorTamanho, 51f * FatorTamanho);
            LarguraLabelNumeracao = 17;
            AlturaLabelNumeracao = 10;
            TamanhoFontNumeracao = 5.8f;

            BackColorNumeracao = CorTecla;

            RaioTecla = 7f * FatorTamanho;
            RaioTeclado = 20f * FatorTamanho;

            RaioAba = 20f * FatorTamanho;

            FonteBotaoReservado = new Font("Arial Narrow", 15f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(62.2f * FatorTamanho, 62.6f * FatorTamanho);
            TamanhoTeclado = new SizeF(887f * FatorTamanho, 384f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "10";

             TipoDeAba = TipoAbaEnum.FHD;

            // Must run after ColunasTeclado and LinhasTeclado are set, since the matrix is
            // allocated from them.
            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Uses a scale of 0.9, so the 887x384 keyboard becomes 798.3x345.6.
        /// </summary>
        public ConfPrix6(List<TeclaTO> teclas)
            :this(teclas, 0.9f){

        }

        /// <summary>
        /// The matrix is indexed [column, row], and index = row * 12 + column + 1. For example,
        /// index 14 lands at [1, 1]. A key whose Indice is outside 1..60 is ignored; when two keys
        /// share an Indice, the later one wins. A null list returns only the defaults.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> pos = new Dictionary<int, Point>();
            TeclaTO[,] outMatriz = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int cont = 0;
            // The bounds 4 and 12 are literals, so they must stay in step with LinhasTeclado and
            // ColunasTeclado or the matrix writes go out of range.
            for (int i = 0; i <= 4; i++)
            {
                for (int j = 0; j < 12; j++)
                {
                    outMatriz[j, i] = new TeclaTO(++cont);
                    pos.Add(cont, new Point(j, i));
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
