using System;
using priralix.iot.cloud.prix.core.Enums;

namespace priralix.iot.cloud.prix.core.Attributes
{
    /// <summary>
    /// Categoria de dispositivo de um produto (EnumProdutoTALNEVAN).
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TipoDispositivoAttribute : Attribute
    {
        public TipoDispositivoAttribute(EnumTipoDispositivo tipo)
        {
            Tipo = tipo;
        }

        public EnumTipoDispositivo Tipo { get; }
    }
}
