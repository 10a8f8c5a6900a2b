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
        Todos,
        INDIVIDUAL,
        BalancasSelecionadas,
        DEPARTAMENTOS,
        Lista,
        PorRedesDepartamentos,
        PorDepartamento,
        TODAS_BALANCAS,
        BALANCAS,
        DepVenda,
        ListaBalanca,
        Individual,
        Departamentos,
        OnLine,
        Agendado,
        BalancaRetear,
        TODAS_AS_BALANCAS,
        LISTA_DEPARTAMENTOS,
        LISTA_BALANCAS,
        TODAS,
        Imediata,
        Agendada,
        PreAgendada,
        Imediato,
        UnidadeSelecionada,
        Departamento,
        BalancasPorDepartamento,
        POR_DEPARTAMENTO,
        Balanca,
        SELECIONADAS,
        EnvioLocal,
        EnvioFtp,
        EnvioHttp,
        AoEncontrarBalanca,
        Alteracao,
        Todas,
        Selecionadas,
        Balancas,
    }
}
