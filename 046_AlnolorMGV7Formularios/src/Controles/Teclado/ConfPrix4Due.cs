/*
 * Configures a 12-by-5 keyboard layout. The constructor sets colours, spacing, corner radii, font
 * and sizes, scaling every length by a size factor, and tags the model with code "8". It then
 * builds the key grid. MontaTelcas fills that grid with numbered default keys and replaces each
 * slot whose index matches a supplied key, so the grid counts must be set before it runs.
 */
namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    using System.Collections.Generic;
    using System.Drawing;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Comuns.Utils;

    public class ConfPrix4Due : Configuracao
    {
        /// <summary>
        /// Delegates with a factor of 1.0, so every dimension below is used unscaled.
        /// </summary>
        public ConfPrix4Due(List<TeclaTO> teclas) : this(teclas, 1.0F)
        {
        }

        readonly TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        public ConfPrix4Due(List<TeclaTO> teclas, float fator)
        {
            // This is set first because every length below is multiplied by it. For example, a
            // factor of 1.5 gives 91.5 by 91.5 keys and a 1243.5 by 555 keyboard.
            this.FatorTamanho = fator;

            this.ColunasTeclado = 12;
            this.LinhasTeclado = 5;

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
            this.TamanhoTeclado = new SizeF(829 * this.FatorTamanho, 370 * this.FatorTamanho);

            this.ModeloTeclado = new ModeloTecladoTO();
            ((AbstractTO)this.ModeloTeclado).Codigo = "8";

            this.TipoDeAba = TipoAbaEnum.UNICA;
            // This runs last because MontaTelcas sizes its array from ColunasTeclado and
            // LinhasTeclado assigned above.
            this.TeclasTO = this.MontaTelcas(teclas);
        }

        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> unidirecional = new Dictionary<int, Point>();
            // The first dimension holds 12 slots and the second holds 5. The loop bounds below are
            // fixed to the same sizes, so changing either count alone would index out of range or
            // leave null slots.
            TeclaTO[,] teclasTO = new TeclaTO[this.ColunasTeclado, this.LinhasTeclado];
            int indice = 0;

            // Numbers keys 1 to 60 along the first dimension, moving one second-dimension step per
            // 12 keys, and records each index's slot. For example, index 14 lands at (1, 1).
            for (int coluna = 0; coluna <= 4; coluna++)
            {
                for (int linha = 0; linha < 12; linha++)
                {
                    teclasTO[linha, coluna] = new TeclaTO(++indice);
                    unidirecional.Add(indice, new Point(linha, coluna));
                }
            }

            // A null list leaves only the numbered defaults. Supplied keys with an Indice outside
            // 1 to 60 are skipped, and for a repeated Indice the later key wins.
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
