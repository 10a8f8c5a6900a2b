using System.Collections.Generic;
using System.Drawing;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Formularios.Controles.Enums;

namespace Alnolor.MGV7.Formularios.Controles.Teclado
{
    #region    Teclado Self Service 3 Colunas
    /// <summary>
    /// Inherits every size, colour and the model code "6" from ConfSelfService40. Only the key grid
    /// differs.
    /// </summary>
    public class ConfSelfService30 : ConfSelfService40
    {
        /// <summary>
        /// Configurações do teclado Self Service 3 colunas
        /// </summary>
        public ConfSelfService30(List<TeclaTO> teclas)
            : base(teclas)
        { }

        public ConfSelfService30(List<TeclaTO> teclas, float fator)
            : base(teclas,fator)
        { }
        /// <summary>
        /// Row 0 holds ten reserved digit keys, "1" to "9" and then "0", with Indice 1 to 10. They
        /// are never added to dic, so configured keys with Indice 1 to 10 are ignored. Only 11 to
        /// 40 can be replaced.
        /// </summary>
        public override TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int centena = 0, dezena;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int count = 0;
            for (; centena <= 3; centena++)
            {
                for (dezena = 0; dezena < 10; dezena++)
                {
                    if (centena == 0)
                    {
                        if (dezena == 9)
                            teclasArray[dezena, centena] = new TeclaTO("0");
                        else
                            teclasArray[dezena, centena] = new TeclaTO((dezena + 1) + "");

                        // Indice is set after construction because this TeclaTO overload takes the
                        // label text. This keeps the digit keys numbered in the same 1 to 40
                        // sequence as the product keys.
                        teclasArray[dezena, centena].Indice = ++count;
                        teclasArray[dezena, centena].Reservada = true;
                    }
                    else
                    {
                        teclasArray[dezena, centena] = new TeclaTO(++count);
                        dic.Add(count, new Point(dezena, centena));
                    }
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
    #region    Teclado Self Service 4 Colunas
    public class ConfSelfService40 : Configuracao
    {
        /// <summary>
        /// Configurações do teclado Self Service 4 colunas
        /// </summary>
        public ConfSelfService40(List<TeclaTO> teclas)
            : this(teclas, 1)
        { }

        public ConfSelfService40(List<TeclaTO> teclas, float fator)
        {
            FatorTamanho = fator;
            ColunasTeclado = 10;
            LinhasTeclado = 4;
            CorTecla = Color.White;
            CorTeclado = Color.FromArgb(66, 107, 186);
            CorNumeracao = Color.White;

            EspacamentoTeclasX = 9.5f * FatorTamanho;
            EspacamentoTeclasY = 8f * FatorTamanho;
            PosicaoAreaTeclado = new Point(0, 0);
            PosicaoAreaTeclas = new PointF(23f * FatorTamanho, 18f * FatorTamanho);
       
            PosicaoNumeracao = new PointF(87 * FatorTamanho, 74 * FatorTamanho);
            // With no GraphicsUnit, the size is in points, unlike the pixel-sized fonts of the
            // other models. So 37 here is not comparable with their 15 or 16.
            FonteBotaoReservado = new Font("Arial Narrow", 37*FatorTamanho, FontStyle.Bold);
            RaioTecla = 5 * FatorTamanho;
            RaioTeclado = 10 * FatorTamanho;
            RaioAba = 20 * FatorTamanho;
            TamanhoTecla = new SizeF(89f * FatorTamanho, 75f * FatorTamanho);
            TamanhoTeclado = new SizeF(1020f * FatorTamanho, 372f * FatorTamanho);

            ModeloTeclado = new ModeloTecladoTO();
            ModeloTeclado.Codigo = "6";

            TipoDeAba = TipoAbaEnum.Baixo;

            // MontaTelcas is virtual and is called from this constructor, so ConfSelfService30's
            // override runs here before its own constructor body. The override only works because
            // ColunasTeclado and LinhasTeclado are already set a few lines above.
            TeclasTO = MontaTelcas(teclas);
        }

        /// <summary>
        /// This fills all 40 cells of 10 columns by 4 rows, row 0 first. ConfSelfService30
        /// overrides it to reserve row 0.
        /// </summary>
        public virtual TeclaTO[,] MontaTelcas(List<TeclaTO> teclasP)
        {
            int linha, coluna;
            Dictionary<int, Point> dic = new Dictionary<int, Point>(); ;//para guardar as posições das teclas

            TeclaTO[,] teclasArray = new TeclaTO[ColunasTeclado, LinhasTeclado];

            int count = 0;
            for (linha = 0; linha <= 3; linha++)
            {
                for (coluna = 0; coluna < 10; coluna++)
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
