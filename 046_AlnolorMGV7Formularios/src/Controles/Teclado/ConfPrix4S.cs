/*
 * Sets up a 7 × 9 keyboard layout scaled by one factor, using rectangular tabs and model code "2".
 * Its key matrix has 56 numbered cells counted up from the bottom row. A reserved block fills the
 * right side: one key spanning three cells of the last column, plus four keys across the top row.
 * Caller-supplied keys then replace placeholders by index.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;

#endregion

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class ConfPrix4S : Configuracao
    {
        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        /// <summary>
        /// Inicializa o teclado com valores default.
        /// </summary>
        public ConfPrix4S(List<TeclaTO> teclas, float fator)
        {
            FatorTamanho = fator;

            // Must match the fixed 7 × 9 bounds used in MontaTelcas.
            ColunasTeclado = 7;
            LinhasTeclado = 9;
            CorTecla = Color.White;
            CorTeclado = Color.Gray;
            CorNumeracao = Color.Black;

            EspacamentoTeclasX = 27.2f * FatorTamanho;
            EspacamentoTeclasY = 27.7f * FatorTamanho;

            PosicaoAreaTeclado = new PointF(0, 0);
            PosicaoAreaTeclas = new PointF(54f * FatorTamanho, 9.5f * FatorTamanho);
            PosicaoNumeracao = new PointF(76 * FatorTamanho, 41f * FatorTamanho);
            RaioTecla = 5f * FatorTamanho;
            RaioTeclado = 7f * FatorTamanho;
            RaioAba = 22f * FatorTamanho;
            FonteBotaoReservado = new Font("Arial Narrow", 16f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);

            TamanhoTecla = new SizeF(75.9f * FatorTamanho, 53f * FatorTamanho);
            TamanhoTeclado = new SizeF(770f * FatorTamanho, 716f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "2";

            // Rectangular tabs make AreaTeclasPanel.paint move each number right by RaioAba, 22 at
            // factor 1.
            TipoDeAba = MGV7.Comuns.Enums.TipoAbaEnum.Retangular;

            TeclasTO = MontaTelcas(teclas);
        }

        public ConfPrix4S(List<TeclaTO> teclas)
            : this(teclas, 1)
        {
        }


        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> dicIndicesPosicoes = new Dictionary<int, Point>();

            // Sized with literals rather than the properties, so the properties and these literals
            // have to agree.
            TeclaTO[,] m = new TeclaTO[7, 9];

            int indice = 0;
            //Monta as teclas numeradas, fora da seção reservada
            for (int i = 8; i >= 0; i--)
            {
                for (int j = 0; j < 7; j++)
                {
                    // The last column is numbered only in rows 4–8, and row 0 only in columns 0–2.
                    // Counting from row 8 upward, rows 8–4 give 1–35, rows 3–1 give 36–53 in six
                    // columns, and row 0 gives 54–56.
                    if (j != 6 || i >= 4)
                    {
                        if (j <= 2 || i != 0)
                        {
                            m[j, i] = new TeclaTO(++indice);
                            dicIndicesPosicoes.Add(indice, new Point(j, i));
                        }
                    }
                }
            }

            //Monta a seção reservada
            TeclaTO teclaCima = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17021, ""));

            teclaCima.Reservada = true;

            // The same object fills all three cells, so any change made through one cell shows in
            // all three.
            m[6, 1] = teclaCima;
            m[6, 2] = teclaCima;
            m[6, 3] = teclaCima;

            // Row 0, columns 3–6, get reserved keys in the same left-to-right caption order as
            // ConfPrix4's row 0.
            m[6, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            m[6, 0].Reservada = true;
            m[5, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            m[5, 0].Reservada = true;
            m[4, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            m[4, 0].Reservada = true;
            m[3, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            m[3, 0].Reservada = true;

            // Only indices 1–56 map to a cell, so supplied keys cannot overwrite the reserved
            // block.
            if (teclasP != null)
            {
                foreach (TeclaTO t in teclasP)
                {
                    if (dicIndicesPosicoes.ContainsKey(t.Indice))
                    {
                        Point pontoPosicao = dicIndicesPosicoes[t.Indice];
                        m[pontoPosicao.X, pontoPosicao.Y] = t;
                    }
                }
            }

            return m;
        }
    }
}
