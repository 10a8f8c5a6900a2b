using System.Windows.Forms;

namespace Alnolor.MGV7.Formularios.UserControlsConfiguracao
{
    public partial class ucCfgTpCodigoBarras : UserControl
    {
        #region Declarações

        /// <summary>
        /// Fixed resource identifiers used to look up the screen's translated messages and labels,
        /// so the values must match the entries they refer to.
        /// </summary>
        public struct CONSTANTES
        {
            public const int MSG_APAGAR_OPERADORES = 1539;
            public const int TAG_APP = 1540;
            public const int TAG_POR_PESO = 1541;
            public const int TAG_POR_UNIDADE = 1542;
            /// <summary>
            /// Tooltip identifiers use a separate, larger numbering range.
            /// </summary>
            public const int TAG_TOOLTIP_CAMP_IGNORAR = 117160;
            public const int TAG_TOOLTIP_CONFIG_SUGERIDA = 2002221;
        }

        #endregion
    }
}
