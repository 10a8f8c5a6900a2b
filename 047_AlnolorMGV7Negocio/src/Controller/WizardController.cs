/*
 * Packs configuration tables into a Base64 zip and unpacks it again. On export, tables are read
 * from the connection chosen at construction (central or logged-in store) into one DataSet. Label
 * data and the background and logo image files are added, and everything is written with its
 * schema as DADOSCFG.XML, then zipped and encoded. On import,
 * ConverteBase64ParaWizardDeConfiguracao writes the zip to a temp folder and reads DADOSCFG.XML
 * back into a DataSet. ObtemDadosEspecificoDaLoja can then trim that set to one store's profiles
 * and users. Importa hands the set to every concrete ImportacaoWizardController subclass inside
 * one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Controller
{
    public class WizardController
    {
        /// <summary>
        /// Static, so it is shared by every instance. It serializes the write, zip and encode step
        /// of Exporta, where the zip path depends only on PastaTemp and the file name, so two
        /// exports with the same name could otherwise overwrite each other's zip.
        /// </summary>
        private static object lockExportaWizard = new object();
        private static object lockImportaWizard = new object();

        /// <summary>
        /// Holds the connection string with the password unmasked. It is fixed in the constructor
        /// and read only by ObtemTransacao.
        /// </summary>
        private string _stringDeConexao;

        #region Propriedades
        /// <summary>
        /// Exporta uses this as the root for its working folders and the zip, joining it with "\\",
        /// so it is expected without a trailing separator. Importa passes it on to each importer.
        /// </summary>
        public string PastaTemp { get; set; }

        public string PastaArqImportados { get; set; }

        /// <summary>
        /// Only the constructor assigns this, to Configuracao or Loja. As a result, the check
        /// against Comunicacao in Exporta always passes for this class.
        /// </summary>
        private TipoAppEnum TipoDeAplicacao { get; set; }

        public bool ExportaParaSincronizacao { get; set; }

        public int CodigoLoja { get; set; }
        #endregion

        #region Construtores

        /// <summary>
        /// The mode and connection are read once here, so a later change to
        /// InformacoesMGV.ModoCentral does not affect an instance that already exists.
        /// </summary>
        public WizardController()
        {
            this.ExportaParaSincronizacao = false;

            if (InformacoesMGV.ModoCentral)
            {
                _stringDeConexao = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                this.TipoDeAplicacao = TipoAppEnum.Configuracao;
            }
            else
            {
                _stringDeConexao = InformacoesMGV.LojaLogada.StringConexaoSenhaDesmascarada;
                this.TipoDeAplicacao = TipoAppEnum.Loja;
            }
        }

        #endregion

        /// <summary>
        /// All discovered importers run in one shared transaction in type-discovery order. A
        /// failure in any of them rolls back every import, and the error is logged and rethrown
        /// to the caller. Null or table-less data returns an
        /// empty list without opening a connection.
        /// </summary>
        public IEnumerable<string> Importa(DataSet dados)
        {
            List<string> retorno = new List<string>();
            if (dados != null && dados.Tables.Count > 0)
            {
                CfgPainelControleNegocio cfgPainelControle;
                // The connection is opened here, before the try. If opening fails, neither the
                // rollback nor FinalizaConexao runs.
                var transaction = ObtemTransacao(out cfgPainelControle);

                try
                {
                    transaction.BeginTransaction();

                    // ObtemTodosWizards yields lazily, so each importer is built only when it is
                    // reached. A failing constructor therefore still lands inside the try and
                    // rolls back the work of the importers before it.
                    foreach (
                        var importacaoWizardController in
                            ObtemTodosWizards())
                    {
                        // The folders must be copied before Importa is called, because each
                        // importer is a fresh instance created by reflection with no other source
                        // for them.
                        importacaoWizardController.PastaArqImportados = this.PastaArqImportados;
                        importacaoWizardController.PastaTemp = this.PastaTemp;
                        importacaoWizardController.Importa(dados, transaction);
                        // Messages are collected in importer order and returned only if every
                        // importer and the commit succeed.
                        retorno.AddRange(importacaoWizardController.Mensagem);
                    }

                    transaction.CommitTransaction();
                }
                catch (Exception erro)
                {
                    transaction.RollBackTransaction();
                    TrataErro(erro);
                    // Rethrowing with a bare throw keeps the original stack trace after the error
                    // has been logged.
                    throw;
                }
                finally
                {
                    cfgPainelControle.FinalizaConexao();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Trata o retorno de erro
        /// </summary>
        /// <param name="erro"></param>
        private void TrataErro(Exception erro)
        {
            // GetCurrentMethod is evaluated inside this method, so the name recorded in the log is
            // TrataErro and not the method where the error happened.
            LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
        }

        /// <summary>
        /// Obtém transação
        /// </summary>
        /// <param name="cfgPainelControle"></param>
        /// <returns></returns>
        private TransactionFacade ObtemTransacao(out CfgPainelControleNegocio cfgPainelControle)
        {
            // The opened connection is handed to the returned CfgPainelControleNegocio through the
            // out parameter. The caller must close it with FinalizaConexao, as the finally block
            // in Importa does.
            SqlConnection conexao = new SqlConnection(_stringDeConexao);

            conexao.Open();

            cfgPainelControle = new CfgPainelControleNegocio(InformacoesMGV.CodigoLojaOuMatriz());
            cfgPainelControle.Conexao = conexao;
            cfgPainelControle.TrabalharDesconectado = false;

            return TransactionFacade.ObtemInstancia(cfgPainelControle);
        }

        /// <summary>
        /// Obtem todos os Wizards a partir da assembly de atividades
        /// </summary>
        /// <returns></returns>
        private static IEnumerable<ImportacaoWizardController> ObtemTodosWizards()
        {
            // Only the assembly that defines ImportacaoWizardController is scanned. Importers in
            // other assemblies are not found, and the import order follows the order GetTypes
            // returns.
            var types = Assembly.GetAssembly(typeof(ImportacaoWizardController)).GetTypes();
            var query = from type in types
                        where type.IsClass && !type.IsAbstract && type.IsSubclassOf(typeof(ImportacaoWizardController))
                        select type;

            foreach (var type in query)
                yield return Activator.CreateInstance(type) as ImportacaoWizardController;
        }

        /// <summary>
        /// Returns null for null or empty input. The temp path is built by plain concatenation, so
        /// pastaTemp must end with a separator: "C:\\tmp\\" gives
        /// "C:\\tmp\\Wizard_&lt;guid&gt;.zip". The written zip is not deleted here.
        /// </summary>
        public static DataSet ConverteBase64ParaWizardDeConfiguracao(string fileBase64, string pastaTemp)
        {
            DataSet ds = null;
            if (fileBase64 != null && fileBase64.Length > 0)
            {
                // Convert.FromBase64String throws FormatException on malformed input before
                // anything is written to disk.
                byte[] arquivoBytes = Convert.FromBase64String(fileBase64);
                if (!Directory.Exists(pastaTemp))
                    Directory.CreateDirectory(pastaTemp);
                string nomeArquivo = string.Format("Wizard_{0}.zip", Guid.NewGuid());
                string arquivo = pastaTemp + nomeArquivo;
                using (FileStream stream = new FileStream(arquivo, FileMode.Create))
                {
                    stream.Write(arquivoBytes, 0, arquivoBytes.Length);
                    stream.Flush();
                }

                // DADOSCFG.XML has one fixed name in the folder, so one import at a time unzips
                // and reads it.
                lock (lockImportaWizard)
                {
                    // Files are unzipped straight into pastaTemp, so DADOSCFG.XML is read from the
                    // root of that folder.
                    ZipUtil.UnZipFiles(arquivo, pastaTemp, "ZIP_PASSWORD_PLACEHOLDER", false, true, false, null);

                    string nomeArquivoDados = pastaTemp + "DADOSCFG.XML";

                    ds = new DataSet();
                    // The export writes with XmlWriteMode.WriteSchema, so ReadXml restores the
                    // column types along with the data. The typed Field<int> reads in
                    // ObtemDadosEspecificoDaLoja rely on those types.
                    ds.ReadXml(nomeArquivoDados);
                }
            }

            return ds;
        }

        /// <summary>
        /// Filters the DataSet in place and returns true only when the store has at least one
        /// profile. For store "5" with rows holding PRF_SEQUENCIAL 3 and 7, joined is "3,7" and
        /// each profile table is filtered with "PRF_SEQUENCIAL IN (3,7)". With no matching rows,
        /// the method returns false and leaves the data unchanged. It requires tbAcessosLojaPerfil,
        /// which only a Configuracao export includes.
        /// </summary>
        public static bool ObtemDadosEspecificoDaLoja(string codigoDaLoja, DataSet dados)
        {
            bool retorno = false;
            string where = "LOJ_CODIGO = {0}";
            // The code is placed unquoted into the filter expression, so it is compared as a
            // number.
            DataRow[] rowsLoja = dados.Tables["tbAcessosLojaPerfil"].Select(string.Format(where, codigoDaLoja));

            // String.Join never returns null. When no rows match it returns an empty string, and
            // that is the case the next test catches.
            var joined = String.Join(",", rowsLoja.Select(p => p.Field<int>("PRF_SEQUENCIAL")));

            if (joined != null && joined.Trim().Length > 0)
            {
                #region Limpa prerfils que nao sao da loja
                // Each table is removed only after its rows are selected. The Merge calls below
                // then rebuild the tables by name so that they hold only the selected rows.
                dados.Tables.Remove("tbAcessosLojaPerfil");
                where = "PRF_SEQUENCIAL IN ({0})";
                DataRow[] rowsPerfilUsuario = dados.Tables["tbPerfilUsuario"].Select(string.Format(where, joined));
                dados.Tables.Remove("tbPerfilUsuario");
                DataRow[] rowsAcessosPerfil = dados.Tables["tbAcessosPerfil"].Select(string.Format(where, joined));
                dados.Tables.Remove("tbAcessosPerfil");
                DataRow[] rowsPerfisDoUsuario = dados.Tables["tbPerfisDoUsuario"].Select(string.Format(where, joined));
                dados.Tables.Remove("tbPerfisDoUsuario");
                #endregion

                #region Limpa usuario que nao existem na loja
                // Users are narrowed to those holding one of the kept profiles. If no user holds
                // any of them, tbUsuario is left in place unfiltered.
                var joinedUsr = String.Join(",", rowsPerfisDoUsuario.Select(p => p.Field<int>("USR_SEQUENCIAL")));
                if (joinedUsr != null && joinedUsr.Trim().Length > 0)
                {
                    where = "USR_SEQUENCIAL IN ({0})";
                    DataRow[] rowsUsuario = dados.Tables["tbUsuario"].Select(string.Format(where, joinedUsr));
                    dados.Tables.Remove("tbUsuario");
                    // DataSet.Merge(DataRow[]) adds back a table under the rows' table name and
                    // schema, holding only the rows that were passed in.
                    dados.Merge(rowsUsuario);
                }
                #endregion

                #region Adiciona tabelas filtradas
                dados.Merge(rowsLoja);
                dados.Merge(rowsPerfilUsuario);
                dados.Merge(rowsAcessosPerfil);
                dados.Merge(rowsPerfisDoUsuario);
                #endregion

                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Returns true once the Base64 zip has been produced. Any exception is logged and turns
        /// into false. fileBase64 stays empty unless the failure happens after the encoding step.
        /// </summary>
        public bool Exporta(string nomeArquivo, string observacoes, out string fileBase64)
        {
            fileBase64 = string.Empty;

            try
            {
                if (!Directory.Exists(this.PastaTemp))
                    Directory.CreateDirectory(this.PastaTemp);

                #region Atrivui nome do arquivo
                // Everything from the first dot onward is dropped, e.g. "loja.cfg.zip" becomes
                // "loja", so the working folder and the zip share one base name. The working folder
                // sits in a folder of its own, so exports of the same name do not share it.
                if (!(nomeArquivo.IndexOf(".") == -1))
                {
                    nomeArquivo = nomeArquivo.Substring(0, nomeArquivo.IndexOf("."));
                }
                string pastaExportacao = string.Format("{0}\\{1}", this.PastaTemp, Guid.NewGuid());
                string pastaCriacao = string.Format("{0}\\{1}", pastaExportacao, nomeArquivo);
                if (!Directory.Exists(pastaCriacao))
                    Directory.CreateDirectory(pastaCriacao);
                #endregion



                // The DataSet name becomes the root element of DADOSCFG.XML.
                DataSet dsFinal = new DataSet("DadosExportados");
                //posiciona as tabelas na tbCfgPainelControle
                if (this.TipoDeAplicacao != TipoAppEnum.Configuracao)
                {
                    MetodosBD.ExportaNegocio<CfgPainelControleNegocio>("tbCfgPainelControle", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ConfiguracaoAplicacaoNegocio>("tbConfiguracao", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgCentralizacao", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaTabela("tbCfgManutencaoArquivo", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgEscolhaManualCargaAutomatica", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesCadastro", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaTabela("tbCfgOpcoesIgnorarArqTexto", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<HorariosCargaRemotaNegocio>("tbHorariosCargaRemota", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<DepartamentoNegocio>("tbDepartamento", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<ParametroBalancaNegocio>("tbParametrosBalanca", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    // Scales are exported through BalancaNegocio rather than MetodosBD. The using
                    // block disposes it as soon as its tables are added.
                    using (BalancaNegocio balanca = new BalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        balanca.ExportaDadosWizard(dsFinal, InformacoesMGV.CodigoLojaOuMatriz());
                    }
                    MetodosBD.ExportaNegocio<DeptosBalancaNegocio>("tbDeptosBalanca", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<AgendamentoNegocio>("tbagendamento", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    using (ConfiguracaoComunicacaoNegocio configuracaoComunicacao = new ConfiguracaoComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        configuracaoComunicacao.ExportaCfgAgendamento(dsFinal);
                    }

                    using (OpcoesComunicacaoNegocio opcoesComunicacao = new OpcoesComunicacaoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        opcoesComunicacao.ExportaCfgAgendamento(dsFinal);
                    }

                    using (ConfComunicacaoDeptoNegocio comunicacaoConfigDepto = new ConfComunicacaoDeptoNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        comunicacaoConfigDepto.ExportaCfgAgendamento(dsFinal);
                    }

                    using (ConfComunicacaoBalancaNegocio comunicacaoConfigBalanca = new ConfComunicacaoBalancaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                    {
                        comunicacaoConfigBalanca.ExportaCfgAgendamento(dsFinal);
                    }

                    MetodosBD.ExportaNegocio<MensagemPublicitariaNegocio>("tbMensagem", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<MensagemLinhaNegocio>("tbLinhasMensagem", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                    MetodosBD.ExportaNegocio<TecladoNegocio>("tbTeclado", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<InfLayerTecladoNegocio>("tbInfLayerTeclado", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<TeclaTecladoNegocio>("tbTeclasTeclado", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                }


                if (this.TipoDeAplicacao != TipoAppEnum.Comunicacao)
                {
                    // Security policy, profiles, users, functions, monitor, backup and restricted
                    // names are exported in both modes the constructor can set.
                    MetodosBD.ExportaNegocio<PoliticaSegurancaNegocio>("tbPoliticaSeguranca", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PoliticaSegurancaUserNegocio>("tbPoliticaSegurancaUser", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PerfilUsuarioNegocio>("tbPerfilUsuario", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<AcessosPerfilNegocio>("tbAcessosPerfil", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<UsuarioNegocio>("tbUsuario", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<PerfisDoUsuarioNegocio>("tbPerfisDoUsuario", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<FuncionalidadesSistemaNegocio>("tbFuncionalidadesMGV", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<ConfiguracaoMonitorNegocio>("tbCfgMonitor", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<CfgBackupNegocio>("tbCfgBackup", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                    MetodosBD.ExportaNegocio<NomeRestritoNegocio>("tbNomeRestrito", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());
                }

                if (this.TipoDeAplicacao == TipoAppEnum.Configuracao)
                    MetodosBD.ExportaNegocio<AcessosPerfilLojaNegocio>("tbAcessosLojaPerfil", dsFinal, "", InformacoesMGV.CodigoLojaOuMatriz());

                if (this.TipoDeAplicacao != TipoAppEnum.Configuracao)
                {
                    // This block needs tbConfiguracao from the first block and reads its first
                    // row. An empty table throws, and the catch turns that into a false result.
                    ExportaEtiquetas(dsFinal);

                    DataTable dtConfiguracao = dsFinal.Tables["tbConfiguracao"];

                    // A non-blank CFG_CAMINHO_PLANO_FUNDO path has its file copied into the
                    // working folder under its own file name, so it travels inside the zip.
                    string caminhoArquivo = dtConfiguracao.Rows[0]["CFG_CAMINHO_PLANO_FUNDO"].ToString().Trim();
                    if (caminhoArquivo.Length > 0)
                    {
                        // File.Copy throws if the file is missing, and that aborts the whole
                        // export.
                        File.Copy(caminhoArquivo, string.Format("{0}\\{1}", pastaCriacao, Path.GetFileName(caminhoArquivo)), true);
                    }

                    // The logo path is handled the same way as the background image, and a file
                    // with the same name is overwritten.
                    caminhoArquivo = dtConfiguracao.Rows[0]["CFG_CAMINHO_LOGOTIPO_CLIENTE"].ToString().Trim();
                    if (caminhoArquivo.Length > 0)
                    {
                        File.Copy(caminhoArquivo, string.Format("{0}\\{1}", pastaCriacao, Path.GetFileName(caminhoArquivo)), true);
                    }
                }

                lock (lockExportaWizard)
                {
                    //Grava todas as tabelas escolhidas da aplicação em XML
                    dsFinal.WriteXml(string.Format("{0}\\{1}", pastaCriacao, "DADOSCFG.XML"), XmlWriteMode.WriteSchema);

                    // The zip sits in the PastaTemp root rather than in the working folder. For
                    // example, "loja" gives PastaTemp\loja.ZIP, and any older file with that name
                    // is deleted first.
                    string arquivoGerado = string.Format("{0}\\{1}.ZIP", this.PastaTemp, nomeArquivo);
                    if (File.Exists(arquivoGerado))
                        File.Delete(arquivoGerado);

                    ZipUtil.ZipFiles(pastaCriacao, string.Format("{0}\\{1}.ZIP", this.PastaTemp, nomeArquivo), "ZIP_PASSWORD_PLACEHOLDER", true, CompactacaoEnum.Maxima, false);

                    // The whole zip is read into memory and encoded before the zip file is
                    // deleted.
                    byte[] bytesArquivo = File.ReadAllBytes(arquivoGerado);
                    fileBase64 = Convert.ToBase64String(bytesArquivo);

                    if (File.Exists(arquivoGerado))
                        File.Delete(arquivoGerado);

                    // The working folder is deleted only on success. After a failure it is left
                    // behind.
                    if (Directory.Exists(pastaExportacao))
                        Directory.Delete(pastaExportacao, true);
                }

                return true;
            }
            catch (Exception erro)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, erro, GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
        }

        /// <summary>
        /// Sets FCD_ATIVA on every row to the given flag. FCD_CODIGO and FCD_TIPO are parsed for
        /// each row, so a non-numeric code or an empty type throws.
        /// </summary>
        private void AtualizaDTFuncionalidades(DataTable tbFuncionalidades, bool ativo)
        {
            foreach (DataRow funcao in tbFuncionalidades.Rows)
            {
                int fcdCodigo = Convert.ToInt32(funcao["FCD_CODIGO"].ToString());
                char fcdTipo = funcao["FCD_TIPO"].ToString()[0];

                funcao["FCD_ATIVA"] = ativo;
            }
        }

        /// <summary>
        /// Exporta registros da tabela tbEtiqueta de acordo com a tabela tbEtiquetaLoja
        /// </summary>
        /// <param name="dsFinal"></param>
        private static void ExportaEtiquetas(DataSet dsFinal)
        {
            string codigos = string.Empty;
            //Seleciona os códigos das etiquetas para a loja que está conectada
            EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz());

            IList<EtiquetaLojaTO> listaEtiquetaLoja = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorLoja();

            // Builds a leading-comma list that is trimmed below. Codes 4 and 9 give ",4,9", which
            // becomes "4,9".
            foreach (var etiquetaLojaTO in listaEtiquetaLoja)
                codigos += "," + etiquetaLojaTO.CodigoEtiqueta.ToString();

            if (codigos.Length > 0 && codigos[0] == ',')
                codigos = codigos.Remove(0, 1);

            if (codigos.Trim().Length > 0)
            {
                //Exporta itens na tabela somente para os códigos informados
                string where = string.Empty;
                where = "ETQ_CODIGO IN (" + codigos + ")";

                // Labels are limited to the store's codes. The list is then rebuilt from the rows
                // actually exported, so that tbConfCampo gets fields only for labels present in
                // tbEtiqueta.
                MetodosBD.ExportaNegocio<EtiquetaNegocio>("tbEtiqueta", dsFinal, where, InformacoesMGV.CodigoLojaOuMatriz());
                codigos = String.Empty;

                //Seleciona registros da tabela tbEtiqueta e armazena os códigos na variável codigos para utilização posterior
                DataTable dtEtiquetas = dsFinal.Tables["tbEtiqueta"];
                foreach (DataRow etiqueta in dtEtiquetas.Rows)
                {
                    codigos += "," + etiqueta["ETQ_CODIGO"].ToString();
                }
                // This assumes the label export returned at least one row, so that there is a
                // leading comma to remove.
                codigos = codigos.Remove(0, 1);

                where = "ETQ_CODIGO IN (" + codigos + ")";
                MetodosBD.ExportaNegocio<ConfCampoEtiquetaNegocio>("tbConfCampo", dsFinal, where, InformacoesMGV.CodigoLojaOuMatriz());

                // Holds one row per store label with its Numero, looked up by code through
                // SelecionaPorCodigo without a connection-wide query.
                DataTable dtEtiquetaLoja = new DataTable("tbEtiquetasDaLoja");
                DataColumn etqNumero = new DataColumn("ETQ_NUMERO", typeof(int));
                dtEtiquetaLoja.Columns.Add(etqNumero);

                using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    foreach (var etiquetaLojaTO in listaEtiquetaLoja)
                    {
                        DataRow drEtiquetaLoja = dtEtiquetaLoja.NewRow();
                        drEtiquetaLoja["ETQ_NUMERO"] = etiquetaNegocio.SelecionaPorCodigo(etiquetaLojaTO.CodigoEtiqueta, false).Numero;
                        dtEtiquetaLoja.Rows.Add(drEtiquetaLoja);
                    }

                    // Tables.Add creates an empty table with this name inside dsFinal, and Merge
                    // copies in the column and rows. The standalone dtEtiquetaLoja is never added
                    // to the set itself.
                    dsFinal.Tables.Add("tbEtiquetasDaLoja").Merge(dtEtiquetaLoja);
                }
            }
        }
    }
}
