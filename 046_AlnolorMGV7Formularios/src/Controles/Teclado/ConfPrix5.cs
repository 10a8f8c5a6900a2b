using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    #region    Teclado Prix5
    /// <summary>
    /// The grid is 12 columns by 5 rows with 60 product keys and no reserved keys.
    /// </summary>
    public class ConfPrix5 : Configuracao
    {
        /// <summary>
        /// Configurações do teclado Prix 5
        /// </summary>
        public ConfPrix5(List<TeclaTO> teclas)
            : this(teclas,0.9f)
        {

        }

        public ConfPrix5(List<TeclaTO> teclas, float fator)
        {
            ColunasTeclado = 12;
            LinhasTeclado = 5;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(66, 107, 186);
            CorNumeracao = Color.Black;
            FatorTamanho = fator;
            EspacamentoTeclasX = 11.7f * FatorTamanho;
            EspacamentoTeclasY = 7.4f * FatorTamanho;
            PosicaoAreaTeclado = new Point(0, 0);
  
            PosicaoAreaTeclas = new PointF(18f * FatorTamanho , 18f * FatorTamanho);
            PosicaoNumeracao = new PointF(52 * FatorTamanho, 51 * FatorTamanho);
            // A radius of 30 on a 60-wide key is half its side, giving round keys.
            RaioTecla = 30 * FatorTamanho;
            RaioTeclado = 10 * FatorTamanho;
            RaioAba = 22 * FatorTamanho;
            FonteBotaoReservado = new Font("Arial Narrow", 15 * FatorTamanho, FontStyle.Bold, GraphicsUnit.Pixel);
            TamanhoTecla = new SizeF(60f * FatorTamanho, 60f * FatorTamanho);
            TamanhoTeclado = new SizeF(882 * FatorTamanho, 371.5f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "4";

            TipoDeAba = TipoAbaEnum.Baixo;

            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// Unlike the Prix4 models, numbering starts at row 0 and fills all 60 cells, 12 per row.
        /// There are no reserved keys, so every cell can take a configured key.
        /// </summary>
        public TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int linha;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int count = 0;
            for (linha = 0; linha <= 4; linha++)
            {
                for (int coluna = 0; coluna < 12; coluna++)
                {
                    teclasArray[coluna, linha] = new TeclaTO(++count);
                    dic.Add(count, new Point(coluna, linha));
                }
            }

            if (teclasP != null)
            {
                foreach (TeclaTO tecla in teclasP)
                {
                    if (dic.ContainsKey(tecla.Indice))
                    {
                        Point pos = dic[tecla.Indice];
                        teclasArray[pos.X, pos.Y] = tecla;
                    }
                }
            }
            return teclasArray;
        }
    }
    #endregion
}
