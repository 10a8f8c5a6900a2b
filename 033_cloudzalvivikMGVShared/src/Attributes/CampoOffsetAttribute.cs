using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Reflection;


namespace cloud.zalvivik.MGV.Shared.Attributes
{
    public class CampoOffsetAttribute : Attribute
    {
        private EnumCamposFlexibilizacaoGeral _campoOffset;

        public CampoOffsetAttribute(EnumCamposFlexibilizacaoGeral campoOffset)
        {
            CampoOffset = campoOffset;
        }

        public EnumCamposFlexibilizacaoGeral CampoOffset
        {
            get { return _campoOffset; }
            set { _campoOffset = value; }
        }

        /// <summary>
        /// Returns the marked offset field, or null when the member is unmarked or has no field.
        /// </summary>
        public static EnumCamposFlexibilizacaoGeral? RecuperaAtributo(System.Enum valor)
        {
            // Starts as an empty array so that a missing field fails the length check below and
            // returns null.
            var atributo = new CampoOffsetAttribute[0];
            var field = valor.GetType().GetField(valor.ToString());
            if (field != null)
            {
                atributo = (CampoOffsetAttribute[])field.GetCustomAttributes(typeof(CampoOffsetAttribute), false);
            }

            // Without this check, an unmarked member or a value with no field would index an
            // empty array and throw.
            if (atributo.Length != 0)
            {
                return atributo[0].CampoOffset;
            }

            return null;
        }
    }
}
