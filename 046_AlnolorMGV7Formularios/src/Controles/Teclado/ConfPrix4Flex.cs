/*
 * Defines a second 12 × 5 keyboard layout, with blue background, tighter gaps and larger 61-unit
 * keys, all scaled by one factor. Its key matrix is built like ConfPrix4's: 56 numbered cells
 * counted up from the bottom row, four reserved keys at the right of row 0, and supplied keys
 * placed by index. The model code is "3".
 */
#region

using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

#endregion

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    public class ConfPrix4Flex : Configuracao
    {
        /// <summary>
        /// Inicializa o teclado com valores default.
        /// </summary>
        public ConfPrix4Flex(List<TeclaTO> teclas)
            : this(teclas, 1)
        {

        }

        private TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        /// <summary>
        /// Inicializa o teclado com valores default.
        /// </summary>
        public ConfPrix4Flex(List<TeclaTO> teclas, float fator)
        {
            // Set first because every measure below is multiplied by it.
            FatorTamanho = fator;

            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(66, 107, 186);
            CorNumeracao = Color.Black;

            EspacamentoTeclasX = 6.2f * FatorTamanho;
            EspacamentoTeclasY = 6.3f * FatorTamanho;

            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(18f * FatorTamanho, 18f * FatorTamanho);
            // X + 17 and Y + 17 both pass the 61 key size, so the panel grows. At factor 1 that
            // adds (int)11 = 11 to width (800 to 811) and 6 to height (330 to 336).
            PosicaoNumeracao = new PointF(55f * FatorTamanho, 50f * FatorTamanho);

            // Equals half of the 61 key side.
            RaioTecla = 30.50f * FatorTamanho;
            RaioTeclado = 10f * FatorTamanho;
            RaioAba = 23f * FatorTamanho;

            FonteBotaoReservado = new Font("Arial Narrow", 15f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(61f * FatorTamanho, 61f * FatorTamanho);
            TamanhoTeclado = new SizeF(831.50f * FatorTamanho, 371f * FatorTamanho);
            ModeloTeclado = new ModeloTecladoTO();
            // Not 9, so a navigation click rebuilds the panel without reloading keys.
            ModeloTeclado.Codigo = "3";

            TipoDeAba = MGV7.Comuns.Enums.TipoAbaEnum.RaioDupla;

            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Configura as teclas para o teclado 
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> dicIndicesPosicoes = new Dictionary<int, Point>();

            // Sized from the properties, while the loops below use fixed bounds of 5 rows and 12
            // columns.
            TeclaTO[,] m = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int indice = 0;
            // Bottom row first, left to right. Row 4 gets 1–12, and row 0 gets only 49–56 in
            // columns 0–7.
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

            // These four reserved cells carry only translated text and no index.
            m[8, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17017, ""));
            m[8, 0].Reservada = true;
            m[9, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17018, ""));
            m[9, 0].Reservada = true;
            m[10, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17019, ""));
            m[10, 0].Reservada = true;
            m[11, 0] = new TeclaTO(TraducaoAlnolor.TraduzTagCache(17020, ""));
            m[11, 0].Reservada = true;

            // Keys with an index in 1–56 replace the placeholder at the mapped cell; all others
            // are dropped, and a null list leaves the placeholders as they are.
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
