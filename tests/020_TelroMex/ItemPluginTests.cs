using System.Threading.Tasks;
using Alnolor.MGV7.Comuns.Exceptions;
using TelroMex.MEF.Plugins;
using VelsaTec.Enum;
using VelsaTec.Model;
using Xunit;

namespace Tests
{
    public class ItemPluginTests
    {
        [Fact]
        public async Task SemOContainerDeNegocioDoMGVOPluginNaoExecuta()
        {
            // O host monta os argumentos do agente sem o container de negócio: o plug-in acusa incompatibilidade e não pesquisa nada.
            var argumentos = new MGV7AgentFactoryArguments(EnumTipoAgentMGV7.Default, "instruções", "descrição");
            var plugin = (ItemPlugin)new ItemPlugin().GetPluginObject(argumentos);

            await Assert.ThrowsAsync<IzixIncompatibilidadeMEF>(() => plugin.PesquisarDescricaoItem(1, "picanha"));
        }
    }
}
