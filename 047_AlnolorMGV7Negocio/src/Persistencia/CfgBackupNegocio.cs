/*
 * Keeps the single backup configuration in tbCfgBackup and runs the backups it describes.
 * EfetuaBackup creates a time-stamped work folder inside the configured backup folder, copies
 * LOJAS.LST there, writes one .BAK per loja database through MetodosBD.FazBackupBD, zips the
 * folder, deletes it, and then, if the zip exists, prunes old zips and can record the backup time.
 * EfetuaBackupLojasParaSuporte writes the same pieces directly into a given folder without
 * zipping. During each database backup it moves the Arquivos table's rows into
 * dbTempMGV6.dbo.ArquivosTMP and copies them back afterwards. FCfgBackupTO is the shared state
 * that ObtemParametros reads when Salva runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Alnolor.Componentes;
using Alnolor.Componentes.Enum;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class CfgBackupNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current configuration. Before saving the last backup time, EfetuaBackup replaces it with
        /// the cfg argument, so the save writes whatever that argument holds.
        /// </summary>
        public CfgBackupTO FCfgBackupTO = null;

        public CfgBackupNegocio()
        {
            ConstroiObj();
        }

        public CfgBackupNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiObj();
        }

        private void ConstroiObj()
        {
            UtilizaConexaoMatriz = true;
            FCfgBackupTO = new CfgBackupTO();
            SQLObj = new tbCfgBackup();
            Tabela = SQLObj.Nome;
            Chave = "BKP_CODIGO";
        }

        /// <summary>
        /// Only BKP_COMPUTADOR_RESPONSAVEL tolerates DBNull. The Convert calls on the other columns
        /// throw on a null value.
        /// </summary>
        private CfgBackupTO MontaTO(DataRow drAtual)
        {
            CfgBackupTO cfgBackupTO = new CfgBackupTO();
            cfgBackupTO.Pastabackup = drAtual["BKP_PASTA_BKP"].ToString();
            cfgBackupTO.NivelCompactacao = (CompactacaoEnum) Convert.ToInt16(drAtual["BKP_NIVEL_COMPACTACAO"]);
            cfgBackupTO.HorarioBackup = Convert.ToDateTime(drAtual["BKP_HORARIO_BACKUP"]);
            cfgBackupTO.DataUltimoBkp = Convert.ToDateTime(drAtual["BKP_DATA_ULTIMO_BKP"]);
            cfgBackupTO.Codigo = drAtual["BKP_CODIGO"].ToString();
            cfgBackupTO.Ativo = Convert.ToBoolean(drAtual["BKP_ATIVO"]);
            cfgBackupTO.ApagarBackups = Convert.ToBoolean(drAtual["BKP_APAGAR_BKP"]);
            cfgBackupTO.DiasParaApagarBackups = Convert.ToInt32(drAtual["BKP_DIAS_APAGAR_BKP"]);
            cfgBackupTO.ComputadorResponsavelBackup = Metodos.DBNullAsString(drAtual["BKP_COMPUTADOR_RESPONSAVEL"]);
            return cfgBackupTO;
        }


        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] spParms =
                {
                    Funcoes.CriaParametro("BKP_CODIGO", FCfgBackupTO.Codigo),
                    Funcoes.CriaParametro("BKP_ATIVO", FCfgBackupTO.Ativo),
                    Funcoes.CriaParametro("BKP_DATA_ULTIMO_BKP", FCfgBackupTO.DataUltimoBkp),
                    Funcoes.CriaParametro("BKP_HORARIO_BACKUP", FCfgBackupTO.HorarioBackup),
                    Funcoes.CriaParametro("BKP_PASTA_BKP", FCfgBackupTO.Pastabackup),
                    Funcoes.CriaParametro("BKP_NIVEL_COMPACTACAO", (int) FCfgBackupTO.NivelCompactacao),
                    Funcoes.CriaParametro("BKP_APAGAR_BKP", FCfgBackupTO.ApagarBackups),
                    Funcoes.CriaParametro("BKP_DIAS_APAGAR_BKP", FCfgBackupTO.DiasParaApagarBackups),
                    Funcoes.CriaParametro("BKP_COMPUTADOR_RESPONSAVEL", FCfgBackupTO.ComputadorResponsavelBackup)
                };
            return spParms;
        }


        /// <summary>
        /// Merge copies the rows into a new first table, so the DataSet overload's Tables[0] check
        /// applies to them.
        /// </summary>
        public void AtualizaDados(DataTable dados)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add().Merge(dados);
            AtualizaDados(ds);
        }

        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                FCfgBackupTO = MontaTO(drAtual); //carrega os dados do DataSet para o DTO. 
                Codigo = drAtual[Chave].ToString();
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// The folder actually stored is the value after both AdicionaBarraAoPath and GetUNCPath,
        /// applied in that order after base validation.
        /// </summary>
        public override void ValidaSalvar()
        {
            base.ValidaSalvar();
            FCfgBackupTO.Pastabackup = Funcoes.AdicionaBarraAoPath(FCfgBackupTO.Pastabackup);
            FCfgBackupTO.Pastabackup = FCfgBackupTO.Pastabackup.GetUNCPath();
        }


        public override void LimpaCampos()
        {
            FCfgBackupTO = ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds a new object on each call. Convert.ToDateTime of a time-only string yields
        /// today's date at midnight, and 7 days means ApagaArquivosDeBackupVelhos deletes zips that
        /// are 7 or more days old.
        /// </summary>
        public CfgBackupTO ValorPadrao()
        {
            CfgBackupTO cfg = new CfgBackupTO();
            cfg.Codigo = "1";
            cfg.DataUltimoBkp = new DateTime(1900, 1, 1);
            cfg.HorarioBackup = Convert.ToDateTime("00:00:00");
            cfg.NivelCompactacao = CompactacaoEnum.Normal;
            cfg.Pastabackup = @"C:\\Backup\";
            cfg.Ativo = true;
            cfg.ApagarBackups = true;
            cfg.DiasParaApagarBackups = 7;
            cfg.ComputadorResponsavelBackup = string.Empty;
            return cfg;
        }

        /// <summary>
        /// Returns true only when the zip file exists and the zip step reported no problem files.
        /// Exceptions from folder creation or from a database backup propagate to the caller.
        /// </summary>
        public bool EfetuaBackup(CfgBackupTO cfg, bool salvaDataHoraBkp)
        {
            bool sucesso = false;

            LoggerApp.GeraLog("Início do backup do MGV6", CategoriaLogAplicacao.CategoriaInicializacao,
                              InformacoesMGV.ModoCentral, true);
            string pastaTmp = CriaPastaBackupTemporario(cfg);
            RelizaBackupArquivoLojas(pastaTmp);
            // Backs up every loja, with no progress callback, and leaves the Arquivos table
            // untouched.
            RealizaBackupBancos(pastaTmp, false, null, false);


            List<string> arquivosComProblema;
            string arquivoCompactado = CompactaArquivoBackup(cfg, pastaTmp, out arquivosComProblema);


            // The work folder is deleted before the zip is checked, so it is removed whether or
            // not compression produced a file.
            ApagaPastaTemporaria(pastaTmp);

            if (File.Exists(arquivoCompactado))
            {
                ApagaArquivosDeBackupVelhos(cfg);


                // Assigning cfg to the field lets ObtemParametros pick up the new DataUltimoBkp,
                // along with every other value in cfg.
                if (salvaDataHoraBkp)
                {
                    cfg.DataUltimoBkp = DateTime.Now;
                    FCfgBackupTO = cfg;
                    Salva();
                }

                // Problem files are only logged. Pruning and the date save have already happened,
                // but the method still returns false.
                if (arquivosComProblema.Count > 0)
                {
                    LoggerApp.GeraLog("Arquivos com problema no backup: " + string.Join(Environment.NewLine, arquivosComProblema.ToArray()), CategoriaLogAplicacao.CategoriaThreadErro, InformacoesMGV.ModoCentral, true);
                }
                else
                {
                    sucesso = true;
                }

                LoggerApp.GeraLog("Fim do backup do MGV6", CategoriaLogAplicacao.CategoriaInicializacao, InformacoesMGV.ModoCentral, true);
            }
            return sucesso;
        }

        /// <summary>
        /// The folder name uses the pattern day, month, two-digit year, underscore, hour and
        /// minute. Two runs in the same minute therefore share one folder, and the Exists check
        /// makes the second run reuse it.
        /// </summary>
        private string CriaPastaBackupTemporario(CfgBackupTO cfg)
        {
            // Verifica se a Pasta de destino existe e se caso contrario, a cria
            string txtDiretorioComum = cfg.Pastabackup + @"\";
            // Existence is tested on the path with a backslash appended, but the path created is
            // the unmodified folder. CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(txtDiretorioComum)) Directory.CreateDirectory(cfg.Pastabackup);
            string pastaTmp = cfg.Pastabackup + @"\" + DateTime.Now.ToString("ddMMyy_HHmm");
            if (!Directory.Exists(pastaTmp)) Directory.CreateDirectory(pastaTmp);
            return pastaTmp;
        }

        /// <summary>
        /// Copies the file over any existing copy. A missing source is logged and returns false,
        /// and both callers shown ignore that result.
        /// </summary>
        public static bool RelizaBackupArquivoLojas(string pasta)
        {
            //realiza o backup do lojas.lst
            string arquivoLojasLst = InfoProduto.AreaSalvacaoDadosComum().CompositeFullPath("LOJAS.LST");
            if (File.Exists(arquivoLojasLst))
            {
                File.Copy(arquivoLojasLst, pasta.CompositeFullPath("LOJAS.LST"), true);
                return true;
            }
            else
            {
                LoggerApp.GeraLog("Arquivo de lojas não encontrado! Arquivo: " + arquivoLojasLst, CategoriaLogAplicacao.CategoriaErrosBalanca, InformacoesMGV.ModoCentral, true);
                return false;
            }
        }

        /// <summary>
        /// Writes VERIFICACAO.TXT in the backup folder: the backup's date and machine and each file
        /// it holds with its size, so a copy can be checked against it.
        /// </summary>
        public static void AdicionaArquivoDeVerificacao(string pasta)
        {
            // The first line is the timestamp and machine name separated by ';'. Each later line
            // is a file name and its length in bytes, for top-level files only.
            List<string> linhas = new List<string> { DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") + ";" + Environment.MachineName };
            foreach (string arquivo in Directory.GetFiles(pasta))
                linhas.Add(Path.GetFileName(arquivo) + ";" + new FileInfo(arquivo).Length);
            File.WriteAllLines(pasta.CompositeFullPath("VERIFICACAO.TXT"), linhas);
        }

        /// <summary>
        /// For each loja it logs the start, reports progress, runs ExecutaBackup, logs the end,
        /// then sleeps TIME_OUT_CMD_SQL milliseconds. The first failure logs, then throws and ends
        /// the loop.
        /// </summary>
        private void RealizaBackupBancos(string pasta, bool apagaConteudoTabelaArquivos, BackupDelegate metodoDeletate, bool apenasBcoGlobal)
        {
            //realiza o backup do banco das lojas
            LojaNegocio lojas = new LojaNegocio();
            List<AbstractTO> listaLojas = lojas.SelecionaTOs();
            if (apenasBcoGlobal)
                listaLojas.RemoveAll(e => Convert.ToInt16(e.Codigo) >= 0);

            int bancoAtual = 0;
            foreach (LojaTO loja in listaLojas)
            {
                SqlConnectionStringBuilder bconSql = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                LogAlnolorMessageNegocio logDb = LogAlnolorMessageNegocio.ObtemInstancia(loja.CodigoInt);

                try
                {
                    logDb.GeraLogProcesso10SemBalanca(EventosLogEnumP10.EventoInicioBackup, RetornoMsgLogEnum.RetornoComandoIniciando,
                        LogAlnolorMessageSituacaoEnum.sucesso);
                    bancoAtual++;
                    // The counter is incremented first, so the callback receives 1 of N for the
                    // first database and N of N for the last.
                    if (metodoDeletate != null)
                        metodoDeletate.Invoke(bconSql.InitialCatalog, bancoAtual, listaLojas.Count());

                    ExecutaBackup(loja, pasta, apagaConteudoTabelaArquivos);

                    logDb.GeraLogProcesso10SemBalanca(EventosLogEnumP10.EventoInicioBackup, RetornoMsgLogEnum.RetornoComandoFinalizado,
                        LogAlnolorMessageSituacaoEnum.sucesso);
                }
                catch (Exception e)
                {
                    logDb.GeraLogProcesso10SemBalanca(EventosLogEnumP10.EventoInicioBackup, RetornoMsgLogEnum.RetornoComandoFinalizado,
                        LogAlnolorMessageSituacaoEnum.falha);
                    LoggerApp.GeraLog(CategoriaLogAplicacao.CategoriaErrosBalanca, e, GetType().Name, MethodBase.GetCurrentMethod().Name, InformacoesMGV.ModoCentralLoja, true);
                    // Messages containing 'access is denied' or 'NEGADO', compared in upper case,
                    // become a NegocioException with a fixed code. Any other error is rethrown.
                    if (e.Message.ToUpper().Contains("Access is denied".ToUpper()) || e.Message.ToUpper().Contains("NEGADO"))
                        throw new NegocioException("115667");
                    throw e;
                }

                Thread.Sleep(TIME_OUT_CMD_SQL); //Interval em milessegundo para execucao do SQL
            }
        }

        private void ExecutaBackup(LojaTO loja, string pasta, bool apagaConteudoTabelaArquivos)
        {
            SqlConnectionStringBuilder bconSql = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
            // The file is named after the database catalog with the same minute-level timestamp
            // pattern, for example catalog_ddMMyy_HHmm.BAK.
            String arquivoBackupBase = String.Format("{0}_{1}.BAK", bconSql.InitialCatalog, DateTime.Now.ToString("ddMMyy_HHmm"));

            using (MetodosBD metodosBD = new MetodosBD(loja.CodigoInt))
            {
                bool tabelaArquivosMovida = false;
                // If the move fails, it returns false and the backup still runs with the Arquivos
                // rows in place.
                if (apagaConteudoTabelaArquivos)
                {
                    tabelaArquivosMovida = MoveTabelaArquivosParaBancoTemp(loja.StringConexaoSenhaDesmascarada, loja.CodigoInt);
                }

                try
                {
                    // Efetua o backup do banco de dados utilizando o metodo do proprio SQL
                    metodosBD.FazBackupBD(pasta, arquivoBackupBase, bconSql.InitialCatalog, false, string.Empty, loja.StringConexaoSenhaDesmascarada);
                }
                finally
                {
                    // The finally block copies the rows back even if the backup throws. A failed
                    // move skips the copy-back, and a failed copy-back stops the run with an error.
                    if (tabelaArquivosMovida)
                    {
                        if (!CopiaTabelaArquivosParaBancoOficial(loja.StringConexaoSenhaDesmascarada, loja.CodigoInt))
                            throw new InvalidOperationException("Falha ao restaurar a tabela Arquivos a partir de dbTempMGV6.dbo.ArquivosTMP.");
                    }
                }
            }
        }

        private void ApagaPastaTemporaria(string pasta)
        {
            Directory.Delete(pasta, true);
        }

        /// <summary>
        /// The zip name takes its own DateTime.Now, so it can differ by a minute from the work
        /// folder's name. The returned list is what EfetuaBackup treats as problem files.
        /// </summary>
        private string CompactaArquivoBackup(CfgBackupTO cfg, string pastaTmp, out List<string> arquivosComProblema)
        {
            //realiza a compactação do backup na pasta de backup
            String backupFinal = cfg.Pastabackup + Path.DirectorySeparatorChar + "Backup_" + DateTime.Now.ToString("ddMMyy_HHmm") + ".zip";
            arquivosComProblema = ZipUtil.ZipFiles(pastaTmp, backupFinal, null, false, cfg.NivelCompactacao, true);
            return backupFinal;
        }

        /// <summary>
        /// Age is measured from each file's CreationTime. Only top-level files matching
        /// Backup_*.ZIP are checked, and on Windows that match ignores case, so the .zip names
        /// written by CompactaArquivoBackup are included. A failed delete is logged, and a failure
        /// of that log is swallowed, so one locked file does not stop the rest.
        /// </summary>
        private void ApagaArquivosDeBackupVelhos(CfgBackupTO cfg)
        {
            if (cfg.ApagarBackups)
            {
                string[] arquivos = Directory.GetFiles(cfg.Pastabackup, "Backup_*.ZIP", SearchOption.TopDirectoryOnly);
                foreach (string f in arquivos)
                {
                    FileInfo fi = new FileInfo(f);
                    int dias = fi.CreationTime.ElapsedDays(DateTime.Now);
                    if (dias >= cfg.DiasParaApagarBackups)
                    {
                        try
                        {
                            File.Delete(f);
                            LoggerApp.GeraLog("Arquivo de backup apagado com sucesso! Arquivo: " + fi.FullName , CategoriaLogAplicacao.CategoriaInicializacao, InformacoesMGV.ModoCentral, true);
                        }
                        catch (Exception e1)
                        {
                            try
                            {
                                LoggerApp.GeraLog("Erro ao apagar arquivo " + fi.FullName + " - Erro: " + e1.Message, CategoriaLogAplicacao.CategoriaInicializacao, InformacoesMGV.ModoCentral, true);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Executa o backup direto para um diretorio. Nao utilizar zip ou criptografia.
        /// </summary>
        public void EfetuaBackupLojasParaSuporte(string pastaParaBkp, BackupDelegate metodoDelegate, bool apenasBcoGlobal)
        {
            // Unlike EfetuaBackup, this writes no zip and empties the Arquivos table around each
            // database backup. The caller can filter to negative-code lojas and receive progress.
            RelizaBackupArquivoLojas(pastaParaBkp);
            RealizaBackupBancos(pastaParaBkp, true, metodoDelegate, apenasBcoGlobal);
        }

        /// <summary>
        /// Receives the catalog name, the 1-based position and the total count of databases.
        /// </summary>
        public delegate void BackupDelegate(string banco, int bancoAtual, int totalBancos);

        /// <summary>
        /// Creates dbTempMGV6 if needed, drops any earlier ArquivosTMP, and copies Arquivos into a
        /// new ArquivosTMP. Only then does it delete every row of Arquivos. Any exception is logged
        /// and returns false.
        /// </summary>
        public bool MoveTabelaArquivosParaBancoTemp(string strCon, int codigoLoja)
        {
            try
            {
                using (new CfgBackupNegocio(codigoLoja))
                {

                    SqlConnectionStringBuilder bconSql = new SqlConnectionStringBuilder(strCon);

                    string script = @"
                    use master; 
                    GO                   

                    IF DB_ID ('dbTempMGV6') IS NULL 
                    begin
                      create database dbTempMGV6;
                    end                    
                    GO

                    use dbTempMGV6;                    
                    GO

                    IF  EXISTS (SELECT * FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[ArquivosTMP]') AND type in (N'U'))
                    BEGIN
                      drop table dbTempMGV6.dbo.ArquivosTMP;
                    END                    
                    GO

                    use [{0}];  -- nome do Banco de Dados de Origem                    
                    GO

                    select * into dbTempMGV6.dbo.ArquivosTMP from [{0}].dbo.arquivos;                    
                    GO
                    ";

                    // Doubling ']' keeps the name valid inside brackets. For example, a]b becomes
                    // [a]]b].
                    script = string.Format(script, bconSql.InitialCatalog.Replace("]", "]]"));


                    SqlConnection con = new SqlConnection(strCon);
                    try
                    {

                        ScriptExec scriptExecutor = new ScriptExec();
                        // The script holds GO separators and is handed to ScriptExec as separate
                        // lines.
                        string[] script1 = script.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
                        scriptExecutor.ConteudoScript = script1;
                        scriptExecutor.ShowProgress = false;
                        scriptExecutor.UtilizaEncodingUTF8 = true;
                        scriptExecutor.StrConexao = strCon;
                        scriptExecutor.Passo = 50;
                        scriptExecutor.Run();

                        // The delete runs on its own connection only after Run returns. If Run
                        // throws, the rows are not deleted and the method returns false.
                        con.Open();
                        // limpa tabela de arquivos
                        script = string.Format("delete [{0}].dbo.arquivos;", bconSql.InitialCatalog.Replace("]", "]]"));
                        SqlCommand com = new SqlCommand(script, con);
                        com.ExecuteNonQuery();
                    }
                    finally
                    {
                        con.Close();
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.CategoriaErrosBalanca, e, GetType().Name, MethodBase.GetCurrentMethod().Name, InformacoesMGV.ModoCentral, true);
                return false;
            }
        }

        /// <summary>
        /// Inserts every ArquivosTMP row back into Arquivos through a CfgBackupNegocio whose
        /// Conexao is the opened connection. ArquivosTMP is not dropped here, and the next move
        /// drops it. Any exception is logged and returns false.
        /// </summary>
        public bool CopiaTabelaArquivosParaBancoOficial(string strCon, int codigoLoja)
        {
            try
            {
                using (CfgBackupNegocio negocio = new CfgBackupNegocio(codigoLoja))
                {

                    SqlConnection con = new SqlConnection(strCon);
                    try
                    {
                        con.Open();
                        negocio.Conexao = con;
                        SqlConnectionStringBuilder bconSql = new SqlConnectionStringBuilder(strCon);
                        // SELECT * depends on ArquivosTMP having Arquivos' column order, which
                        // holds because it was created by SELECT INTO from that table.
                        string sql = @"insert into [{0}].dbo.Arquivos select * from dbTempMGV6.dbo.ArquivosTMP  ";
                        sql = string.Format(sql, bconSql.InitialCatalog.Replace("]", "]]"));
                        negocio.Executa(sql);
                    }
                    finally
                    {
                        con.Close();
                    }
                    return true;
                }
            }
            catch (Exception e)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.CategoriaErrosBalanca, e, GetType().Name, MethodBase.GetCurrentMethod().Name, InformacoesMGV.ModoCentral, true);
                return false;
            }
        }
    }
}
