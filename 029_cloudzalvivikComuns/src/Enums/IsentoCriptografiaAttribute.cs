using System;

namespace cloud.zalvivik.comuns.Enums
{

    /// <summary>
    /// classe pra indicar que um enum não esta no padrão criptografado
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class IsentoCriptografiaAttribute : Attribute
    {
        #region "Atributos"

        /// <summary>
        /// Defaults to false until the constructor sets it.
        /// </summary>
        bool _isentoCriptografia;

        #endregion "Atributos"

        #region "Propriedades"
        /// <summary>
        ///  indica se o enum é isento de criptografia
        /// </summary>
        /// <param name="valor"></param>
        public IsentoCriptografiaAttribute(bool valor)
        {
            // Stored as given, so marking a field with false still carries the attribute but means
            // not exempt.
            this.IsentoCriptografia = valor;
        }

        /// <summary>
        ///  indica se o enum é isento de criptografia
        /// </summary>
        public bool IsentoCriptografia
        {
            get
            {
                return _isentoCriptografia;
            }

            set
            {
                _isentoCriptografia = value;
            }
        }
        #endregion "Propriedades"
    }
}
