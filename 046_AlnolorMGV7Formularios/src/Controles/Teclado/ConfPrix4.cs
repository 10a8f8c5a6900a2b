/*
 * Sets up a 12 × 5 keyboard layout whose pixel measures all scale by one factor, and builds its
 * key matrix. Row 0 ends in four reserved keys with translated captions. Every other cell gets a
 * numbered placeholder that caller-supplied keys replace by index. The model code is "1", with
 * double-radius tabs.
 */
#region

using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

#endregion

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class ConfPrix4 : Configuracao
    {
        protected TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        /// <summary>
        /// Inicializa o teclado com valores default.
        /// </summary>
        public ConfPrix4(List<TeclaTO> teclas, float fator)
        {

            // Set before MontaTelcas, which sizes its matrix from these two values.
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.Gray;
            CorFundoTexto = Color.White;
            CorNumeracao = Color.Black;

            // Must be set before the scaled measures below use it; otherwise the base default
            // would apply.
            FatorTamanho = fator;
            EspacamentoTeclasX = 14.45f * FatorTamanho;
            EspacamentoTeclasY = 14.4f * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(17.95f * FatorTamanho, 18f * FatorTamanho);
            PosicaoNumeracao = new PointF(19f * FatorTamanho, 55f * FatorTamanho);

            RaioTecla = 4f * FatorTamanho;
            RaioTeclado = 8f * FatorTamanho;
            RaioAba = 21f * FatorTamanho;

            TamanhoTecla = new SizeF(52.95f * FatorTamanho, 52.95f * FatorTamanho);
            TamanhoTeclado = new SizeF(831.50f * FatorTamanho, 371f * FatorTamanho);
            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "1";

            // Font size is in pixels, so it scales with FatorTamanho like the geometry.
            FonteBotaoReservado = new Font("Arial Narrow", 15f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);

            TipoDeAba = MGV7.Comuns.Enums.TipoAbaEnum.RaioDupla;

            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Uses the unscaled measures.
        /// </summary>
        public ConfPrix4(List<TeclaTO> teclas)
            : this(teclas, 1)
        {
        }

        /// <summary>
        /// Configura as teclas para o teclado 
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> dicIndicesPosicoes = new Dictionary<int, Point>();

            // Sized from the properties, while the loops below use fixed bounds of 5 rows and 12
            // columns, so both must agree.
            TeclaTO[,] m = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int indice = 0;
            // Numbering starts at the bottom row and runs left to right, then moves up a row. Rows
            // 4 to 1 take 1–12, 13–24, 25–36 and 37–48. Row 0 takes 49–56 in columns 0–7, for 56
            // numbered keys.
            for (int i = 4; i >= 0; i--)
            {
                for (int j = 0; j < 12; j++)
                {
                    if (j <= 7 || i != 0)
                    {
                        m[j, i] = new TeclaTO(++indice);
                        dicIndicesPosicoes.Add(indice, new Point(j, i));
                    }
                }
            }

            // Columns 8–11 of the top row hold reserved keys, which have no index and so cannot be
            // replaced by supplied keys.
            m[8, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            m[8, 0].Reservada = true;
            m[9, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            m[9, 0].Reservada = true;
            m[10, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            m[10, 0].Reservada = true;
            m[11, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            m[11, 0].Reservada = true;

            // A supplied key lands in the cell its Indice maps to. Indices outside 1–56 are
            // ignored, and a later duplicate overwrites an earlier one. With a null list the
            // placeholders remain.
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
