using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Tipo de envio de configurações para as balanças
    /// </summary>
    [DefaultValue(TodasBalancas)]
    public enum TipoEnvioEnum
    {
        /// <summary>
        /// Transmitir para todas as balanças
        /// </summary>
        TodasBalancas = 1,

        /// <summary>
        /// Transmitir para a lista de departamentos
        /// </summary>
        ListaDepartamentos = 2,

        /// <summary>
        /// Transmitir para a lista de balanças
        /// </summary>
        ListaBalancas = 3,
        INDIVIDUAL,
        PorDepartamento,
        OnLine,
        Agendado,
        BalancaRetear,
        TODAS,
        Imediata,
        Agendada,
        PreAgendada,
        Imediato,
        UnidadeSelecionada,
        EnvioLocal,
        EnvioFtp,
        EnvioHttp,
        AoEncontrarBalanca,
        Alteracao,
    }
}
