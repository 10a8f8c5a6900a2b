using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Threading.Tasks;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio;
using Alnolor.MGV7.Negocio.Persistencia;
using TelroMex.MEF.Plugins;
using VelsaTec.Enum;
using VelsaTec.Model;
using Xunit;

namespace Tests
{
    [Collection("047")]
    public class ItemPluginTests : IClassFixture<SchemaTests.Bancos>
    {
        private readonly SchemaTests.Bancos bancos;

        public ItemPluginTests(SchemaTests.Bancos bancos) { this.bancos = bancos; }

        [Fact]
        public async Task SemOContainerDeNegocioDoMGVOPluginNaoExecuta()
        {
            // O host monta os argumentos do agente sem o container de negócio: o plug-in acusa incompatibilidade e não pesquisa nada.
            var argumentos = new MGV7AgentFactoryArguments(EnumTipoAgentMGV7.Default, "instruções", "descrição");
            var plugin = (ItemPlugin)new ItemPlugin().GetPluginObject(argumentos);

            await Assert.ThrowsAsync<IzixIncompatibilidadeMEF>(() => plugin.PesquisarDescricaoItem(1, "picanha"));
        }

        /// <summary>
        /// Store 1 in the store list, item 555 in its database, and the logged-in user 1 with a profile that
        /// reaches store 1 and the item register; the agent's arguments carry the business container.
        /// </summary>
        private ItemPlugin PluginDoUsuarioComAcessoALoja()
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(1, bancos.Loja);
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = "1", StringConexaoSenhaDesmascarada = bancos.Loja };
            // the log goes to the logged-in store's database (LoggerApp sets it so before each entry)
            Alnolor.Componentes.Logger.Logger.StringConexao = bancos.Loja;
            LojaNegocio.Salva(new List<LojaTO> { new LojaTO { Codigo = "1", Nome = "Loja 1", StringConexaoSenhaDesmascarada = bancos.Loja } }, DateTime.Now, true, false);
            if (new DepartamentoNegocio(1).SelecionaPorCodigo(3)?.Descricao != "Acougue")
            {
                var departamento = new DepartamentoNegocio(1);
                departamento.AtualizaDados(new DepartamentoTO { Codigo = "3", Descricao = "Acougue", Data = DateTime.Now });
                departamento.NovoRegistro = true;
                departamento.Salva();
            }
            if (new ItemNegocio(1).SelecionaPorCodigo(555).Codigo != "555")
            {
                // the item comes in as the store's systems send it, an ITENSMGV line (111 columns)
                string pasta = System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "plg020_" + Guid.NewGuid().ToString("N"), "ITENS")).FullName;
                string arquivo = pasta.Substring(0, pasta.Length - 6) + "\\ITENS/ITENSMGV.TXT";
                System.IO.File.WriteAllText(arquivo, "03" + "0" + "000555" + "005990" + "010" + "PICANHA".PadRight(25) + "".PadRight(25)
                    + "000000" + "000" + "0000" + "1" + "1" + "0000" + "000000000000" + "00000000000" + "0" + "\r\n");
                var estado = new EstadoImportacaoNegocio(1);
                estado.MarcaInicioImportacao(1);
                new Alnolor.MGV7.Negocio.Importacao.ImportarArquivo { NumeroUnidadeNegocio = 1 }.RealizaImportacao(EntidadeImportacaoEnum.ItemMGV, arquivo, 0, estado, false);
            }
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM tbPerfilUsuario WHERE PRF_CODIGO = 77) INSERT INTO tbPerfilUsuario (PRF_CODIGO, PRF_DESCRICAO) VALUES (77, 'Gerente');" +
                    "IF NOT EXISTS (SELECT 1 FROM tbPerfisDoUsuario WHERE USR_SEQUENCIAL = 1) INSERT INTO tbPerfisDoUsuario (USR_SEQUENCIAL, PRF_SEQUENCIAL) SELECT 1, PRF_SEQUENCIAL FROM tbPerfilUsuario WHERE PRF_CODIGO = 77;" +
                    "IF NOT EXISTS (SELECT 1 FROM tbAcessosLojaPerfil WHERE LOJ_CODIGO = 1) INSERT INTO tbAcessosLojaPerfil (PRF_SEQUENCIAL, LOJ_CODIGO) SELECT PRF_SEQUENCIAL, 1 FROM tbPerfisDoUsuario WHERE USR_SEQUENCIAL = 1", conexao).ExecuteNonQuery();
            }
            InformacoesMGV.CodigoUsuarioCorrente = 1;
            InformacoesMGV.FuncionalidadesSistemaHabilitadas = new List<TipoAcessoEnum> { TipoAcessoEnum.CadastroItem };
            var argumentos = new MGV7AgentFactoryArguments(EnumTipoAgentMGV7.Default, "instruções", "descrição") { ContainerNegocio = new ContainerNegocio() };
            return (ItemPlugin)new ItemPlugin().GetPluginObject(argumentos);
        }

        [Fact]
        public async Task AlteraOPrecoDoItemQuandoOUsuarioAprova()
        {
            var plugin = PluginDoUsuarioComAcessoALoja();
            plugin.OnRequisitarAutorizacao += (string nomePlugin, string metodo, object argumentos, ref bool autorizado) => autorizado = metodo == nameof(ItemPlugin.AlterarPrecoItem);

            Assert.True(await plugin.AlterarPrecoItem(1, 555, 61.50m));

            Assert.Equal(61.50m, new ItemNegocio(1).SelecionaPorCodigo(555).Preco);
        }

        [Fact]
        public async Task SemAprovacaoDoUsuarioORecusa()
        {
            var plugin = PluginDoUsuarioComAcessoALoja();

            await Assert.ThrowsAsync<IzixAcessoNegado>(() => plugin.AlterarPrecoItem(1, 555, 1m));
        }

        [Fact]
        public async Task OTotalDeUmPeriodoContaOPrimeiroDiaInteiro()
        {
            // the agent passes the period's first day with the time of the question; that morning's accumulated sale counts
            PluginDoUsuarioComAcessoALoja();
            InformacoesMGV.FuncionalidadesSistemaHabilitadas = new List<TipoAcessoEnum> { TipoAcessoEnum.Manuntecao };
            using (var conexao = new SqlConnection(bancos.Loja))
            {
                conexao.Open();
                new SqlCommand("IF NOT EXISTS (SELECT 1 FROM tbAcumulados WHERE ITN_CODIGO = 555) INSERT INTO tbAcumulados (ITN_CODIGO, ACM_PRECO, ACM_DATA) VALUES (555, 12.5, '2024-03-01 08:00')", conexao).ExecuteNonQuery();
            }
            var argumentos = new MGV7AgentFactoryArguments(EnumTipoAgentMGV7.Default, "instruções", "descrição") { ContainerNegocio = new ContainerNegocio() };
            var plugin = (TransacoesPlugin)new TransacoesPlugin().GetPluginObject(argumentos);

            Assert.Equal(12.5m, await plugin.GetPrecoTotalTransacoes(1, new DateTime(2024, 3, 1, 14, 0, 0), new DateTime(2024, 3, 2)));
        }
    }
}
