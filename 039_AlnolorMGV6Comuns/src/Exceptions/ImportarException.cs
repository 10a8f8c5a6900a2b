using System;

namespace Alnolor.MGV6.Comuns.Exceptions
{
    [Serializable()]
    public class ImportarException : ApplicationException
    {
        #region Membros

        /// <summary>
        /// Extra import detail, separate from the presentation code in Message.
        /// </summary>
        private string FInfoAuxiliar;

        #endregion

        #region Propriedades

        /// <summary>
        /// Guarda uma informação auxiliar da importação.
        /// </summary>
        public string InfoAuxiliar
        {
            // Publicly writable, so it can be added after construction.
            get { return FInfoAuxiliar; }
            set { FInfoAuxiliar = value; }
        }

        #endregion

        /// <summary>
        /// Construtor para a exceção <see cref="ImportarException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="infoAuxiliar">Informação auxiliar.</param>
        public ImportarException(string codigo, string infoAuxiliar)
            : base(codigo)
        {
            // Only this overload sets the info; the inner-exception one leaves it null.
            InfoAuxiliar = infoAuxiliar;
        }

        /// <summary>
        /// Construtor para a exceção <see cref="ImportarException"/>.
        /// </summary>
        /// <param name="codigo">Código para apresentação.</param>
        /// <param name="innerException">Exceção original.</param>
        public ImportarException(string codigo, System.Exception innerException)
            : base(codigo, innerException)
        {
        }
    }
}
