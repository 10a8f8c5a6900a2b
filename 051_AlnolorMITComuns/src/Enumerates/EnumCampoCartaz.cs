/*
 * Poster fields, each carrying a placeholder token and a display description, numbered 0 to 3.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates {
    public enum EnumCampoCartaz {

        [PlaceHolder("#DI#")]
        [Description("Descrição")]
        Descricao = 0,

        [PlaceHolder("#PI#")]
        [Description("Preço")]
        Preco,

        [PlaceHolder("#PP#")]
        [Description("Preço Promocional")]
        PrecoPromocional,

        [PlaceHolder("#PV#")]
        [Description("Preço Vigente")]
        PrecoVigente
    }
}
