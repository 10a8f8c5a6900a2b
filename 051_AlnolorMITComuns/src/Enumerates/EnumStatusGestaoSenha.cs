/*
 * Three levels: Abaixo is 0, Aceitavel is 1, Alto is 2; Description holds the display text.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum EnumStatusGestaoSenha {
        
        [Description("Abaixo")]
        Abaixo = 0,
        
        [Description("Aceitável")]
        Aceitavel = 1,
        
        [Description("Alto")]
        Alto = 2
    }
}
