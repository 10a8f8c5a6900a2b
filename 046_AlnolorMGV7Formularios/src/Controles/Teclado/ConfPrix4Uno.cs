/*
 * Configures a 12-by-4 keyboard layout that shares the 5-row variant's colours, spacing, radii,
 * font and key size. It differs in a 300-unit keyboard height, model code "7" and a grid numbered
 * upward from the last row. The constructor scales every length by the size factor, then calls
 * MontaTelcas. MontaTelcas places numbered default keys and replaces those matching supplied keys
 * by index.
 */
namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    using System.Collections.Generic;
    using System.Drawing;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    public class ConfPrix4Uno : Configuracao
    {
        /// <summary>
        /// Delegates with a factor of 1.0, so every dimension below is used unscaled.
        /// </summary>
        public ConfPrix4Uno(List<TeclaTO> teclas) : this(teclas, 1.0F)
        {
        }

        readonly TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        public ConfPrix4Uno(List<TeclaTO> teclas, float fator)
        {
            // This is set first because every length below is multiplied by it. For example, a
            // factor of 2 gives 122 by 122 keys and a 1658 by 600 keyboard.
            this.FatorTamanho = fator;

            this.ColunasTeclado = 12;
            this.LinhasTeclado = 4;

            this.CorTecla = Color.White;
            this.CorTeclado = Color.Black;
            this.CorNumeracao = Color.White;

            this.EspacamentoTeclasX = 6.2F * this.FatorTamanho;
            this.EspacamentoTeclasY = 6.3F * this.FatorTamanho;

            this.PosicaoAreaTeclado = new Point(0, 0);
            this.PosicaoAreaTeclas = new PointF(10 * this.FatorTamanho, 18 * this.FatorTamanho);
            this.PosicaoNumeracao = new PointF(55 * this.FatorTamanho, 50 * this.FatorTamanho);

            this.RaioTecla = 30.5F * this.FatorTamanho;
            this.RaioTeclado = 10 * this.FatorTamanho;
            this.RaioAba = 23 * this.FatorTamanho;

            this.FonteBotaoReservado = new Font("Arial Narrow", 15 * this.FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);

            this.TamanhoTecla = new SizeF(61F * this.FatorTamanho, 61F * this.FatorTamanho);
            this.TamanhoTeclado = new SizeF(829 * this.FatorTamanho, 300 * this.FatorTamanho);

            this.ModeloTeclado = new ModeloTecladoTO();
            ((AbstractTO)this.ModeloTeclado).Codigo = "7";

            this.TipoDeAba = TipoAbaEnum.UNICA;
            // This runs last because MontaTelcas sizes its array from the column and row counts
            // assigned above.
            this.TeclasTO = this.MontaTelcas(teclas);
        }

        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> unidirecional = new Dictionary<int, Point>();
            // The array is 12 by 4, matching the fixed loop bounds below. Changing one without the
            // other would index out of range or leave null slots.
            TeclaTO[,] teclasTO = new TeclaTO[this.ColunasTeclado, this.LinhasTeclado];
            int indice = 0;

            // The second index runs from 3 down to 0, so keys 1 to 12 fill second index 3 and keys
            // 37 to 48 fill index 0. For example, index 14 lands at (1, 2).
            for (int coluna = 3; coluna >= 0; coluna--)
            {
                for (int linha = 0; linha < 12; linha++)
                {
                    teclasTO[linha, coluna] = new TeclaTO(++indice);
                    unidirecional.Add(indice, new Point(linha, coluna));
                }
            }

            // A null list leaves only the defaults. A supplied Indice outside 1 to 48 is skipped,
            // and for a repeated Indice the later key wins.
            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (unidirecional.ContainsKey(tecla.Indice))
                    {
                        Point ponto = unidirecional[tecla.Indice];

                        teclasTO[ponto.X, ponto.Y] = tecla;
                    }
                }
            }

            return teclasTO;
        }
    }
}
