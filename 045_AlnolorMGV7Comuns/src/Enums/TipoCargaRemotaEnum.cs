/*
 * Remote load settings, with Completo, Alterados and NaoEnviar fixed at 0 to 2 and many
 * unattributed members after them; DefaultValue names Alterados (1), but
 * default(TipoCargaRemotaEnum) is Completo.
 */
using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    [DefaultValue(Alterados)]
    public enum TipoCargaRemotaEnum : int
    { 
        Completo = 0,
        Alterados = 1,
        NaoEnviar = 2,
        /// <summary>
        /// Generico is 3 and the count runs to AlteradosManualAutomatica at 28.
        /// </summary>
        Generico,
        Alnolor,
        NaoRealiza,
        Manual,
        Automatico,
        MGV7,
        Balanca,
        MExpress,
        SemBalanca,
        BALANCA_RETORNA,
        SomenteItensAlterados,
        CargaCompletaRemota,
        Checada,
        Destravada,
        CARGA_REMOTA_ZERAR_TABELAS_TCP,
        Desativada,
        Inativo,
        Ativo,
        SomenteMGV,
        /// <summary>
        /// COMPLETO (22) and ALTERADO (23) have values of their own and never equal Completo (0) or
        /// Alterados (1).
        /// </summary>
        COMPLETO,
        ALTERADO,
        Travada,
        CR_COMPLETA,
        CR_ALTERADA,
        Inibido,
        AlteradosManualAutomatica,
        // The settings' names from the other versions: a full load, changes only, none.
        Completa = Completo,
        /// <summary>
        /// Bloqueada shares 0 with Completo rather than taking a value of its own.
        /// </summary>
        Bloqueada = Completo,
        SoAlterados = Alterados,
        NaoRealizar = NaoEnviar,
        NaoPerfomar = NaoEnviar,
        /// <summary>
        /// Nenhum is 2, so it compares equal to NaoEnviar, NaoRealizar and NaoPerfomar.
        /// </summary>
        Nenhum = NaoEnviar,
    }
}
