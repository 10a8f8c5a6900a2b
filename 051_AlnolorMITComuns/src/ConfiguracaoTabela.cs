/*
 * Holds the fonts and pixel positions used to draw a price table in one of two layouts, seventeen
 * rows or twelve rows. NumeroLinhas is a static setting shared by the whole process, and every
 * layout property reads it on each call. The value 17 selects DezesseteLinhas, and any other
 * value, including the default 0, selects DozeLinhas. Callers therefore set NumeroLinhas before
 * reading positions, and changing it switches every later read at once. The Font objects are
 * static and shared, created when their nested class is first used.
 */
using System.Drawing;

namespace Alnolor.MIT.Comuns
{
    public class ConfiguracaoTabela
    {
        #region Atributos

        private static int _NumeroLinhas;

        #endregion

        #region Propriedades

        /// <summary>
        /// Any value is accepted, but only 17 changes the layout, so 12, 0 or 20 all give the
        /// twelve-row values.
        /// </summary>
        public static int NumeroLinhas
        {
            get
            {
                return _NumeroLinhas;
            }
            set
            {
                _NumeroLinhas = value;
            }
        }

        /// <summary>
        /// Both layouts use Verdana 26 bold for the department, so this returns equal fonts
        /// whatever NumeroLinhas is, though not the same object.
        /// </summary>
        public static Font FonteDepartamento
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.FonteDepartamento;
                else
                    return ConfiguracaoTabela.DozeLinhas.FonteDepartamento;
            }
        }

        public static Font FonteCodigoItem
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.FonteCodigoItem;
                else
                    return ConfiguracaoTabela.DozeLinhas.FonteCodigoItem;
            }
        }

        /// <summary>
        /// Description font: Verdana 18 regular for seventeen rows, ReductoSSi 36 bold for twelve.
        /// </summary>
        public static Font FonteDescricaoItem
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.FonteDescricaoItem;
                else
                    return ConfiguracaoTabela.DozeLinhas.FonteDescricaoItem;
            }
        }

        /// <summary>
        /// Price font when a promotion is shown: Verdana 20 regular for seventeen rows, ReductoSSi
        /// 30 bold for twelve, each larger than the matching FontePrecoItem.
        /// </summary>
        public static Font FontePrecoItemComPromocao
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.FontePrecoItemComPromocao;
                else
                    return ConfiguracaoTabela.DozeLinhas.FontePrecoItemComPromocao;
            }
        }

        public static Font FontePrecoItem
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.FontePrecoItem;
                else
                    return ConfiguracaoTabela.DozeLinhas.FontePrecoItem;
            }
        }

        /// <summary>
        /// Returns 39 for seventeen rows and 55 for twelve; multiplied by the row counts these give
        /// 663 and 660 pixels.
        /// </summary>
        public static int NumPixelsEntreLinhas
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.NumPixelsEntreLinhas;
                else
                    return ConfiguracaoTabela.DozeLinhas.NumPixelsEntreLinhas;
            }
        }

        /// <summary>
        /// Returns 546 in both layouts, so the code column does not move with NumeroLinhas.
        /// </summary>
        public static int PosicaoCodigoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoCodigoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoCodigoX_1L;
            }
        }

        public static int PosicaoInicialY
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoInicialY;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoInicialY;
            }
        }

        /// <summary>
        /// For seventeen rows this reads PosicaoInicialY, which holds 112 like
        /// PosicaoInicialCodigoY. For twelve rows it returns 120, nine pixels below their
        /// PosicaoInicialY of 111.
        /// </summary>
        public static int PosicaoInicialCodigoY
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoInicialY;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoInicialCodigoY;
            }
        }

        /// <summary>
        /// Returns 22 for seventeen rows and 15 for twelve; PosicaoDadosX_2L_C2 gives 704 and 700
        /// in the same way.
        /// </summary>
        public static int PosicaoDadosX_2L_C1
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoDadosX_2L_C1;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoDadosX_2L_C1;
            }
        }

        public static int PosicaoPrecoX_2L_C1
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoPrecoX_2L_C1;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoPrecoX_2L_C1;
            }
        }

        public static int PosicaoPrecoX_2L_C2
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoPrecoX_2L_C2;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoPrecoX_2L_C2;
            }
        }

        public static int PosicaoDadosX_2L_C2
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoDadosX_2L_C2;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoDadosX_2L_C2;
            }
        }

        public static int PosicaoPromocaoPromoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoPromocaoPromoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoPromocaoPromoX_1L;
            }
        }

        /// <summary>
        /// Returns 1173 for seventeen rows and 1200 for twelve, while PosicaoPromocaoPromoX_1L is
        /// 1333 in both.
        /// </summary>
        public static int PosicaoPrecoPromoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoPrecoPromoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoPrecoPromoX_1L;
            }
        }

        public static int PosicaoDescricaoPromoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoDescricaoPromoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoDescricaoPromoX_1L;
            }
        }

        /// <summary>
        /// Returns 109 for seventeen rows, three pixels above their PosicaoInicialY of 112, and 111
        /// for twelve, equal to theirs.
        /// </summary>
        public static int PosicaoInicialPrecoY
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoInicialPrecoY;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoInicialPrecoY;
            }
        }

        /// <summary>
        /// Returns 699 for seventeen rows and 660 for twelve; PosicaoPrecoX_1L just below is 1325
        /// in both.
        /// </summary>
        public static int PosicaoDescricaoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoDescricaoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoDescricaoX_1L;
            }
        }

        public static int PosicaoPrecoX_1L
        {
            get
            {
                if (NumeroLinhas == 17)
                    return ConfiguracaoTabela.DezesseteLinhas.PosicaoPrecoX_1L;
                else
                    return ConfiguracaoTabela.DozeLinhas.PosicaoPrecoX_1L;
            }
        }

        /// <summary>
        /// Fixed at (35, 3) whatever NumeroLinhas is; a new Point is made on each read.
        /// </summary>
        public static Point LocalizacaoTextoDepartamento
        {
            get
            {
                return new Point(35, 3);
            }
        }

        /// <summary>
        /// Font family names passed to the Font constructor in the nested classes.
        /// </summary>
        public struct EstiloFontes
        {
            public const string Verdana = "Verdana";
            public const string ReductoSSi = "ReductoSSi";
        }

        #endregion

        #region Construtor

        /// <summary>
        /// Every member is static, so an instance carries no state of its own.
        /// </summary>
        public ConfiguracaoTabela()
        {
        }

        #endregion

        #region Classes

        /// <summary>
        /// Values used when NumeroLinhas is 17. The constants are copied into calling code at
        /// compile time, while the Font fields are created once when the class is first used and
        /// stay shared.
        /// </summary>
        public static class DezesseteLinhas
        {
            public const int NumPixelsEntreLinhas = 39;
            public const int PosicaoInicialY = 112;
            public const int PosicaoInicialCodigoY = 112;
            public const int PosicaoInicialPrecoY = 109;
            public const int PosicaoCodigoX_1L = 546;
            public const int PosicaoDescricaoX_1L = 699;
            public const int PosicaoPrecoX_1L = 1325;
            public const int PosicaoDescricaoPromoX_1L = 547;
            public const int PosicaoPrecoPromoX_1L = 1173;
            public const int PosicaoPromocaoPromoX_1L = 1333;
            public const int PosicaoDadosX_2L_C1 = 22;
            public const int PosicaoDadosX_2L_C2 = 704;
            public const int PosicaoPrecoX_2L_C1 = 650;
            public const int PosicaoPrecoX_2L_C2 = 1325;
            /// <summary>
            /// Each font is one shared instance returned by the matching ConfiguracaoTabela
            /// property, so code reading it gets this object, not a copy.
            /// </summary>
            public static Font FonteDepartamento = new Font(EstiloFontes.Verdana, 26, FontStyle.Bold);
            public static Font FonteCodigoItem = new Font(EstiloFontes.Verdana, 18, FontStyle.Regular);
            public static Font FonteDescricaoItem = new Font(EstiloFontes.Verdana, 18, FontStyle.Regular);
            public static Font FontePrecoItemComPromocao = new Font(EstiloFontes.Verdana, 20, FontStyle.Regular);
            public static Font FontePrecoItem = new Font(EstiloFontes.Verdana, 18, FontStyle.Regular);
        }

        /// <summary>
        /// Values used for any NumeroLinhas other than 17. Compared with DezesseteLinhas, this
        /// layout spaces rows further apart and draws descriptions and prices in larger bold
        /// ReductoSSi.
        /// </summary>
        public static class DozeLinhas
        {
            public const int NumPixelsEntreLinhas = 55;
            public const int PosicaoInicialY = 111;
            public const int PosicaoInicialCodigoY = 120;
            public const int PosicaoInicialPrecoY = 111;
            public const int PosicaoCodigoX_1L = 546;
            public const int PosicaoDescricaoX_1L = 660;
            public const int PosicaoPrecoX_1L = 1325;
            public const int PosicaoDescricaoPromoX_1L = 547;
            public const int PosicaoPrecoPromoX_1L = 1200;
            public const int PosicaoPromocaoPromoX_1L = 1333;
            public const int PosicaoDadosX_2L_C1 = 15;
            public const int PosicaoDadosX_2L_C2 = 700;
            public const int PosicaoPrecoX_2L_C1 = 650;
            public const int PosicaoPrecoX_2L_C2 = 1325;
            public static Font FonteDepartamento = new Font(EstiloFontes.Verdana, 26, FontStyle.Bold);
            public static Font FonteCodigoItem = new Font(EstiloFontes.Verdana, 18, FontStyle.Regular);
            public static Font FonteDescricaoItem = new Font(EstiloFontes.ReductoSSi, 36, FontStyle.Bold);
            public static Font FontePrecoItemComPromocao = new Font(EstiloFontes.ReductoSSi, 30, FontStyle.Bold);
            public static Font FontePrecoItem = new Font(EstiloFontes.ReductoSSi, 28, FontStyle.Bold);
        }
        #endregion
    }
}
