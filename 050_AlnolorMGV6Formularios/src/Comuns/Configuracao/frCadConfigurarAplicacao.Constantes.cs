/*
 * Declares, as nested members of this partial form class, an enum with two values and a struct
 * that holds named integer constants.
 */
using System.Windows.Forms;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Formularios.Controles;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Formularios.Base;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Formularios.Controles.Enums;

namespace Alnolor.MGV6.Formularios.Comuns.Configuracao
{
    public partial class frCadConfigurarAplicacao : frManutencaoEspecifico
    {
        /// <summary>
        /// Default and Validade carry explicit values 0 and 1, so casting the int 0 or 1 to
        /// AbasEnum gives these members.
        /// </summary>
        public enum AbasEnum
        {
            Default = 0,
            Validade = 1
        }

        #region Constantes

        /// <summary>
        /// All members are public const, so they are compile-time values read as CONSTANTES.NAME
        /// with no instance needed.
        /// </summary>
        public struct CONSTANTES
        {
            public const int MSG_APAGAR_OPERADORES = 1539;
            public const int TAG_APP = 1540;
            public const int TAG_POR_PESO = 1541;
            public const int TAG_POR_UNIDADE = 1542;
            public const int TAG_TOOLTIP_CAMP_IGNORAR = 117160;
        }
        #endregion
    }
}
