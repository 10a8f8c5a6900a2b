using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using cloud.zalvivik.comuns.TO;
using IzixAgentMGV7.Izix;
using Newtonsoft.Json;
using Xunit;

namespace Tests
{
    [Collection("047")]
    public class IzixControllerTests
    {
        /// <summary>
        /// The central database on the SQL stand-in, in central mode, and the Izix of a licensed installation: the credentials the
        /// portal hands it (the model answered from 127.0.0.1), the given labels and this user's conversation with label 5.
        /// Returns the conversation; <see cref="Restaura"/> puts the central connection back.
        /// </summary>
        internal static string IzixLicenciado(ServidorSqlSubstituto sql, ServidorLocal openAI, System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, string>> rotulos, out string central, out string matrizAnterior)
        {
            SchemaTests.CriaPeloScript(sql.StringConexao("master"), "MGV6_Central.SQL", "MGV7_GLOBAL");
            central = sql.StringConexao("MGV7_GLOBAL");
            matrizAnterior = ControleConexoesBancos.Objeto.StringConexaoMatriz;
            ControleConexoesBancos.Objeto.StringConexaoMatriz = central;
            InformacoesMGV.ModoCentral = true;
            InformacoesMGV.LojaCentral = new LojaTO { StringConexaoSenhaDesmascarada = central };
            // Os dados que o instalador grava (idioma da instalação), lidos pelo licenciamento.
            if (Alnolor.MGV7.Comuns.MGVInstallationData.RecuperaDados() == null)
                ProgramDataHelper.SalvaArquivoJson("dadosInstalacao.json", new { Linguagem = "Portuguese (Brazil)" });

            // Começa depois da licença: as credenciais que o portal entrega à instalação licenciada.
            var izix = IzixController.Instancia;
            var openAISettings = OpenAILocal.Settings(openAI);
            var credenciais = new IzixCredentialsTO
            {
                OpenAISettings = new OpenAISettingsTO { Endpoint = openAISettings.Endpoint, Key = openAISettings.Key, APIVersion = openAISettings.APIVersion, CompletionsDeployment = openAISettings.CompletionsDeployment, EmbeddingsDeployment = openAISettings.EmbeddingsDeployment, PromptOptimization = new OpenAIPromptOptimizationSettingsTO() },
                CognitiveSearchSettingsTO = new CognitiveSearchSettingsTO { Endpoint = "https://127.0.0.1/", IndexName = "izix", Key = "chave" }
            };
            typeof(IzixController).GetMethod("ProcessarCredenciaisIzix", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(izix, new object[] { JsonConvert.SerializeObject(credenciais) });
            typeof(IzixController).GetProperty(nameof(IzixController.RotulosDisponiveis)).SetValue(izix, rotulos);
            typeof(IzixController).GetField("_promptProduto", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(izix, "Você é a Izix, assistente do MGV7.");

            // A conversa que a instalação licenciada abriu para este usuário (o dispositivo vem da licença), com o rótulo 5.
            string usuario = (string)typeof(IzixController).GetMethod("GetIdentificadorUsuario", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(izix, null);
            string conversa = Guid.NewGuid().ToString();
            using (var conexao = new SqlConnection(central))
            using (var comando = new SqlCommand("INSERT INTO tbSessaoIzixConversa (SIC_GUID_CONVERSA, SIC_IDENT_USUARIO, SIC_DATA_CRIACAO, SIC_DATA_ULTIMA_INTERACAO, SIC_DEVICEID, SIC_SHAREDKEY, SIC_TOTAL_INPUT_TOKENS, SIC_TOTAL_OUTPUT_TOKENS, SIC_ENVIADOFENLELOR, SIC_CONVERSA_ATIVA) VALUES (@guid, @usuario, @agora, @agora, 'dev', 'chave', '0', '0', '0', 1); " +
                "INSERT INTO tbSessaoIzixConversaRotulos (SIC_GUID_CONVERSA, SIR_COD_ROTULO) VALUES (@guid, 5)", conexao))
            {
                comando.Parameters.AddWithValue("@guid", conversa);
                comando.Parameters.AddWithValue("@usuario", usuario);
                comando.Parameters.AddWithValue("@agora", DateTime.UtcNow);
                conexao.Open();
                comando.ExecuteNonQuery();
            }
            return conversa;
        }

        internal static void Restaura(string matrizAnterior)
        {
            ControleConexoesBancos.Objeto.StringConexaoMatriz = matrizAnterior;
            InformacoesMGV.ModoCentral = false;
            InformacoesMGV.LojaCentral = null;
        }

        [Fact]
        public async Task PerguntaDoUsuarioVoltaComARespostaDoModeloEmHtml()
        {
            using (var sql = new ServidorSqlSubstituto())
            using (var openAI = OpenAILocal.Inicia(corpo => "O item **Picanha** custa:\n\n| Loja | Preço |\n|---|---|\n| 1 | 59,90 |"))
            {
                string conversa = IzixLicenciado(sql, openAI, new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<long, string>>(), out string central, out string matrizAnterior);
                var izix = IzixController.Instancia;

                (string, string, bool, System.Collections.Generic.Dictionary<int, string>)? resposta;
                try
                {
                    await izix.RecarregarConversas("5");
                    resposta = await izix.SubmitPrompt("Quanto custa a picanha?");
                }
                finally
                {
                    Restaura(matrizAnterior);
                }

                Assert.Equal(conversa, izix.SessaoConversaAtual);
                Assert.Contains("<strong>Picanha</strong>", resposta.Value.Item2);
                Assert.Contains("<div class=\"table-wrapper\"><table>", resposta.Value.Item2);
                // A resposta fica guardada na conversa.
                using (var conexao = new SqlConnection(central))
                using (var comando = new SqlCommand("SELECT COUNT(*) FROM tbSessaoIzixMensagens WHERE SIC_GUID_CONVERSA = @guid", conexao))
                {
                    comando.Parameters.AddWithValue("@guid", conversa);
                    conexao.Open();
                    Assert.Equal(1, Convert.ToInt32(comando.ExecuteScalar()));
                }
            }
        }
    }
}
