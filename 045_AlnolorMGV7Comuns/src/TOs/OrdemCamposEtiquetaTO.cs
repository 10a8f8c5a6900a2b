/*
 * Represents one label field by its data type and exposes the translated name of that type.
 */
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.Properties;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class OrdemCamposEtiquetaTO
    {
        #region Construtor
        public OrdemCamposEtiquetaTO(TipoDadoEnum tipodado)
        {
            TipoDado = tipodado;
        }
        #endregion

        #region Propriedades
        public TipoDadoEnum TipoDado { get; set; }

        public string TipoDadoTraduzido
        {
            // The translation tag number comes from an attribute on the enum value, and the enum
            // member's name is passed as the second argument to the cached translation.
            get { return TraducaoAlnolor.TraduzTagCache(((int)LeitorAtributo.RecuperaTraducaoTagAttribute(TipoDado)), TipoDado.ToString()); }
        }
        #endregion

    }
}
