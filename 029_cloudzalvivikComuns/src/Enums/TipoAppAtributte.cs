using System;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// classe pra indicar o tipo de app associado a um enum
    /// </summary>
    public class TipoAppAtributte : Attribute
    {
        #region "Atributos"
        /// <summary>
        ///  tipo de app do enum
        /// </summary>
        private EnumTipoApp _tipoApp;
        #endregion "Atributos"

        #region "Propriedades"
        /// <summary>
        ///  tipo de app do enum
        /// </summary>
        /// <param name="valor"></param>
        public TipoAppAtributte(EnumTipoApp valor)
        {
            // The value is fixed at construction, since ModoMGV only exposes a getter.
            this.SetTipoApp(valor);
        }

        /// <summary>
        ///  tipo de app do enum
        /// </summary>
        public EnumTipoApp ModoMGV
        {
            get
            {
                return _tipoApp;
            }
        }

        /// <summary>
        /// Private, so the app type cannot change after the attribute is built.
        /// </summary>
        private void SetTipoApp(EnumTipoApp e)
        {
            _tipoApp = e;
        }
        #endregion "Propriedades"
    }
}
