using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Formularios.Comuns.WizardMigracaoMGV6;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The MGV6 to MGV7 migration (046 Migracao) run whole: the MGV6 classes of 040 read an origin
    /// store made on the SQL Server stand-in and the MGV7 classes write each family into the
    /// destination store. Both stores are made by the store script the tree holds (047
    /// Scripts/MGV7.SQL); the tree has no separate MGV6 store schema.
    /// </summary>
    [Collection("047")]
    public class MigracaoMGV6Tests : IClassFixture<SchemaTests.Bancos>
    {
        private const int LojaDestino = 48;
        private readonly string origem;
        private readonly string destino;

        private class Progresso<T> : IProgress<T>
        {
            public void Report(T valor) { }
        }

        public MigracaoMGV6Tests(SchemaTests.Bancos bancos)
        {
            SchemaTests.CriaPeloScript(bancos.Servidor.StringConexao("master"), "MGV7.SQL", "MGV7_0047");
            SchemaTests.CriaPeloScript(bancos.Servidor.StringConexao("master"), "MGV7.SQL", "MGV7_0048");
            origem = bancos.Servidor.StringConexao("MGV7_0047");
            destino = bancos.Servidor.StringConexao("MGV7_0048");
            ControleConexoesBancos.Objeto.StringConexaoMatriz = bancos.Central;
            ControleConexoesBancos.Objeto.AdicionaConexaoUN(LojaDestino, destino);
            // the wizard runs in the program with a store logged in
            InformacoesMGV.LojaLogada = new LojaTO { Codigo = LojaDestino.ToString(), StringConexaoSenhaDesmascarada = destino };
            InformacoesMGV.CodigoLojaLogada = LojaDestino;
            Migracao.OnLojaAtualChange = new Progresso<string>();
            Migracao.OnProcessoChange = new Progresso<string>();
            Migracao.OnProgressoChange = new Progresso<Tuple<int, bool>>();
        }

        private static DataTable Consulta(string conexao, string sql, params SqlParameter[] parametros)
        {
            using (var adaptador = new SqlDataAdapter(sql, conexao))
            {
                adaptador.SelectCommand.Parameters.AddRange(parametros);
                var tabela = new DataTable();
                adaptador.Fill(tabela);
                return tabela;
            }
        }

        private static string[] Linhas(string conexao, string sql)
        {
            return Consulta(conexao, sql).Rows.Cast<DataRow>()
                .Select(r => string.Join(":", r.ItemArray.Select(c => c.ToString()))).ToArray();
        }

        private static string LogErros()
        {
            string arquivo = Path.Combine(Funcoes.GetLogPath(), "logErroWizard.txt");
            return File.Exists(arquivo) ? File.ReadAllText(arquivo) : "";
        }

        private static byte[] Bitmap()
        {
            using (var imagem = new System.Drawing.Bitmap(4, 4))
            using (var memoria = new MemoryStream())
            {
                imagem.Save(memoria, System.Drawing.Imaging.ImageFormat.Bmp);
                return memoria.ToArray();
            }
        }

        [Fact]
        public void FamiliasDaLojaMGV6SaoGravadasNaLojaMGV7()
        {
            Consulta(origem,
                "INSERT INTO tbTextoGenerico (GEN_CODIGO, GEN_OBSERVACAO, GEN_DADOS, GEN_DATA) VALUES (11, 'Validade', 'Consumir em 3 dias', GETDATE()); " +
                "INSERT INTO tbMensagem (MSG_CODIGO, MSG_OBSERVACAO, MSG_DATA) VALUES (12, 'Oferta', GETDATE()); " +
                "INSERT INTO tbLinhasMensagem (LMS_DESCRICAO, LMS_NUM_LINHA, LMS_ATIVADO, MSG_CODIGO) VALUES ('Leve 3 pague 2', 1, 1, 12); " +
                "INSERT INTO tbTeclado (TCL_CODIGO, TCL_OBSERVACAO, TCL_DATA_HORA) VALUES (13, 'Frios', GETDATE()); " +
                "INSERT INTO tbTeclasTeclado (TCL_CODIGO, TTC_LAYER_TECLADO, TTC_TECLA, ITN_CODIGO, TTC_TEXTO1) VALUES (13, 1, 1, 20, 'Queijo'); " +
                "INSERT INTO tbTeclasTeclado (TCL_CODIGO, TTC_LAYER_TECLADO, TTC_TECLA, ITN_CODIGO, TTC_TEXTO1) VALUES (13, 1, 2, 21, 'Presunto'); " +
                "INSERT INTO tbOperador (OPE_CODIGO, OPE_OPERADOR, OPE_NOME, OPE_SENHA) VALUES (14, 'op14', 'Maria', @senha); " +
                "INSERT INTO tbParametrosBalanca (PBL_CODIGO, PBL_DESCRICAO) VALUES (15, 'Padrao'); " +
                "INSERT INTO tbImagem (IMG_CODIGO, IMG_NOME, IMG_OBSERVACAO, IMG_POSICIONAMENTO, IMG_DATA, IMG_ARQUIVO) VALUES (300, 'logo.bmp', 'Logo', 0, GETDATE(), @bitmap); " +
                "INSERT INTO tbImagem (IMG_CODIGO, IMG_NOME, IMG_OBSERVACAO, IMG_POSICIONAMENTO, IMG_DATA, IMG_ARQUIVO) VALUES (301, 'quebrada.bmp', 'Sem imagem', 0, GETDATE(), @bytes)",
                new SqlParameter("@senha", CriptografiaMGV6.Criptografa("1234")),
                new SqlParameter("@bitmap", Bitmap()),
                new SqlParameter("@bytes", new byte[] { 1, 2, 3 }));
            Consulta(origem, "UPDATE tbConfiguracao SET CFG_NOME_CLIENTE = 'Mercado Central', CFG_DIGITOS_CODIGO_EAN_13 = 4");
            // the configuration's register options: the item and its subordinate data are kept by hand, none comes by text file
            foreach (TipoDadoEnum tipo in new[] { TipoDadoEnum.Item, TipoDadoEnum.Fornecedor, TipoDadoEnum.Risco, TipoDadoEnum.Associacao18,
                TipoDadoEnum.Associacao, TipoDadoEnum.RedutorAnvisa, TipoDadoEnum.PrecoPromocional, TipoDadoEnum.Convenio })
                Consulta(origem, "INSERT INTO tbCfgOpcoesCadastro (CFG_CODIGO, TPD_CODIGO, OCD_MANUAL, OCD_ARQUIVO_TEXTO) VALUES (1, @tipo, 1, 0)",
                    new SqlParameter("@tipo", (int)tipo));

            // keys come over only for the items the MGV7 store already has
            Consulta(destino, "INSERT INTO tbItens (ITN_CODIGO, ITN_DESCRITIVO) VALUES (20, 'Queijo prato'); " +
                "INSERT INTO tbPoliticaSeguranca (PSG_PERMITE_ACESSO_CADASTRO_P4_FLEX_P5) VALUES (0)");

            Migracao.RealizaMigracaoTextoGenerico = true;
            Migracao.RealizaMigracaoMensagensPublicitarias = true;
            Migracao.RealizaMigracaoTeclados = true;
            Migracao.RealizaMigracaoOperadores = true;
            Migracao.RealizaMigracaoImagens = true;
            Migracao.RealizaMigracaoParametroBalancas = true;
            Migracao.RealizaMigracaoConfiguracaoDeLoja = true;
            string antes = LogErros();
            Migracao.ProcessaColetaDados(origem, LojaDestino);
            string erros = LogErros().Substring(antes.Length);

            Assert.True(erros == "", erros);
            Assert.Equal(new[] { "11:Validade:Consumir em 3 dias" }, Linhas(destino, "SELECT GEN_CODIGO, GEN_OBSERVACAO, GEN_DADOS FROM tbTextoGenerico"));
            Assert.Equal(new[] { "12:Oferta" }, Linhas(destino, "SELECT MSG_CODIGO, MSG_OBSERVACAO FROM tbMensagem"));
            Assert.Equal(new[] { "12:1:Leve 3 pague 2" }, Linhas(destino, "SELECT MSG_CODIGO, LMS_NUM_LINHA, LMS_DESCRICAO FROM tbLinhasMensagem"));
            Assert.Equal(new[] { "13:Frios" }, Linhas(destino, "SELECT TCL_CODIGO, TCL_OBSERVACAO FROM tbTeclado"));
            Assert.Equal(new[] { "13:1:20:Queijo" }, Linhas(destino, "SELECT TCL_CODIGO, TTC_TECLA, ITN_CODIGO, TTC_TEXTO1 FROM tbTeclasTeclado"));
            Assert.Equal(new[] { "14:op14:Maria" }, Linhas(destino, "SELECT OPE_CODIGO, OPE_OPERADOR, OPE_NOME FROM tbOperador"));
            Assert.Equal(new[] { "1:Mercado Central" }, Linhas(destino, "SELECT CFG_CODIGO, CFG_NOME_CLIENTE FROM tbConfiguracao"));
            Assert.Equal(new[] { "15:Padrao" }, Linhas(destino, "SELECT PBL_CODIGO, PBL_DESCRICAO FROM tbParametrosBalanca"));
            // only bytes that make a bitmap are written
            Assert.Equal(new[] { "300:logo.bmp" }, Linhas(destino, "SELECT IMG_CODIGO, IMG_NOME FROM tbImagem WHERE IMG_CODIGO >= 300"));
        }

        [Fact]
        public void LayersDoTecladoMGV6SaoGravadosNaLojaMGV7()
        {
            Consulta(origem,
                "INSERT INTO tbTeclado (TCL_CODIGO, TCL_OBSERVACAO, TCL_DATA_HORA) VALUES (23, 'Padaria', GETDATE()); " +
                "INSERT INTO tbInfLayerTeclado (TCL_CODIGO, TTC_LAYER_TECLADO, LTC_DESCRICAO, LTC_MAIS_VENDIDOS, LTC_QTDE_TECLAS) VALUES (23, 2, 'Paes', 'False', 60)");

            Migracao.RealizaMigracaoTeclados = true;
            Migracao.ProcessaColetaDados(origem, LojaDestino);

            Assert.Equal(new[] { "23:2:Paes:60" }, Linhas(destino, "SELECT TCL_CODIGO, TTC_LAYER_TECLADO, LTC_DESCRICAO, LTC_QTDE_TECLAS FROM tbInfLayerTeclado WHERE TCL_CODIGO = 23"));
        }
    }
}
