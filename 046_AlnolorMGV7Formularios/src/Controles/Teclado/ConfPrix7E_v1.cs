/*
 * Keyboard configuration with 12 columns and 5 rows, a white scheme, and a bottom (FHD) tab, with
 * every size scaled by one factor. MontaTeclas fills the column-by-row matrix with defaults
 * numbered 1 to 60, row by row, and then overlays the supplied keys by their Indice.
 * EspessuraDaBorda is set to 2 last, after the matrix is built.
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
    class ConfPrix7E_v1 : Configuracao
    {
        public int EspessuraDaBorda { get; set; }

        protected TraducaoAlnolor FTraducao = TraducaoAlnolor.ObtemInstancia();

        public ConfPrix7E_v1(List<TeclaTO> teclas, float fator)
        {
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.White;
            CorFundoTexto = Color.Black;
            CorNumeracao = Color.Black;


            FatorTamanho = fator;
            EspacamentoTeclasX = 6.358f * FatorTamanho;
            EspacamentoTeclasY = 5.202f * FatorTamanho;

            // The keyboard origin is offset by one pixel on both axes.
            PosicaoAreaTeclado = new Point(1, 1);
            PosicaoAreaTeclas = new PointF(17.185f * FatorTamanho, 12.131f * FatorTamanho);
            PosicaoNumeracao = new PointF(32f * FatorTamanho, 33f * FatorTamanho);
            LarguraLabelNumeracao = 16;
            AlturaLabelNumeracao = 10;
            BackColorNumeracao = Color.Transparent;

            RaioTecla = 8f * FatorTamanho;
            RaioTeclado = 18f * FatorTamanho;

            RaioAba = 18f * FatorTamanho;

            TamanhoTecla = new SizeF(50.267f * FatorTamanho, 47.062f * FatorTamanho);
            TamanhoTeclado = new SizeF(705.816f * FatorTamanho, 284.681f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "13";

            FonteBotaoReservado = new Font("Arial Narrow", 9f * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TipoDeAba = TipoAbaEnum.FHD;

            TeclasTO = MontaTeclas(teclas);
            EspessuraDaBorda = 2;
        }

        /// <summary>
        /// Default scale 1, so the sizes are used exactly as written.
        /// </summary>
        public ConfPrix7E_v1(List<TeclaTO> teclas)
            : this(teclas, 1f)
        {

        }


        /// <summary>
        /// Unlike ConfPrix6, the loop bounds come from LinhasTeclado and ColunasTeclado, so index =
        /// row * ColunasTeclado + column + 1. For example, index 25 lands at [0, 2]. Keys with an
        /// Indice outside 1..60 are dropped; with a duplicate Indice the later one wins. A null
        /// list yields only the defaults.
        /// </summary>
        public TeclaTO[,] MontaTeclas(List<TeclaTO> teclasP)
        {
            Dictionary<int, Point> pos = new Dictionary<int, Point>();
            TeclaTO[,] outMatriz = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int cont = 0;

            for (int i = 0; i < LinhasTeclado; i++)
            {
                for (int j = 0; j < ColunasTeclado; j++)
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
