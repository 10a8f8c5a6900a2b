/*
 * Copies store data from MGV6 databases into MGV7 store databases. ProcessaColetaDados takes a map
 * from MGV6 store codes to MGV7 store codes and reads the MGV6 store table to get each store's
 * decrypted connection string. It creates the MGV7 database and store record when the target code
 * is not yet configured, clears the target tables, then runs ProcessaSincronizacao. That method
 * runs the Sincroniza* steps in a fixed order, gated by the static RealizaMigracao* flags, which
 * must be set before the run starts. Progress goes out through three IProgress fields. Errors are
 * appended to one log file rather than rethrown, and the balancasTransferidas set carries scale
 * codes from the scale step to the image-association step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Formularios.Comuns.WizardMigracaoMGV6
{
    public static class Migracao
    {
        /// <summary>
        /// Map given to the multi-store ProcessaColetaDados: key is the MGV6 source store code,
        /// value is the MGV7 destination store code; it is reassigned on every call and read only
        /// by that method's main loop.
        /// </summary>
        private static Dictionary<int, int> lojas;

        /// <summary>
        /// Step switches read by ProcessaSincronizacao and LimpaTabelas; department data is
        /// migrated on every run, whatever these flags hold.
        /// </summary>
        public static bool RealizaMigracaoLojas { get; set; }
        public static bool RealizaMigracaoBalancas { get; set; }
        public static bool RealizaMigracaoParametroBalancas { get; set; }
        public static bool RealizaMigracaoConfiguracaoDeLoja { get; set; }
        public static bool RealizaMigracaoDadosDepartamento { get; set; }
        public static bool RealizaMigracaoTextoGenerico { get; set; }
        public static bool RealizaMigracaoTeclados { get; set; }
        public static bool RealizaMigracaoMensagensPublicitarias { get; set; }
        public static bool RealizaMigracaoImagens { get; set; }
        public static bool RealizaMigracaoOperadores { get; set; }
        /// <summary>
        /// OnLojaAtualChange receives the store code being processed and OnProcessoChange the name
        /// of the current step. OnProgressoChange receives a (share, flag) pair; the flag is true
        /// only in the (0, true) report sent when a store starts. Several steps call
        /// OnProgressoChange, and the image step also calls OnProcessoChange, without a null check.
        /// If they are left unset, those steps throw, log the error and stop.
        /// </summary>
        public static IProgress<string> OnLojaAtualChange;
        public static IProgress<string> OnProcessoChange;
        public static IProgress<Tuple<int, bool>> OnProgressoChange;
        /// <summary>
        /// Divisor that gives a step its slice of the progress bar: 100 / 3 is 33 in integer math,
        /// and each row then reports 33 / rowCount, so 10 departments report 3 each, 30 in total.
        /// </summary>
        private const int CONSTANTE_AJUSTE_BARRA_PROGRESSO = 3;

        /// <summary>
        /// Full path of the error log in the folder from Funcoes.GetLogPath. The folder is created
        /// on every read if missing, so each catch block in this class can append straight away.
        /// Each entry is "time - exception text" on one line.
        /// </summary>
        private static string PastaLogErroWizard
        {
            get
            {
                string pasta = Funcoes.GetLogPath();

                if (!Directory.Exists(pasta))
                    Directory.CreateDirectory(pasta);

                return Path.Combine(pasta, "logErroWizard.txt");
            }
        }

        /// <summary>
        /// Reloads the configured MGV7 stores before listing them, so a store inserted during the
        /// run shows up in later calls; null entries are dropped.
        /// </summary>
        public static List<LojaTO> ConsultaLojasMGV7()
        {
            LojaNegocio.ObtemLojasConfiguradas();
            return LojaNegocio.RetornaListaLojas(true).Where(l => l != null).ToList();
        }

        /// <summary>
        /// Multi-store entry point: collects MGV6 store connections, then processes each mapped
        /// pair in the map's enumeration order. A single outer catch logs anything the inner steps
        /// let escape, which also ends the loop over the remaining stores.
        /// </summary>
        public static void ProcessaColetaDados(Dictionary<int, int> _lojas, string caminhoMGV7, string connectionStringMGV6)
        {
            lojas = _lojas;

            try
            {
                List<LojaTO> lojas_mgv7 = ConsultaLojasMGV7();
                Dictionary<int, string> conexoesStringLojasMGV6 = new Dictionary<int, string>();
                Dictionary<int, string> lojasMGV6EDescricao = new Dictionary<int, string>();

                // A LojaNegocio pointed at the MGV6 connection string reads the MGV6 store table
                // through the Cadastro base ListaRegistros.
                using (LojaNegocio lojaMGV6Negocio = new LojaNegocio())
                {
                    lojaMGV6Negocio.StringConexao = connectionStringMGV6;

                    foreach (DataRow linhaLojasMGV6 in ((Cadastro)lojaMGV6Negocio).ListaRegistros().Tables[0].Rows)
                    {
                        int codLojaMGV6 = 0;
                        // Rows whose LOJ_CODIGO does not parse as an integer are skipped; for
                        // duplicate codes the first row's connection and name are kept.
                        if (linhaLojasMGV6["LOJ_CODIGO"] != null && Int32.TryParse(linhaLojasMGV6["LOJ_CODIGO"].ToString(), out codLojaMGV6))
                        {
                            // The MGV6 store table holds connection strings encrypted, so each one
                            // is decrypted with the MGV6 routine before use.
                            string connString = CriptografiaMGV6.Descriptografa(linhaLojasMGV6["LOJ_CONEXAO"].ToString());
                            if (!conexoesStringLojasMGV6.ContainsKey(codLojaMGV6))
                            {
                                conexoesStringLojasMGV6.Add(codLojaMGV6, connString);
                            }

                            string nomeLoja = linhaLojasMGV6["LOJ_NOME"].ToString();
                            if (!lojasMGV6EDescricao.ContainsKey(codLojaMGV6))
                            {
                                lojasMGV6EDescricao.Add(codLojaMGV6, nomeLoja);
                            }
                        }
                    }
                }

                // Map entries whose source code has no row in the MGV6 store table are skipped
                // without any report or log entry.
                foreach (KeyValuePair<int, int> infoLojas in lojas)
                {
                    if (conexoesStringLojasMGV6.ContainsKey(infoLojas.Key))
                    {
                        int lojaOrigem = infoLojas.Key;

                        OnLojaAtualChange?.Report(lojaOrigem.ToString());
                        OnProgressoChange?.Report(new Tuple<int, bool>(0, true));
                        OnProcessoChange?.Report("Verificando Banco");


                        // A target store code that is not yet configured gets its database created
                        // first. If that creation fails, the store is skipped.
                        if (!lojas_mgv7.Any(l => Convert.ToInt32(l.Codigo) == infoLojas.Value))
                        {
                            if (!CriaNovaLojaMGV7(infoLojas.Value, caminhoMGV7, lojasMGV6EDescricao))
                                continue;
                        }

                        string connMGV6 = conexoesStringLojasMGV6[lojaOrigem];
                        int lojaDestino = infoLojas.Value; 
                        // Target tables are emptied before the steps run, so a store migrated
                        // twice ends up holding only the second run's data, apart from the default
                        // images kept by LimpaTabelas.
                        LimpaTabelas(lojaDestino);
                        ProcessaSincronizacao(connMGV6, lojaDestino);
                    }
                }

                // Dispara a verificação dos linked servers após a migração
                using (LojaNegocio lojaNegocio = new LojaNegocio())
                {
                    // Runs once after all stores, against a fresh store list that includes stores
                    // created in this run.
                    lojaNegocio.VerificaLinkedServers(ConsultaLojasMGV7());
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Registers a missing MGV7 store. The name comes from the MGV6 description for the same
        /// code, or else "Loja &lt;code&gt;"; code 12 with no description becomes "Loja 12". The
        /// database is created first. Only if that returns a connection string is the store
        /// inserted, the store list reloaded and profile access granted, giving true. On an empty
        /// or null result nothing is inserted and false tells the caller to skip the store.
        /// </summary>
        private static bool CriaNovaLojaMGV7(int codigoLoja, string caminhoMGV7, Dictionary<int, string> lojasEDescricaoMGV6)
        {
            LojaTO lojaASerCriada = new LojaTO();

            if (lojasEDescricaoMGV6.ContainsKey(codigoLoja))
                lojaASerCriada.Nome = lojasEDescricaoMGV6[codigoLoja];
            else
                lojaASerCriada.Nome = String.Format("Loja {0}", codigoLoja);

            lojaASerCriada.Codigo = codigoLoja.ToString();
            var strConexao = CriaBancoLojaMGV7(lojaASerCriada, caminhoMGV7);

            if (!String.IsNullOrEmpty(strConexao))
            {
                lojaASerCriada.StringConexaoSenhaDesmascarada = strConexao;

                LojaNegocio.InsereLoja(lojaASerCriada);
                LojaNegocio.ObtemLojasConfiguradas();
                AssociaPermissao(lojaASerCriada);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Creates the store database by running MGV7.SQL from the Scripts folder under caminhoMGV7
        /// through a master-catalog connection. The database is named "MGV7_" plus the code padded
        /// to four digits: code 7 gives MGV7_0007 and code 12345 gives MGV7_12345. Returns a
        /// connection string to the new database, or null after logging when any step throws.
        /// </summary>
        private static String CriaBancoLojaMGV7(LojaTO novaLoja, string caminhoMGV7)
        {
            try
            {
                string pastaArquivoMDF, pastaArquivoLDF;
                string connectionStringMaster = PegaConnectionStringMaster();
                // This connection is opened only to ask master for its file folders; the script
                // itself runs through ScriptExec with its own connection string, and the finally
                // block disposes this one either way.
                SqlConnection Conexao = new SqlConnection();
                
                try
                {

                    Conexao.ConnectionString = connectionStringMaster;
                    Conexao.Open();

                    PegaPastasDeArquivosMDFELDF(Conexao, out pastaArquivoMDF, out pastaArquivoLDF);

                    // The flag is raised before the script runs, so it stays set even when Run
                    // fails.
                    CheckBanco.BancoNovoFoiCriado = true;

                    ScriptExec SCEX = new ScriptExec();

                    SCEX.StrConexao = connectionStringMaster;
                    // GetScript returns an empty array when the file does not exist, so a missing
                    // script does not throw at this point.
                    SCEX.ConteudoScript = GetScript(caminhoMGV7 + Path.DirectorySeparatorChar + "Scripts" + Path.DirectorySeparatorChar + "MGV7.SQL");
                    SCEX.Banco = "MGV7_" + novaLoja.CodigoInt.ToString("0000");
                    // A trailing separator is appended because the folders from
                    // Path.GetDirectoryName come without one.
                    SCEX.PastaArqLDF = pastaArquivoLDF + Path.DirectorySeparatorChar.ToString();
                    SCEX.PastaArqMDF = pastaArquivoMDF + Path.DirectorySeparatorChar.ToString();
                    SCEX.ShowProgress = true;
                    SCEX.MensagemCriacaoBase = "Criando Base de Dados da Loja " + novaLoja.Codigo;

                    // A failed Run becomes an exception carrying LastException's message, or an
                    // empty message if there is none, so the outer catch logs it and returns null.
                    if (!SCEX.Run())
                    {
                        string excecao = string.Empty;

                        if (SCEX.LastException != null)
                            excecao = SCEX.LastException.Message;

                        throw new Exception(excecao);
                    }

                    return PegaConnectionStringNovaLoja(connectionStringMaster, SCEX.Banco);

                }
                finally
                {
                    if (Conexao != null)
                        Conexao.Dispose();
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
                return null;
            }


        }

        /// <summary>
        /// Starts from the central store's unmasked connection string and swaps only the catalog to
        /// master, keeping server and credentials.
        /// </summary>
        private static string PegaConnectionStringMaster()
        {
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(LojaNegocio.RetornaDadosCentral().StringConexaoSenhaDesmascarada);
            sqlBuilder.InitialCatalog = "master";
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Runs sp_helpfile on master and takes the directory of the first listed file as the data
        /// folder and of the second as the log folder, so new database files sit beside master's.
        /// With no rows, or when the query throws (logged), both outputs stay empty strings.
        /// </summary>
        private static void PegaPastasDeArquivosMDFELDF(SqlConnection conexao, out string pastaArquivoMDF, out string pastaArquivoLDF)
        {
            pastaArquivoLDF = "";
            pastaArquivoMDF = "";

            try
            {
                SqlDataAdapter sda = new SqlDataAdapter(new SqlCommand("exec sp_helpfile", conexao));

                DataSet ds = new DataSet();

                sda.Fill(ds);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    pastaArquivoMDF = Path.GetDirectoryName(ds.Tables[0].Rows[0]["filename"].ToString());
                    pastaArquivoLDF = Path.GetDirectoryName(ds.Tables[0].Rows[1]["filename"].ToString());
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Reads the script as lines using Encoding.Default, the system ANSI code page on .NET
        /// Framework.
        /// </summary>
        private static string[] GetScript(string ArquivoScript)
        {
            return File.Exists(ArquivoScript) ? File.ReadAllLines(ArquivoScript, Encoding.Default) : new String[] { };
        }

        /// <summary>
        /// Same server and credentials as master, with the catalog switched to the new database.
        /// </summary>
        static private string PegaConnectionStringNovaLoja(string connectionStringMaster, string nomeNovoBanco)
        {
            SqlConnectionStringBuilder sqlBuilder = new SqlConnectionStringBuilder(connectionStringMaster);
            sqlBuilder.InitialCatalog = nomeNovoBanco;
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// Saves one new access row linking the created store to profile sequence 1, stamped with
        /// the current time.
        /// </summary>
        private static void AssociaPermissao(LojaTO lojaASerCriada)
        {
            using (AcessosPerfilLojaNegocio acessosPerfilLojaNegocio = new AcessosPerfilLojaNegocio())
            {
                acessosPerfilLojaNegocio.NovoRegistro = true;
                acessosPerfilLojaNegocio.AcessosPerfilLojaTO = new AcessosPerfilLojaTO
                {
                    Loja = lojaASerCriada,
                    SequenciaPerfil = 1,
                    Data = DateTime.Now
                };
                acessosPerfilLojaNegocio.Salva();
            }
        }

        /// <summary>
        /// Single-store entry point for a store that already exists in MGV7. There is no
        /// store-table lookup, no database creation and no (0, true) progress reset. It only clears
        /// and migrates the target, and it leaves the lojas map untouched.
        /// </summary>
        public static void ProcessaColetaDados(string connectionStringMGV6, int lojaDestino)
        {
            try
            {
                OnLojaAtualChange?.Report(lojaDestino.ToString());
                LimpaTabelas(lojaDestino);
                ProcessaSincronizacao(connectionStringMGV6, lojaDestino);
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Step order matters. Departments always go first. Scale parameters are saved before
        /// scales, and scales before their image links, which need both the scale set and migrated
        /// images. Each step catches and logs its own errors, so one failing step does not stop the
        /// ones after it.
        /// </summary>
        private static void ProcessaSincronizacao(string connectionStringMGV6, int lojaDestino)
        {
            try
            {
                //executa as sincronizaçoes
                SincronizaDadosDepartamentos(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoConfiguracaoDeLoja)
                    SincronizaDadosConfiguracaoLoja(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoParametroBalancas)
                    SincronizaDadosParametrosBalanca(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoImagens)
                    SincronizaDadosImagens(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoTextoGenerico)
                    SincronizaDadosTextoGenerico(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoMensagensPublicitarias)
                    SincronizaDadosMensagemPublicitaria(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoTeclados)
                    SincronizaDadosTeclados(lojaDestino, connectionStringMGV6);

                if (RealizaMigracaoBalancas)
                {
                    // LimpaTabelas always empties tbParametrosBalanca, so when scales are migrated
                    // without the parameter option the parameters are copied here anyway.
                    if (!RealizaMigracaoParametroBalancas)
                        SincronizaDadosParametrosBalanca(lojaDestino, connectionStringMGV6);

                    SincronizaDadosBalancas(lojaDestino, connectionStringMGV6);

                    // Links are copied only when images were migrated too, and only for scales
                    // recorded in balancasTransferidas by the call just above.
                    if (RealizaMigracaoImagens)
                        SincronizaAssociacoesImagemBalanca(lojaDestino, connectionStringMGV6);
                }
                if (RealizaMigracaoOperadores)
                    SincronizaDadosOperadores(lojaDestino, connectionStringMGV6);
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Upserts each MGV6 operator into one reused MGV7 entity: properties are copied by
        /// reflection, then EntidadeExiste decides between insert and update before Salva.
        /// </summary>
        private static void SincronizaDadosOperadores(int lojaDestino, string connectionStringMGV6)
        {
            try
            {
                OnProcessoChange?.Report("Operadores");

                using (OperadorNegocio operadorNegocioMgv7 = new OperadorNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.OperadorNegocio operadorNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.OperadorNegocio())
                    {
                        operadorNegocioMgv6.StringConexao = connectionStringMGV6;

                        var listaOperadoresMgv6 = operadorNegocioMgv6.SelecionaTOs().Cast<Alnolor.MGV6.Comuns.TOs.OperadorTO>().ToList();

                        foreach (Alnolor.MGV6.Comuns.TOs.OperadorTO operadorMgv6 in listaOperadoresMgv6)
                        {
                            // The same Entidade object serves every operator, so any destination
                            // property the reflective copy does not set keeps the value from the
                            // previous operator.
                            CopiaPropriedades(operadorMgv6, operadorNegocioMgv7.Entidade);

                            if (operadorNegocioMgv7.EntidadeExiste())
                                operadorNegocioMgv7.NovoRegistro = false;
                            else
                                operadorNegocioMgv7.NovoRegistro = true;

                            operadorNegocioMgv7.Salva();

                            // With 50 operators each save reports 33 / 50, which is 0 in integer
                            // math.
                            OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / listaOperadoresMgv6.Count, false));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Empties the target store's tables no matter which step flags are on; only tbOperador
        /// depends on its flag, and images go through a call that keeps the default images. All
        /// deletions share one try, so a failing deletion skips the ones after it and the migration
        /// still proceeds.
        /// </summary>
        private static void LimpaTabelas(int codigoLoja)
        {
            try
            {
                TabelasParaLimpezaNegocio tabelasNegocio = new TabelasParaLimpezaNegocio(codigoLoja);

                tabelasNegocio.ExcluiDadosTabela("tbParametrosBalanca");
                tabelasNegocio.ExcluiDadosTabela("tbDepartamento");
                tabelasNegocio.ExcluiDadosTabelaImagemMantendoPadrao();
                tabelasNegocio.ExcluiDadosTabela("tbTextoGenerico");
                tabelasNegocio.ExcluiDadosTabela("tbMensagem");
                tabelasNegocio.ExcluiDadosTabela("tbTeclado");
                tabelasNegocio.ExcluiDadosTabela("tbBalanca");
                tabelasNegocio.ExcluiDadosTabela("tbBalImagem");

                if (RealizaMigracaoOperadores)
                    tabelasNegocio.ExcluiDadosTabela("tbOperador");
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Loads each MGV6 department row straight into the MGV7 business object with
        /// ImportaDataRow and saves it; unlike the other steps, no existence check is made first.
        /// </summary>
        private static void SincronizaDadosDepartamentos(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Departamentos");

                using (DepartamentoNegocio departamentoNegocioMgv7 = new DepartamentoNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.DepartamentoNegocio departamentoNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.DepartamentoNegocio())
                    {
                        departamentoNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                        var listaDeptosMGV6 = departamentoNegocioMgv6.ListaRegistros();

                        foreach (DataRow registroLidoDaTbDepartamentoMGV6 in listaDeptosMGV6.Tables[0].Rows)
                        {
                            departamentoNegocioMgv7.ImportaDataRow(registroLidoDaTbDepartamentoMGV6);
                            departamentoNegocioMgv7.Salva();

                            OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / listaDeptosMGV6.Tables[0].Rows.Count, false));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// MGV7 codes of the scales saved by the last SincronizaDadosBalancas call; cleared at the
        /// start of each call and read by SincronizaAssociacoesImagemBalanca to filter image links.
        /// </summary>
        static HashSet<int> balancasTransferidas = new HashSet<int>();
        /// <summary>
        /// Copies MGV6 scales onto the MGV7 business object. A scale is saved only when it has a
        /// nonzero store label code and its type is among the active MGV7 scale types. For each
        /// saved scale the matching MGV7 label is found by number, a store-label row is created for
        /// it when missing, and that row's code becomes the scale's label. Departments are carried
        /// over and the scale is upserted.
        /// </summary>
        private static void SincronizaDadosBalancas(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Balanças");

                balancasTransferidas.Clear();

                using (BalancaNegocio balancaNegocioMgv7 = new BalancaNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.BalancaNegocio balancaNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.BalancaNegocio())
                    {
                        using (EtiquetaNegocio etiquetaNegocioMgv7 = new EtiquetaNegocio(lojaDestino))
                        {
                            using (Alnolor.MGV6.Negocio.Persistencia.EtiquetaNegocio etiquetaNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.EtiquetaNegocio())
                            {
                                using (EtiquetaLojaNegocio etiquetaLojaNegocioMgv7 = new EtiquetaLojaNegocio(lojaDestino))
                                {
                                    using (TipoBalancaNegocio tipoBalancaNegocioMgv7 = new TipoBalancaNegocio(lojaDestino))
                                    {
                                        balancaNegocioMgv6.StringConexao = connectionStringLojaOrigem;
                                        etiquetaNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                                        var listaBalancasMgv6 = balancaNegocioMgv6.SelecionaTOs(true).Cast<BalancaTO>().ToList();
                                        var listaEtiquetasMGV7 = etiquetaNegocioMgv7.SelecionaTOs().Cast<EtiquetaTO>();
                                        // Only active scale types count. The query is deferred, so
                                        // it runs again on each Any call below.
                                        var listaTiposBalanca = tipoBalancaNegocioMgv7.SelecionaTOs(false).Cast<TipoBalancaTO>().Where(tb => tb.Ativo == true);

                                        foreach (BalancaTO balancaMgv6 in listaBalancasMgv6)
                                        {
                                            CopiaPropriedades(balancaMgv6, balancaNegocioMgv7);

                                            // Scales skipped here or by the type test still count
                                            // toward progress but are not added to
                                            // balancasTransferidas.
                                            if (balancaMgv6.CodEtiquetLoja != null && balancaMgv6.CodEtiquetLoja != 0)
                                            {
                                                // The type check compares the copied CodTipoBalanca,
                                                // as text, with each active type's Codigo.
                                                if (listaTiposBalanca.Any(tb => tb.Codigo == balancaNegocioMgv7.CodTipoBalanca.ToString()))
                                                {
                                                    balancaNegocioMgv7.CodBalanca = Convert.ToInt32(balancaMgv6.Codigo);
                                                    balancaNegocioMgv7.Codigo = balancaMgv6.Codigo;

                                                    int numeroEtiqueta = 0, numeroFormato = 0;
                                                    // The MGV6 call's return value is used as the label
                                                    // number for the MGV7 lookup on the next line.
                                                    int retornoBanco = etiquetaNegocioMgv6.SelecionaEtiquetaBalanca(Convert.ToInt32(balancaNegocioMgv7.Codigo), out numeroEtiqueta, out numeroFormato);

                                                    // When no MGV7 label has that number, the
                                                    // null-conditional yields null and
                                                    // Convert.ToInt32(null) gives 0, so label code 0 is
                                                    // used below.
                                                    int codigoEtqMGV7 = Convert.ToInt32(etiquetaNegocioMgv7.SelecionaEtqPorNumero(retornoBanco, false)?.Codigo);

                                                    // A store-label row is created only when none exists
                                                    // for this label, so scales that share a label share
                                                    // one row.
                                                    if (etiquetaLojaNegocioMgv7.SelecionaEtiquetaLojaPorEtiqueta(Convert.ToInt32(codigoEtqMGV7)) == null)
                                                    {
                                                        etiquetaLojaNegocioMgv7.FEtiquetaLojaTO.CodigoEtiqueta = codigoEtqMGV7;
                                                        etiquetaLojaNegocioMgv7.NovoRegistro = true;

                                                        etiquetaLojaNegocioMgv7.Salva();
                                                    }

                                                    // Read back after a possible insert so the scale
                                                    // gets the code of the store-label row, not of the
                                                    // label itself.
                                                    balancaNegocioMgv7.CodEtiqueta = Convert.ToInt32(etiquetaLojaNegocioMgv7.SelecionaEtiquetaLojaPorEtiqueta(codigoEtqMGV7).Codigo);

                                                    // Department links are rebuilt as MGV7
                                                    // DeptosBalancaTO objects because the reflective
                                                    // copy leaves list properties untouched.
                                                    balancaNegocioMgv7.ListaDeptosAssociados = balancaMgv6.ListaDeptosAssociados
                                                        .Select(da => new DeptosBalancaTO { CodigoBalanca = da.CodigoBalanca, CodigoDepto = da.CodigoDepto })
                                                        .ToList();

                                                    if (!balancaNegocioMgv7.EntidadeExiste())
                                                        balancaNegocioMgv7.NovoRegistro = true;
                                                    else
                                                    {
                                                        // For an existing scale, the current parameter code
                                                        // is also recorded as CodParametroAnterior before
                                                        // the update.
                                                        balancaNegocioMgv7.CodParametroAnterior = balancaNegocioMgv7.CodParametro;
                                                        balancaNegocioMgv7.NovoRegistro = false;
                                                    }

                                                    balancaNegocioMgv7.Salva();
                                                    // Recorded only after a successful save, so image
                                                    // links are copied only for scales that reached the
                                                    // MGV7 database.
                                                    balancasTransferidas.Add(balancaNegocioMgv7.CodBalanca);
                                                }
                                            }

                                            OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / listaBalancasMgv6.Count, false));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Copies MGV6 scale-image links for scales saved in this run. Each link is inserted with
        /// NovoRegistro true and no existence check, and CodImagem is taken from the source
        /// CodEntidade. This step reports neither a step name nor progress.
        /// </summary>
        private static void SincronizaAssociacoesImagemBalanca(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                using (BalancaImagemNegocio balancaImagemNegocioMgv7 = new BalancaImagemNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.BalancaImagemNegocio balancaImagemNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.BalancaImagemNegocio())
                    {
                        balancaImagemNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                        foreach (Alnolor.MGV6.Comuns.TOs.BalancaImagemTO balancaImagemMgv6 in balancaImagemNegocioMgv6.SelecionaTOs().Cast<Alnolor.MGV6.Comuns.TOs.BalancaImagemTO>().ToList())
                        {
                            if (balancasTransferidas.Contains(balancaImagemMgv6.CodBalanca))
                            {
                                CopiaPropriedades(balancaImagemMgv6, balancaImagemNegocioMgv7);

                                balancaImagemNegocioMgv7.CodImagem = balancaImagemMgv6.CodEntidade;

                                balancaImagemNegocioMgv7.NovoRegistro = true;

                                balancaImagemNegocioMgv7.Salva();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Migrates the store configuration from the first row of the MGV6 configuration table
        /// only; an empty table throws and the step is logged and skipped. Scalar settings are
        /// copied by reflection, collections are rebuilt by the Traduz helpers, and paths missing
        /// on this machine are cleared. It then saves and reports its whole 33 share at once.
        /// </summary>
        private static void SincronizaDadosConfiguracaoLoja(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Configuração Loja");

                using (ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocioMgv7 = new ConfiguracaoAplicacaoNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.ConfiguracaoAplicacaoNegocio())
                    {
                        configuracaoAplicacaoNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                        DataRow registroLidoMGV7 = configuracaoAplicacaoNegocioMgv6.ListaRegistros().Tables[0].Rows[0];

                        // Both objects are keyed with the same CFG_CODIGO so the MGV7 save targets
                        // the matching configuration record.
                        configuracaoAplicacaoNegocioMgv6.Codigo = registroLidoMGV7["CFG_CODIGO"].ToString();
                        configuracaoAplicacaoNegocioMgv7.Codigo = registroLidoMGV7["CFG_CODIGO"].ToString();

                        var tombgv7 = configuracaoAplicacaoNegocioMgv6.MontaTO(registroLidoMGV7);

                        // Only value-type and string properties are copied here, which is why each
                        // collection is rebuilt separately below.
                        CopiaPropriedades(tombgv7, configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = TraduzListaOpcoesIgnorarArqTexto(tombgv7.ListaOpcoesIgnorarArqTexto);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = TraduzDicitonary(tombgv7.ListaCadArquivoTexto);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = TraduzListaCargaAutomaticaManual(tombgv7.ListaCargaAutomaticaManual);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaCadManual = TraduzDicitonary(tombgv7.ListaCadManual);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = TraduzListaManutencaoArquivo(tombgv7.ListaManutencaoArquivo);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaCentralizacao = TraduzDicitonary(tombgv7.ListaCentralizacao);

                        configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = TraduzListaHorariosCargaRemota(tombgv7.ListaHorariosCargaRemota);

                        // A logo path that is not an existing file is cleared and the logo is
                        // switched off; the folder settings below are checked with
                        // Directory.Exists and only cleared.
                        if (!String.IsNullOrEmpty(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoLogotipo) && !File.Exists(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoLogotipo))
                        {
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoLogotipo = "";
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.UtilizaLogo = false;
                        }
                        if (!String.IsNullOrEmpty(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo) && !Directory.Exists(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo))
                        {
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.CaminhoPlanoFundo = "";
                        }
                        if (!String.IsNullOrEmpty(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos) && !Directory.Exists(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos))
                        {
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = "";
                        }
                        if (!String.IsNullOrEmpty(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoImagens) && !Directory.Exists(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoImagens))
                        {
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaImportacaoImagens = "";
                        }
                        if (!String.IsNullOrEmpty(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager) && !Directory.Exists(configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager))
                        {
                            configuracaoAplicacaoNegocioMgv7.FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = "";
                        }


                        configuracaoAplicacaoNegocioMgv7.Salva();

                        OnProgressoChange.Report(new Tuple<int, bool>(100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO, false));
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Builds a new list of new HorariosCargaRemotaTO objects copying five fields, so the
        /// result shares no element objects with the source. A null source list throws, which ends
        /// the configuration step through its catch.
        /// </summary>
        private static List<HorariosCargaRemotaTO> TraduzListaHorariosCargaRemota(List<HorariosCargaRemotaTO> listaHorariosCargaRemota)
        {
            List<HorariosCargaRemotaTO> listaTraduzida = new List<HorariosCargaRemotaTO>();

            foreach (var horario in listaHorariosCargaRemota)
            {
                HorariosCargaRemotaTO horarioTraduzido = new HorariosCargaRemotaTO()
                {
                    Codigo = horario.Codigo,
                    Habilitado = horario.Habilitado,
                    HoraInicio = horario.HoraInicio,
                    HoraTermino = horario.HoraTermino,
                    CodigoConfiguracaoAplicacao = horario.CodigoConfiguracaoAplicacao,
                };

                listaTraduzida.Add(horarioTraduzido);
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Builds a new dictionary holding the same entries. Parameter and result use the same MGV7
        /// enum types, so the casts do not change the values, and keys stay unique because the
        /// source is already a dictionary.
        /// </summary>
        private static Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> TraduzListaCargaAutomaticaManual(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaCargaAutomaticaManual)
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaTraduzida = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            foreach (var item in listaCargaAutomaticaManual)
            {
                listaTraduzida.Add((TipoDadoEnum)item.Key, (OpcoesComunicacaoEnum)item.Value);
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Same as above for dictionaries from data type to bool.
        /// </summary>
        private static Dictionary<TipoDadoEnum, bool> TraduzDicitonary(Dictionary<TipoDadoEnum, bool> dicionario)
        {
            Dictionary<TipoDadoEnum, bool> listaTraduzida = new Dictionary<TipoDadoEnum, bool>();

            foreach (var item in dicionario)
            {
                listaTraduzida.Add((TipoDadoEnum)item.Key, item.Value);
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Turns MGV6 OpcoesIgnorarArqTextoTO items into MGV7 ones, copying Codigo, Ignorar and
        /// TipoDado.
        /// </summary>
        private static List<OpcoesIgnorarArqTextoTO> TraduzListaOpcoesIgnorarArqTexto(List<Alnolor.MGV6.Comuns.TOs.OpcoesIgnorarArqTextoTO> listaOpcoesIgnorarArqTexto)
        {
            List<OpcoesIgnorarArqTextoTO> listaTraduzida = new List<OpcoesIgnorarArqTextoTO>();

            foreach (var item in listaOpcoesIgnorarArqTexto)
            {
                OpcoesIgnorarArqTextoTO teste = new OpcoesIgnorarArqTextoTO()
                {
                    Codigo = item.Codigo,
                    Ignorar = item.Ignorar,
                    TipoDado = item.TipoDado
                };

                listaTraduzida.Add(teste);
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Same copy pattern as TraduzListaCargaAutomaticaManual, for file-maintenance settings.
        /// </summary>
        private static Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> TraduzListaManutencaoArquivo(Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> listaManutencaoArquivo)
        {
            Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> listaTraduzida = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();

            foreach (var item in listaManutencaoArquivo)
            {
                listaTraduzida.Add((TipoDadoEnum)item.Key, (ManutencaoArquivoEnum)item.Value);
            }

            return listaTraduzida;
        }

        /// <summary>
        /// Saves every MGV6 scale parameter row through ImportaDataRow. This step can run twice in
        /// one store's migration, once for its own flag and once before scales; the second pass
        /// only when the parameter flag is off.
        /// </summary>
        private static void SincronizaDadosParametrosBalanca(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Parâmetros Balança");

                using (ParametroBalancaNegocio parametroBalancaNegocioMgv7 = new ParametroBalancaNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.ParametroBalancaNegocio parametroBalancaNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.ParametroBalancaNegocio())
                    {
                        parametroBalancaNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                        DataSet parametros = parametroBalancaNegocioMgv6.ListaRegistros();

                        foreach (DataRow registroLidoMGV7 in parametros.Tables[0].Rows)
                        {
                            parametroBalancaNegocioMgv7.ImportaDataRow(registroLidoMGV7);
                            // This field is set explicitly from its MGV6 column; a DBNull there
                            // makes Convert.ToBoolean throw, which ends the whole step through its
                            // catch.
                            parametroBalancaNegocioMgv7.BloqueiaImpressaoAtePesoRetornarZero = Convert.ToBoolean(registroLidoMGV7["PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"]);
                            parametroBalancaNegocioMgv7.Salva();

                            OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / parametros.Tables[0].Rows.Count, false));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Upserts generic texts column by column from the MGV6 rows. A null GEN_DATA throws in
        /// Convert.ToDateTime and stops the step, since there is no per-row catch.
        /// </summary>
        private static void SincronizaDadosTextoGenerico(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Texto Genérico");

                using (TextoGenericoNegocio textoGenericoNegocioMgv7 = new TextoGenericoNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.TextoGenericoNegocio textoGenericoNegocioMgv6 = new Alnolor.MGV6.Negocio.Persistencia.TextoGenericoNegocio())
                    {
                        textoGenericoNegocioMgv6.StringConexao = connectionStringLojaOrigem;

                        DataSet dadosTextoGenerico = textoGenericoNegocioMgv6.ListaRegistros();

                        foreach (DataRow registroLidoMGV7 in dadosTextoGenerico.Tables[0].Rows)
                        {
                            textoGenericoNegocioMgv7.Codigo = registroLidoMGV7["GEN_CODIGO"].ToString();
                            textoGenericoNegocioMgv7.Observacao = registroLidoMGV7["GEN_OBSERVACAO"].ToString();
                            textoGenericoNegocioMgv7.TextoGenerico = registroLidoMGV7["GEN_DADOS"].ToString();
                            textoGenericoNegocioMgv7.Data = Convert.ToDateTime(registroLidoMGV7["GEN_DATA"]);

                            if (!textoGenericoNegocioMgv7.EntidadeExiste())
                                textoGenericoNegocioMgv7.NovoRegistro = true;
                            else
                                textoGenericoNegocioMgv7.NovoRegistro = false;
                            textoGenericoNegocioMgv7.Salva();

                            OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / dadosTextoGenerico.Tables[0].Rows.Count, false));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Loads all MGV6 message lines once and copies them into MGV7 line TOs. Each message is
        /// then upserted together with the lines whose CodMsgPublicitaria equals its code, so
        /// message "5" gets every line with CodMsgPublicitaria 5.
        /// </summary>
        private static void SincronizaDadosMensagemPublicitaria(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Mensagem Publicitária");

                using (MensagemPublicitariaNegocio msgPublicitariaNegocioMGV7 = new MensagemPublicitariaNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.MensagemPublicitariaNegocio msgPublicitariaNegocioMGV6 = new Alnolor.MGV6.Negocio.Persistencia.MensagemPublicitariaNegocio())
                    {
                        using (MensagemLinhaNegocio msgLinhaNegocioMGV7 = new MensagemLinhaNegocio(lojaDestino))
                        {
                            using (Alnolor.MGV6.Negocio.Persistencia.MensagemLinhaNegocio msgLinhaNegocioMGV6 = new Alnolor.MGV6.Negocio.Persistencia.MensagemLinhaNegocio())
                            {
                                msgPublicitariaNegocioMGV6.StringConexao = connectionStringLojaOrigem;
                                DataSet dadosMensagemPublicitaria = msgPublicitariaNegocioMGV6.ListaRegistros();

                                msgLinhaNegocioMGV6.StringConexao = connectionStringLojaOrigem;
                                var listLinhasMGV6 = msgLinhaNegocioMGV6.SelecionaTOs().Cast<Alnolor.MGV6.Comuns.TOs.MensagemLinhaTO>();
                                List<MensagemLinhaTO> listaLinhas = new List<MensagemLinhaTO>();

                                foreach (Alnolor.MGV6.Comuns.TOs.MensagemLinhaTO linhaMGV6 in listLinhasMGV6)
                                {
                                    MensagemLinhaTO linhaMGV7 = new MensagemLinhaTO();
                                    CopiaPropriedades(linhaMGV6, linhaMGV7);
                                    listaLinhas.Add(linhaMGV7);
                                }

                                foreach (DataRow registroLidoMGV7 in dadosMensagemPublicitaria.Tables[0].Rows)
                                {
                                    msgPublicitariaNegocioMGV7.Codigo = registroLidoMGV7["MSG_CODIGO"].ToString();
                                    msgPublicitariaNegocioMGV7.MensagemPublicitaria.Codigo = registroLidoMGV7["MSG_CODIGO"].ToString();
                                    msgPublicitariaNegocioMGV7.MensagemPublicitaria.Observacao = registroLidoMGV7["MSG_OBSERVACAO"].ToString();
                                    msgPublicitariaNegocioMGV7.MensagemPublicitaria.Data = Convert.ToDateTime(registroLidoMGV7["MSG_DATA"]);
                                    msgPublicitariaNegocioMGV7.ListaLinha = listaLinhas.Where(l => l.CodMsgPublicitaria == Convert.ToInt32(msgPublicitariaNegocioMGV7.MensagemPublicitaria.Codigo)).ToArray();

                                    if (!msgPublicitariaNegocioMGV7.EntidadeExiste())
                                        msgPublicitariaNegocioMGV7.NovoRegistro = true;
                                    else
                                        msgPublicitariaNegocioMGV7.NovoRegistro = false;

                                    msgPublicitariaNegocioMGV7.Salva();

                                    OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / dadosMensagemPublicitaria.Tables[0].Rows.Count, false));
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Migrates keyboards in three passes: keyboard headers from MGV6 rows, then layers, then
        /// keys, each upserted with EntidadeExiste. Each pass reports a quarter of the per-row
        /// share: with 10 keyboards that is 33 / 10 / 4, which is 0 in integer math.
        /// </summary>
        private static void SincronizaDadosTeclados(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange?.Report("Teclado");

                using (TecladoNegocio tecladoNegocioMGV7 = new TecladoNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.TecladoNegocio tecladoNegocioMGV6 = new Alnolor.MGV6.Negocio.Persistencia.TecladoNegocio())
                    {
                        using (Alnolor.MGV7.Negocio.InfLayerTecladoNegocio infLayerNegocioMgv7 = new Alnolor.MGV7.Negocio.InfLayerTecladoNegocio(lojaDestino))
                        {
                            using (Alnolor.MGV7.Negocio.InfLayerTecladoNegocio infLayerNegocioMgv6 = new Alnolor.MGV7.Negocio.InfLayerTecladoNegocio())
                            {
                                using (TeclaTecladoNegocio teclaNegocioMGV7 = new TeclaTecladoNegocio(lojaDestino))
                                {
                                    using (Alnolor.MGV6.Negocio.Persistencia.TeclaTecladoNegocio teclaNegocioMGV6 = new Alnolor.MGV6.Negocio.Persistencia.TeclaTecladoNegocio())
                                    {
                                        using (ItemNegocio itemNegocioMGV7 = new ItemNegocio(lojaDestino))
                                        {
                                            tecladoNegocioMGV6.StringConexao = connectionStringLojaOrigem;
                                            DataSet dadosTecladoMGV7 = tecladoNegocioMGV6.ListaRegistros();

                                            infLayerNegocioMgv6.StringConexao = connectionStringLojaOrigem;
                                            var layersMgv6 = infLayerNegocioMgv6.SelecionaTOs().Cast<InfLayerTecladoTO>();


                                            teclaNegocioMGV6.StringConexao = connectionStringLojaOrigem;
                                            var listaTeclasMgv6 = teclaNegocioMGV6.SelecionaTOs().Cast<Alnolor.MGV6.Comuns.TOs.TeclaTecladoTO>();


                                            List<InfLayerTecladoTO> listaLayers = new List<InfLayerTecladoTO>();
                                            foreach (InfLayerTecladoTO layerMGV6 in layersMgv6)
                                            {
                                                InfLayerTecladoTO layerMGV7 = new InfLayerTecladoTO();
                                                CopiaPropriedades(layerMGV6, layerMGV7);
                                                listaLayers.Add(layerMGV7);
                                            }

                                            List<TeclaTecladoTO> listaTeclas = new List<TeclaTecladoTO>();
                                            foreach (Alnolor.MGV6.Comuns.TOs.TeclaTecladoTO teclaMGV6 in listaTeclasMgv6)
                                            {
                                                TeclaTecladoTO teclaMGV7 = new TeclaTecladoTO();
                                                CopiaPropriedades(teclaMGV6, teclaMGV7);
                                                listaTeclas.Add(teclaMGV7);
                                            }

                                            // Item codes come from the destination store. This
                                            // step does not migrate items, so only items already
                                            // present in MGV7 count.
                                            var codigoItensMGV7 = itemNegocioMGV7.SelecionaTOs().Cast<ItemTO>();

                                            foreach (DataRow registroLidoMGV7 in dadosTecladoMGV7.Tables[0].Rows)
                                            {
                                                tecladoNegocioMGV7.Codigo = registroLidoMGV7["TCL_CODIGO"].ToString();
                                                tecladoNegocioMGV7.Observacao = registroLidoMGV7["TCL_OBSERVACAO"].ToString();
                                                tecladoNegocioMGV7.DataHora = Convert.ToDateTime(registroLidoMGV7["TCL_DATA_HORA"]);

                                                if (!tecladoNegocioMGV7.EntidadeExiste())
                                                    tecladoNegocioMGV7.NovoRegistro = true;
                                                else
                                                    tecladoNegocioMGV7.NovoRegistro = false;

                                                tecladoNegocioMGV7.Salva();

                                                OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / dadosTecladoMGV7.Tables[0].Rows.Count / 4, false));
                                            }

                                            foreach (InfLayerTecladoTO layerMGV6 in layersMgv6)
                                            {
                                                CopiaPropriedades(layerMGV6, infLayerNegocioMgv7.InfLayerTecladoEntidade);

                                                infLayerNegocioMgv7.Codigo = infLayerNegocioMgv7.InfLayerTecladoEntidade.Codigo;

                                                if (!infLayerNegocioMgv7.EntidadeExiste())
                                                    infLayerNegocioMgv7.NovoRegistro = true;
                                                else
                                                    infLayerNegocioMgv7.NovoRegistro = false;

                                                infLayerNegocioMgv7.Salva();

                                                // This loop copies the layer fields, sets
                                                // NovoRegistro and calls Salva on
                                                // infLayerNegocioMgv7. layersMgv6 is a deferred
                                                // Cast, so every Count() here enumerates the source
                                                // again.
                                                OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / layersMgv6.Count() / 4, false));
                                            }

                                            // Keys are copied onto the business object one by one
                                            // and saved only when their CodItem matches an
                                            // existing MGV7 item; keys for other items are skipped
                                            // and report no progress.
                                            foreach (Alnolor.MGV6.Comuns.TOs.TeclaTecladoTO teclaMgv6 in listaTeclasMgv6)
                                            {
                                                CopiaPropriedades(teclaMgv6, teclaNegocioMGV7);

                                                // codigoItensMGV7 is a deferred Cast, so every Any
                                                // call enumerates the item sequence again.
                                                if (codigoItensMGV7.Any(i => Convert.ToInt32(i.Codigo) == teclaNegocioMGV7.CodItem))
                                                {
                                                    // Imagem is set straight from the source key after
                                                    // the reflective copy, so it holds the source value
                                                    // whether or not the copy set it.
                                                    teclaNegocioMGV7.Imagem = teclaMgv6.Imagem;

                                                    if (!teclaNegocioMGV7.EntidadeExiste())
                                                        teclaNegocioMGV7.NovoRegistro = true;
                                                    else
                                                        teclaNegocioMGV7.NovoRegistro = false;

                                                    teclaNegocioMGV7.Salva();
                                                    OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / listaTeclasMgv6.Count() / 4, false));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Upserts MGV6 images one row at a time. Each row has its own try, so a bad row is logged
        /// (message only) and the next row is still processed. Default images are skipped. An image
        /// is saved only when its bytes decode as a bitmap, and LimpaCampos resets the shared
        /// object between rows.
        /// </summary>
        private static void SincronizaDadosImagens(int lojaDestino, string connectionStringLojaOrigem)
        {
            try
            {
                OnProcessoChange.Report("Imagens");

                using (ImagemNegocio imagemNegocioMGV7 = new ImagemNegocio(lojaDestino))
                {
                    using (Alnolor.MGV6.Negocio.Persistencia.ImagemNegocio imagemNegocioMGV6 = new Alnolor.MGV6.Negocio.Persistencia.ImagemNegocio())
                    {
                        imagemNegocioMGV6.StringConexao = connectionStringLojaOrigem;
                        DataSet dadosImagens = imagemNegocioMGV6.ListaRegistros();

                        foreach (DataRow registroLidoMGV7 in dadosImagens.Tables[0].Rows)
                        {
                            try
                            {
                                imagemNegocioMGV7.Codigo = registroLidoMGV7["IMG_CODIGO"].ToString();
                                imagemNegocioMGV7.Nome = registroLidoMGV7["IMG_NOME"].ToString();
                                imagemNegocioMGV7.Observacao = registroLidoMGV7["IMG_OBSERVACAO"].ToString();
                                imagemNegocioMGV7.Posicionamento = ((PosicionamentoImagemEnum)Convert.ToInt32((registroLidoMGV7["IMG_POSICIONAMENTO"])));
                                imagemNegocioMGV7.Data = Convert.ToDateTime(registroLidoMGV7["IMG_DATA"]);
                                // A null IMG_ARQUIVO fails this cast and is handled by the per-row
                                // catch.
                                imagemNegocioMGV7.Imagem = (byte[])registroLidoMGV7["IMG_ARQUIVO"];

                                // The default check runs before any save, so default images
                                // already kept by LimpaTabelas are never overwritten. The continue
                                // also skips the progress report for that row.
                                if (ImagemNegocio.VerificaSeImagemEhPadrao(Convert.ToInt32(imagemNegocioMGV7.Codigo)))
                                    continue;

                                if (!imagemNegocioMGV7.EntidadeExiste())
                                    imagemNegocioMGV7.NovoRegistro = true;
                                else
                                    imagemNegocioMGV7.NovoRegistro = false;

                                // The insert/update choice is made before this check, but nothing
                                // is written when the bytes do not decode to a bitmap.
                                if (VerificaImagem(imagemNegocioMGV7.Imagem))
                                {
                                    imagemNegocioMGV7.Salva();
                                }

                                imagemNegocioMGV7.LimpaCampos();

                                OnProgressoChange.Report(new Tuple<int, bool>((100 / CONSTANTE_AJUSTE_BARRA_PROGRESSO) / dadosImagens.Tables[0].Rows.Count, false));
                            }
                            catch (Exception ex)
                            {
                                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex.Message, Environment.NewLine));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                File.AppendAllText(PastaLogErroWizard, String.Format("{0} - {1}{2}", DateTime.Now, ex, Environment.NewLine));
            }
        }

        /// <summary>
        /// Decodes the bytes with System.Drawing and returns true only when the result is a Bitmap,
        /// which is what GDI+ raster formats load as; metafiles load as Metafile and give false.
        /// Null bytes or any decode error also give false.
        /// </summary>
        private static bool VerificaImagem(byte[] imagemBytes)
        {
            try
            {
                using (MemoryStream ms = new MemoryStream(imagemBytes))
                {
                    using (System.Drawing.Image img = System.Drawing.Image.FromStream(ms))
                    {
                        return img is System.Drawing.Bitmap;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Copies values by property name from origem to destino through reflection. It returns
        /// false if any single property copy threw; the other properties are still copied.
        /// </summary>
        public static bool CopiaPropriedades(object origem, object destino)
        {
            bool resultado = true;
            System.Reflection.PropertyInfo[] propertiesOrigem = origem.GetType().GetProperties();
            System.Reflection.PropertyInfo[] propertiesDestino = destino.GetType().GetProperties();

            foreach (System.Reflection.PropertyInfo propertyOrigem in propertiesOrigem)
            {
                // Matches by exact, case-sensitive name.
                System.Reflection.PropertyInfo propDestino = propertiesDestino.SingleOrDefault(pd => pd.Name == propertyOrigem.Name);
                if (propDestino != null && propDestino.CanWrite == true)
                {
                    try
                    {
                        // IsValueType already covers primitives, decimal, enums, structs and
                        // nullables, so in effect only reference-type destinations other than
                        // string are skipped, such as lists, arrays and nested TOs.
                        if (propDestino.PropertyType.IsPrimitive || propDestino.PropertyType.IsValueType || propDestino.PropertyType == typeof(String) || propDestino.PropertyType == typeof(decimal))
                        {
                            // When the source type is generic with an enum first argument, such as
                            // a nullable enum, and the properties are declared in different
                            // classes, the value is unboxed to Int32 before being set. A null
                            // value leaves the destination unchanged.
                            if (propertyOrigem.PropertyType.GenericTypeArguments.Count() > 0 &&
                                    propertyOrigem.PropertyType.GenericTypeArguments[0].IsEnum && 
                                    propDestino.DeclaringType.FullName != propertyOrigem.DeclaringType.FullName)
                            {
                                if (propertyOrigem.GetValue(origem) != null)
                                {
                                    propDestino.SetValue(destino, (Int32)propertyOrigem.GetValue(origem));
                                }

                            }
                            else
                                propDestino.SetValue(destino, propertyOrigem.GetValue(origem));
                        }
                    }
                    catch (Exception)
                    {
                        // The failing property keeps its previous destination value and the loop
                        // continues.
                        resultado = false;
                    }
                }
            }
            return resultado;
        }
    }
}
