using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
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
        NaoEnviar = 2,
        Completa,
        Nenhum,
        Generico,
        Alnolor,
        NaoRealiza,
        NaoRealizar,
        Manual,
        Automatico,
        NaoPerfomar,
        Bloqueada,
        SoAlterados,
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
        COMPLETO,
        ALTERADO,
        Travada,
        CR_COMPLETA,
        CR_ALTERADA,
        Inibido,
        AlteradosManualAutomatica,
    }
}
