using System;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Atributo para controlar atualizacao automatica firmware na política de segurança.
    /// </summary>
    [AttributeUsage(System.AttributeTargets.Field)]
    public class AtualizacaoAutomaticaFirmwareAttribute : Attribute
    {
        /// <summary>
        /// Only the presence of this marker counts; it carries no data.
        /// </summary>
        public AtualizacaoAutomaticaFirmwareAttribute()
            : base()
        { }

        /// <summary>
        /// Recupera o valor do atributo.
        /// </summary>
        public static bool RecuperaAttribute(Enum valor)
        {
            if (((AtualizacaoAutomaticaFirmwareAttribute[])valor.GetType().GetField(valor.ToString()).GetCustomAttributes(typeof(AtualizacaoAutomaticaFirmwareAttribute), false)).Length > 0)
            {
                return true;
            }

            return false;
        }
    }
}
