using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// The default is Alterados, 1, not the zero value Completo.
    /// </summary>
    [DefaultValue(Alterados)]
    public enum TipoCargaRemotaEnum : int
    { 
        Completo = 0,
        Alterados = 1,
        /// <summary>
        /// NaoEnviar, 2, means no load is sent.
        /// </summary>
        NaoEnviar = 2
    }
}
