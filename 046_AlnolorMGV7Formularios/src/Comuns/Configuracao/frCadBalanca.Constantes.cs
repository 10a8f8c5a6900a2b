/*
 * Declares the integer identifiers that the frCadBalanca form uses, grouped in a nested struct.
 */
using System.Windows.Forms;
using Alnolor.MGV7.Formularios.Base;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadBalanca : frManutencao
    {
        #region [ CONSTANTES ]

        /// <summary>
        /// The new modifier hides any inherited member named CONSTANTES, so unqualified uses inside
        /// this form resolve to these values.
        /// </summary>
        public new struct CONSTANTES
        {
            public const int TAG_TELA_DEPTOS_BAL = 115046;
            public const int TAG_DESCRICAO_LABEL = 115047;
            public const int ERRO_RELACIONE_DEPTOS = 115048;
            public const int TAG_MSG_ASSOCIACAO_TIPO_BALANCA = 116829;
        }
        #endregion
    }
}
