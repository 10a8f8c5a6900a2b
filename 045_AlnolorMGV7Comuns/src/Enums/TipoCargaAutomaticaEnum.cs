using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Completo, 0, is both the default and the zero value.
    /// </summary>
    [DefaultValue(Completo)]
    public enum TipoCargaAutomaticaEnum
    {
        /// <summary>
        /// The descriptions end in XX. The translation tag supplies the shown text.
        /// </summary>
        [TraducaoTag(1157)]
        [Description("Carga CompletoXX")]
        Completo = 0,
        [TraducaoTag(1158)]
        [Description("Carga de AlteradosXX")]
        Alterados = 1,
        [TraducaoTag(1159)]
        [Description("Escolha ManualXX")]
        Manual = 2,
        NaoEnviar,
        Completa,
        EscolhaManual,
        Desabilitada,
        Dinamica,
        NaoUsarTransp,
        CargaMultipla,
        PorTabela,
        CA_MANUAL,
        cargaManualAutomatica,
        cargaAutomatica,
        Diferencial,
        ITEM,
        CA_COMPLETA,
        CA_ALTERADA,
        DataHora,
        DifCarga,
    }
}
