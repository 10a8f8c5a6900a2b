/*
 * Automatic load choices 0 to 2 carry a TraducaoTag and a Description, unattributed choices follow
 * from 3, and aliases at the end reuse those values.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Completo)]
    public enum TipoCargaAutomaticaEnum
    {
        [TraducaoTag(1157)]
        [Description("Carga CompletoXX")]
        Completo = 0,
        [TraducaoTag(1158)]
        [Description("Carga de AlteradosXX")]
        Alterados = 1,
        [TraducaoTag(1159)]
        [Description("Escolha ManualXX")]
        Manual = 2,
        /// <summary>
        /// NaoEnviar is 3 and the count runs to DifCarga at 8.
        /// </summary>
        NaoEnviar,
        PorTabela,
        cargaAutomatica,
        ITEM,
        DataHora,
        DifCarga,
        // The choices of Configuração's "Carga automática" tab under the names their readers use.
        Completa = Completo,
        CA_COMPLETA = Completo,
        Dinamica = Alterados,
        Diferencial = Alterados,
        CA_ALTERADA = Alterados,
        EscolhaManual = Manual,
        CargaMultipla = Manual,
        CA_MANUAL = Manual,
        cargaManualAutomatica = Manual,
        /// <summary>
        /// Desabilitada and NaoUsarTransp equal NaoEnviar (3), so ToString on that value can return
        /// any of the three names, while Enum.Parse on any alias yields the shared value.
        /// </summary>
        Desabilitada = NaoEnviar,
        NaoUsarTransp = NaoEnviar,
    }
}
