/*
 * Attaches a boolean to enum members and reads it back by reflection, treating members without the
 * attribute as false.
 */
using System;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class DataMatrixAttribute : Attribute
    {
        /// <summary>
        /// Backing store for the _dataMatrix property, which the constructor and the lookup both go
        /// through.
        /// </summary>
        private bool _valorDataMatrix;

        public DataMatrixAttribute(bool dataMatrix)
        {
            _dataMatrix = dataMatrix;
        }

        public bool _dataMatrix
        {
            get { return _valorDataMatrix; }
            set { _valorDataMatrix = value; }
        }

        public static bool RecuperaAtributo(System.Enum valor)
        {
            // The empty placeholder matters only for a missing field. In that case the length
            // is 0 and false is returned.
            DataMatrixAttribute[] atributo = new DataMatrixAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (DataMatrixAttribute[])field.GetCustomAttributes(typeof(DataMatrixAttribute), false);
            }

            if (atributo.Length == 0)
            {
                return false;
            }

            // A member marked with false and a member not marked at all both return false, so
            // callers cannot tell them apart.
            return atributo[0]._dataMatrix;
        }
    }
}
