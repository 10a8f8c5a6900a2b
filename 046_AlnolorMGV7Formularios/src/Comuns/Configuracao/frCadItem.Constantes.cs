/*
 * Adds integer constants to the partial form class frCadItem, grouped in a nested struct.
 */
using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Negocio;
using Alnolor.Componentes;
using System.Linq.Expressions;

namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public partial class frCadItem : Alnolor.MGV7.Formularios.Base.frManutencao
    {
        #region Constantes

        /// <summary>
        /// The new modifier hides any inherited CONSTANTES member, so inside frCadItem that name
        /// refers to this struct.
        /// </summary>
        public new struct CONSTANTES
        {
            public const Int32 TAG_TELA_DEPTOS_ITEM = 115147;
            public const Int32 TAG_DESCRICAO_LABEL = 115148;
            public const Int32 ERRO_RELACIONE_DEPTOS = 115149;
        }

        #endregion
    }
}
