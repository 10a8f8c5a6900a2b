/*
 * TSR4000 commands, each carrying its text in a Flag attribute that EnumTSR4000TipoMensagem also
 * uses.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.Componentes.WIM.TSR4000.Enum
{
    public enum EnumTSR4000Comandos
    {
        [Flag("CWSTATE")]
        ResumoEstadoSistema,

        [Flag("CEND")]
        Fim,

        [Flag("CSTART")]
        Inicio,

        [Flag("CABORT")]
        Abortar,
       
    }
}
