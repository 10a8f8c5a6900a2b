using System.ComponentModel;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV6.Comuns
{
    [DefaultValue(TipoDeImportacaoEnum.MGV6)]
    public enum TipoDeImportacaoEnum
    {
        [TraducaoTag(119148)] //MGV6
        MGV6 = 1,

        [TraducaoTag(119149)] //Sincronização Global
        SincronizacaoGlobal = 2,

        [TraducaoTag(119150)] //Replicação de Loja Principal
        ReplicacaoDeLojaPrincipal = 3,

        [TraducaoTag(119150)] //Envio de Transações para Loja Global
        EnvioTransacoesLojaGlobal = 4,

        DadosGerenciadorWeb
    }
}
