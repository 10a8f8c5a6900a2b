/*
 * Declares enums for import, order and synchronization kinds; DefaultValue on each enum names its
 * default member, and some members carry TraducaoTag ids.
 */
using System.ComponentModel;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns
{
    [DefaultValue(TipoDeImportacaoEnum.MGV7)]
    public enum TipoDeImportacaoEnum
    {
        [TraducaoTag(119148)]
        MGV7 = 1,

        [TraducaoTag(119149)]
        SincronizacaoGlobal = 2,

        [TraducaoTag(119150)]
        ReplicacaoDeLojaPrincipal = 3,

        /// <summary>
        /// Reuses TraducaoTag 119150 from ReplicacaoDeLojaPrincipal.
        /// </summary>
        [TraducaoTag(119150)]
        EnvioTransacoesLojaGlobal = 4,
        /// <summary>
        /// Members without a value continue from the previous one: WebService is 5, INSERIR is 6,
        /// and so on up to PADRAO at 10.
        /// </summary>
        WebService,
        INSERIR,
        Global,
        ExportacaoHierarquica,
        Auto,
        PADRAO,
    }

    [DefaultValue(TipoDePedidoEnum.Manual)]
    public enum TipoDePedidoEnum
    {
        [TraducaoTag(119153)]
        Manual = 1,

        [TraducaoTag(119152)]
        Automatica = 2,

        ViaInternet = 3
    }

    [DefaultValue(TipoDeSincronizacaoEnum.LojaPrincipal)]
    public enum TipoDeSincronizacaoEnum
    {
        /// <summary>
        /// Configuração em rede
        /// </summary>
        [TraducaoTag(119154)]
        LojaPrincipal = 1,

        /// <summary>
        /// Sincronização global
        /// </summary>
        [TraducaoTag(119155)]
        SincronizacaoGlobal = 2,
        /// <summary>
        /// ContingenciaEmRede is 3, and the members after it count up to Contingencia at 10.
        /// </summary>
        ContingenciaEmRede,
        LojasNaConfiguracaoLojasPrincipais,
        Sincronizacao,
        Replicacao,
        REQUISICAO,
        REPLICACAO,
        Global,
        Contingencia,
    }
}
