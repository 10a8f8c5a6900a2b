/*
 * Keeps the stores registered in LOJAS.LST, with the row coded -1 held apart as LojaGlobal, and
 * can write that list back as XML. CarregaArquivoCFGLojas re-parses the file only when its write
 * time is newer than the last parse; otherwise it fills each fresh instance from a static cache,
 * which keeps the static helpers that build a new Lojas per call cheap. The current store is found
 * by matching Configuracao against the text of BD.XML, or by code against
 * InformacoesMIT.LojaLogada. The one-row CFG_COM_MIT_MAN.DAT settings are also read and written
 * here. Most file access retries up to five times and logs only the final failure.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.VO;
using System.Linq;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Contém todas as lojas cadastradas
    /// </summary>
    public class Lojas
    {
        /// <summary>
        /// Registered stores in file order, without the -1 row; the list itself is the lock object
        /// while it is refilled.
        /// </summary>
        public List<LojaVO> LojasCadastradas { get; set; }
        public LojaVO LojaGlobal { get; set; }

        /// <summary>
        /// One DataSet per instance, reused by each CarregaArquivoCFGLojas call on it and exposed
        /// by DadosLojas.
        /// </summary>
        private readonly DataSet dsLojas;
        public Lojas()
        {
            dsLojas = new DataSet();
            LojasCadastradas = new List<LojaVO>();
        }

        public static string CaminhoArqConfigMitManager()
        {
            // This file sits directly in the common data area, unlike LOJAS.LST, whose folder path
            // has UPDATE removed.
            return string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum(), "CFG_COM_MIT_MAN.DAT");
        }

        /// <summary>
        /// Static state shared by all instances: the list and global store from the last parse.
        /// Instances copy from it when LOJAS.LST has not been rewritten since.
        /// </summary>
        private static List<LojaVO> CacheLojasCadastradas { get; set; } = new List<LojaVO>();
        /// <summary>
        /// Esse cache precisa ser um objeto para a variável ser nula.
        /// </summary>
        private static LojaVO CacheLojaGlobal { get; set; } = new LojaVO();
        /// <summary>
        /// Starts at DateTime.MinValue, so the first load in the process parses the file;
        /// afterwards it holds the LastWriteTime that was parsed.
        /// </summary>
        private static DateTime DataAlteracaoArquivoLojas { get; set; } = DateTime.MinValue;

        public void CarregaArquivoCFGLojas()
        {
            // Every occurrence of UPDATE in the data-area path is removed, case-sensitively,
            // before LOJAS.LST is appended.
            string nomeArquivo = string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum().Replace("UPDATE", ""), "LOJAS.LST");
            FileInfo arqCfg = new FileInfo(nomeArquivo);

            // A missing file reports a fixed early write time that still exceeds
            // DateTime.MinValue, so even then the first call enters this branch and caches an
            // empty list.
            if (arqCfg.LastWriteTime > DataAlteracaoArquivoLojas)
            {
                // Up to five immediate attempts. A successful read, or a missing file, breaks out,
                // and only the fifth exception is logged; none is thrown.
                for (int i = 1; i <= 5; i++)
                {
                    try
                    {
                        if (File.Exists(nomeArquivo))
                        {
                            // Clear removes the rows of tables kept from an earlier read on this
                            // instance before ReadXml loads the file.
                            dsLojas.Clear();
                            dsLojas.ReadXml(nomeArquivo);
                            if (dsLojas.Tables != null && dsLojas.Tables.Count > 0)
                            {
                                lock (LojasCadastradas)
                                { 
                                    LojasCadastradas.Clear();
                                    foreach (DataRow row in dsLojas.Tables[0].Rows)
                                    {
                                        // The -1 row becomes LojaGlobal instead of joining the
                                        // list. If there are several, the last one wins; a file
                                        // without one leaves LojaGlobal as it was.
                                        if (Convert.ToInt32(row["LOJ_CODIGO"]) == -1)
                                        {
                                            LojaVO loja = new LojaVO();
                                            loja.Codigo = Convert.ToInt32(row["LOJ_CODIGO"].ToString());
                                            loja.Nome = row["LOJ_NOME"].ToString();
                                            // Which column fills Configuracao depends on the
                                            // table's name; see ObtemStringConexaoFromXML.
                                            loja.Configuracao = ObtemStringConexaoFromXML(dsLojas.Tables[0], row);
                                            LojaGlobal = loja;
                                        }
                                        else
                                        {
                                            LojaVO loja = new LojaVO();
                                            loja.Codigo = Convert.ToInt32(row["LOJ_CODIGO"].ToString());
                                            loja.Nome = row["LOJ_NOME"].ToString();
                                            loja.Configuracao = ObtemStringConexaoFromXML(dsLojas.Tables[0], row);
                                            LojasCadastradas.Add(loja);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    catch (Exception ex)
                    {
                        // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                        if (i == 5)
                        {
                            LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                        }
                    }
                }

                lock (CacheLojasCadastradas)
                {
                    // The time is recorded even when all five attempts failed, so that version of
                    // the file is not read again until it is rewritten. The cache receives the
                    // same LojaVO references, not copies.
                    DataAlteracaoArquivoLojas = arqCfg.LastWriteTime;
                    CacheLojasCadastradas.Clear();
                    CacheLojasCadastradas.AddRange(LojasCadastradas);
                    CacheLojaGlobal = LojaGlobal;
                }
            }
            else lock (CacheLojasCadastradas)
            {
                // A fresh instance has an empty list and a null LojaGlobal, so a non-empty cache
                // shows up as a different count. Example: the cache holds 3 stores and the
                // instance 0, so the 3 cached references are copied in.
                bool diferente = (LojasCadastradas.Count != CacheLojasCadastradas.Count) || !object.ReferenceEquals(LojaGlobal, CacheLojaGlobal);
                if (!diferente)
                {
                    //Verifica item a item para ver se não está diferente uma da outra
                    //Para se a contagem mudou, não valida item a item
                    //Caso essa verificação de lista de lojas passe a ter problemas de performance, é possível inverter o if acima.
                    string lojasCadastradasHash = "";
                    // With equal counts and the same global object, the lists are compared by
                    // concatenating each LojaVO.Hash() in order. An instance whose entries were
                    // replaced or reordered therefore counts as different.
                    foreach (LojaVO loja in LojasCadastradas)
                        lojasCadastradasHash += loja.Hash();

                    string cacheLojasCadastradasHash = "";
                    foreach (LojaVO loja in CacheLojasCadastradas)
                        cacheLojasCadastradasHash += loja.Hash();

                    diferente = (lojasCadastradasHash != cacheLojasCadastradasHash);
                }


                // Either kind of difference restores both the list and LojaGlobal from the cache.
                // Changes held in memory on an instance are lost on reload unless the file was
                // rewritten first, for example by Salva.
                if (diferente)
                {
                    lock (LojasCadastradas)
                    {
                        LojasCadastradas.Clear();
                        LojasCadastradas.AddRange(CacheLojasCadastradas);
                    }

                    // The global store is refreshed together with the list when either differs
                    // from the cache.
                    LojaGlobal = CacheLojaGlobal;
                }
            }
        }

        /// <summary>
        /// Returns the zero-based position of the first store whose Configuracao exactly equals the
        /// full BD.XML text, or -1 when no store matches. Example: a match on the second store
        /// returns 1. LojaGlobal is never considered.
        /// </summary>
        public static int EncontraIndiceLojaAtual()
        {
            Lojas Lojas = new Lojas();
            Lojas.CarregaArquivoCFGLojas();
            if (Lojas.LojasCadastradas.Count > 0)
            {
                string strLojaAtual = Lojas.ObtemBDXML();
                int indice = 0;
                foreach (LojaVO LojaAtual in Lojas.LojasCadastradas)
                {
                    if (LojaAtual.Configuracao.Equals(strLojaAtual))
                    {
                        return indice;
                    }
                    indice++;
                }
            }
            return -1;
        }

        /// <summary>
        /// A null list makes it load LOJAS.LST itself; a supplied list is searched as given. Either
        /// way the result is the first store whose Configuracao equals the BD.XML text, otherwise
        /// null.
        /// </summary>
        public static LojaVO RetornaLojaAtual(List<LojaVO> lojasCadastradas)
        {
            Lojas Lojas = new Lojas();
            if (lojasCadastradas == null)
            {
                Lojas.CarregaArquivoCFGLojas();
                lojasCadastradas = Lojas.LojasCadastradas;
            }

            if (lojasCadastradas.Count > 0)
            {
                string strLojaAtual = Lojas.ObtemBDXML();
                foreach (LojaVO LojaAtual in lojasCadastradas)
                {
                    if (LojaAtual.Configuracao.Equals(strLojaAtual))
                        return LojaAtual;
                }
            }

            return null;
        }

        /// <summary>
        /// Matches Codigo against InformacoesMIT.LojaLogada rather than using BD.XML, and returns
        /// the first hit or null; the -1 store is not searched.
        /// </summary>
        public static LojaVO ObtemLojaLogada()
        {
            Lojas Lojas = new Lojas();
            Lojas.CarregaArquivoCFGLojas();
            List<LojaVO> lLojasCadastradas = Lojas.LojasCadastradas;

            foreach (LojaVO Loja in lLojasCadastradas)
            {
                //CWC153265 - Já estava coloca la a propriedade, o problema nao estava sendo ajustado devido a não usa-la no locate na tela, porém mesmo ajustando ainda continuava buscando configuração
                if (Loja.Codigo == InformacoesMIT.LojaLogada)
                {
                    return Loja;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns an empty string when no logged-in store is found; otherwise CheckBanco turns the
        /// store's Configuracao into a connection string and is disposed afterwards.
        /// </summary>
        public static string ObtemStringConexaoLojaLogada()
        {
            LojaVO loja = ObtemLojaLogada();
            if (loja == null)
                return string.Empty;

            using (CheckBanco cBanco = new CheckBanco())
                return cBanco.CarregaStringViaConfiguracaoViaStream(loja.Configuracao);
        }

        public static bool ValidaConexaoLojaLogada()
        {
            string strconecao = ObtemStringConexaoLojaLogada();

            // An empty result returns false without calling FuncoesGerais.ValidaConexaoBD.
            if (strconecao != string.Empty)
                return FuncoesGerais.ValidaConexaoBD(strconecao);
            else
                return false;
        }
        /// <summary>
        /// Rewrites LOJAS.LST from memory as a table named BANCOS, the global row first and then
        /// LojasCadastradas in order. Each row keeps Configuracao unchanged in LOJ_CONEXAO_LEGADO
        /// and the output of CriptografiaHelper.CriptografaStringConexao in LOJ_CONEXAO. Because of
        /// the BANCOS name, a later CarregaArquivoCFGLojas reads Configuracao back from
        /// LOJ_CONEXAO_LEGADO, and the new write time makes the next load re-parse the file.
        /// </summary>
        public void Salva(string conStringGlobal = null)
        {
            string pathLojasCadastradas = string.Format("{0}\\{1}", InfoProduto.AreaSalvacaoDadosComum().Replace("UPDATE", ""), "LOJAS.LST");

            DataSet dsArqCfg = new DataSet();
            dsArqCfg.Tables.Add(new DataTable());
            dsArqCfg.Tables[0].TableName = "BANCOS";
            DataColumn column = new DataColumn();
            column.DataType = Type.GetType("System.Int32");
            column.ColumnName = "LOJ_CODIGO";
            dsArqCfg.Tables[0].Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "LOJ_NOME";
            dsArqCfg.Tables[0].Columns.Add(column);

            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "LOJ_CONEXAO";
            dsArqCfg.Tables[0].Columns.Add(column);

            //Caso não seja a tela de configuração salva a string antiga de Conexão, pois ambas podem ser utilizadas ainda
            column = new DataColumn();
            column.DataType = Type.GetType("System.String");
            column.ColumnName = "LOJ_CONEXAO_LEGADO";
            dsArqCfg.Tables[0].Columns.Add(column);

            if (LojaGlobal != null)
            {
                DataRow row = dsArqCfg.Tables[0].NewRow();

                // The global row's LOJ_CONEXAO comes from
                // FuncoesBanco.ObtemConnectionStringGlobal, given conStringGlobal when one is
                // passed. LojaGlobal.Configuracao fills only the legacy column.
                string conGlobal = conStringGlobal == null ? FuncoesBanco.ObtemConnectionStringGlobal() : FuncoesBanco.ObtemConnectionStringGlobal(conStringGlobal);
                row["LOJ_CODIGO"] = LojaGlobal.Codigo;
                row["LOJ_NOME"] = LojaGlobal.Nome;
                row["LOJ_CONEXAO"] = CriptografiaHelper.CriptografaStringConexao(conGlobal);
                row["LOJ_CONEXAO_LEGADO"] = LojaGlobal.Configuracao;
                dsArqCfg.Tables[0].Rows.Add(row);
            }

            foreach (LojaVO Loja in LojasCadastradas)
            {
                DataRow row = dsArqCfg.Tables[0].NewRow();
                row["LOJ_CODIGO"] = Loja.Codigo;
                row["LOJ_NOME"] = Loja.Nome;
                row["LOJ_CONEXAO"] = CriptografiaHelper.CriptografaStringConexao(Loja.Configuracao);
                row["LOJ_CONEXAO_LEGADO"] = Loja.Configuracao;
                dsArqCfg.Tables[0].Rows.Add(row);
            }

            // WriteXml stores data without a schema, so on reading the column types are inferred;
            // that is why CarregaArquivoCFGLojas converts LOJ_CODIGO with Convert.
            dsArqCfg.WriteXml(pathLojasCadastradas);
        }

        /// <summary>
        /// Replaces BD.XML with dadosArquivo, the text that EncontraIndiceLojaAtual and
        /// RetornaLojaAtual compare against Configuracao. It tries up to five times with a 100 ms
        /// pause after each failure. Success returns at once while the finally still closes the
        /// writer, and the fifth failure is logged without throwing.
        /// </summary>
        public static void SalvaBDXML(string dadosArquivo)
        {
            string pathBDXML = InfoProduto.AreaSalvacaoDadosComum() + @"\BD.XML";

            for (int i = 1; i <= 5; i++)
            {
                StreamWriter sw = null;

                try
                {
                    if (File.Exists(pathBDXML))
                        File.Delete(pathBDXML);

                    sw = new StreamWriter(pathBDXML);
                    sw.Write(dadosArquivo);

                    return;
                }
                catch (Exception ex)
                {
                    // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                    if (i == 5)
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                    }

                    System.Threading.Thread.Sleep(100);
                }
                finally
                {
                    if (sw != null)
                        sw.Close();
                }
            }
        }
        /// <summary>
        /// Returns the whole BD.XML text, or an empty string when the file is absent or all five
        /// immediate attempts fail.
        /// </summary>
        public string ObtemBDXML()
        {
            string pathBDXML = InfoProduto.AreaSalvacaoDadosComum() + @"\BD.XML";

            string result = string.Empty;

            if (File.Exists(pathBDXML))
            {
                for (int i = 1; i <= 5; i++)
                {
                    StreamReader sr = null;

                    try
                    {
                        sr = new StreamReader(pathBDXML);

                        result = sr.ReadToEnd();

                        break;
                    }
                    catch (Exception ex)
                    {
                        // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                        if (i == 5)
                        {
                            LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                        }
                    }
                    finally
                    {
                        if (sr != null)
                            sr.Close();
                    }
                }
            }

            return result;
        }
        
        /// <summary>
        /// Returns the instance's own DataSet. An instance filled from the static cache, rather
        /// than by parsing, has no rows from LOJAS.LST here.
        /// </summary>
        public DataSet DadosLojas
        {
            get
            {
                return dsLojas;
            }
        }

        /// <summary>
        /// Builds a one-row CfgMITManager table from the arguments, plus the current time in
        /// STS_DATA, writes it over CFG_COM_MIT_MAN.DAT, then calls
        /// AtualizaStatusTodosMitPlayers(false). Any failure retries the whole step at once; the
        /// fifth is logged and shown in a MessageBox.
        /// </summary>
        public static void SalvaCfgMitManagerToXml(
            string ip,
            int porta,
            string chaveCripto,
            bool utilizaICMP,
            int portaMitW,
            int portaWcfTcp,
            int portaWcfHttp,
            bool usaHttp,
            bool permiteIpRepetido)
        {
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    string pathConfigMitManager = CaminhoArqConfigMitManager();

                    DataTable dsArqCfgMitManager = new DataTable();
                    dsArqCfgMitManager.TableName = "CfgMITManager";
                    DataColumn column = new DataColumn();
                    column.DataType = typeof(string);
                    column.ColumnName = "IP";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(int);
                    column.ColumnName = "PORTA";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = Type.GetType("System.DateTime");
                    column.ColumnName = "STS_DATA";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(string);
                    column.ColumnName = "CHAVE_CRIPTO";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(bool);
                    column.ColumnName = "UTILIZA_ICMP";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(int);
                    column.ColumnName = "PORTAMITW";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(int);
                    column.ColumnName = "PORTA_WCF_TCP";
                    dsArqCfgMitManager.Columns.Add(column);

                    column = new DataColumn();
                    column.DataType = typeof(int);
                    column.ColumnName = "PORTA_WCF_HTTP";
                    dsArqCfgMitManager.Columns.Add(column);


                    column = new DataColumn();
                    column.DataType = typeof(bool);
                    column.ColumnName = "USA_HTTP";
                    dsArqCfgMitManager.Columns.Add(column);


                    column = new DataColumn();
                    column.DataType = typeof(bool);
                    column.ColumnName = "PERMITE_IP_REPETIDO";
                    dsArqCfgMitManager.Columns.Add(column);

                    DataRow row = dsArqCfgMitManager.NewRow();
                    row["IP"] = ip;
                    // Column lookup by name falls back to case-insensitive matching, so Porta sets
                    // the PORTA column.
                    row["Porta"] = porta;
                    row["STS_DATA"] = DateTime.Now;
                    row["CHAVE_CRIPTO"] = chaveCripto;
                    row["UTILIZA_ICMP"] = utilizaICMP;
                    row["PORTAMITW"] = portaMitW;
                    row["PORTA_WCF_TCP"] = portaWcfTcp;
                    row["PORTA_WCF_HTTP"] = portaWcfHttp;
                    row["USA_HTTP"] = usaHttp;
                    row["PERMITE_IP_REPETIDO"] = permiteIpRepetido;

                    dsArqCfgMitManager.Rows.Add(row);

                    // AtualizaStatusTodosMitPlayers catches its own exceptions, so only building
                    // and writing the file can cause a retry.
                    dsArqCfgMitManager.WriteXml(pathConfigMitManager);

                    /* atualiza os registros mit padrão */
                    AtualizaStatusTodosMitPlayers(false);

                }
                catch (Exception ex)
                {
                    // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                    if (i == 5)
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                        MessageBox.Show(string.Format("Ocorreu um erro durante o processo:\n\n Erro: {0}", ex.Message), "Erro");
                    }

                    continue;
                }

                break;
            }

        }

        /// <summary>
        /// Passes status to MIT.AtualizaStatusCfgTodosMIT once per registered store, using the
        /// connection string CheckBanco derives from each Configuracao; LojaGlobal is skipped. The
        /// first exception stops the remaining stores and is logged and shown, not rethrown.
        /// </summary>
        public static void AtualizaStatusTodosMitPlayers(bool status)
        {
            try
            {
                Lojas Lojas = new Lojas();
                Lojas.CarregaArquivoCFGLojas();

                using (CheckBanco cBanco = new CheckBanco())
                {
                    foreach (LojaVO Loja in Lojas.LojasCadastradas)
                    {
                        string conn = cBanco.CarregaStringViaConfiguracaoViaStream(Loja.Configuracao);
                        MIT.AtualizaStatusCfgTodosMIT(status, conn);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                MessageBox.Show(string.Format("Ocorreu um erro durante o processo:\n\n Erro: {0}", ex.Message), "Erro");
            }
        }

        /// <summary>
        /// Returns the first row of CFG_COM_MIT_MAN.DAT, or null when the file is missing, has no
        /// rows, or all five immediate read attempts fail.
        /// </summary>
        public static DataRow CarregaConfigMitManager()
        {
            DataRow dr = null;

            if (File.Exists(CaminhoArqConfigMitManager()))
            {
                for (int i = 1; i <= 5; i++)
                {
                    try
                    {
                        using (DataSet dsCfgMitManager = new DataSet())
                        {
                            dsCfgMitManager.ReadXml(CaminhoArqConfigMitManager());

                            if (dsCfgMitManager.Tables.Count > 0 && dsCfgMitManager.Tables[0].Rows.Count > 0)
                            {
                                dr = dsCfgMitManager.Tables[0].Rows[0];
                            }

                            break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                        if (i == 5)
                        {
                            LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                        }
                    }
                }
            }

            return dr;
        }

        /// <summary>
        /// Returns DateTime.MinValue when the file is absent; there is no retry here.
        /// </summary>
        public static DateTime DataModificacaoConfigMitManager()
        {
            if(File.Exists(CaminhoArqConfigMitManager()))
            {
                FileInfo file = new FileInfo(CaminhoArqConfigMitManager());
                return file.LastWriteTime;
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Always returns a VO; with no row, its properties keep their constructed values. IP and
        /// PORTA must exist, and each other setting is read only if its column is present. Columns
        /// come from the XML elements, and WriteXml leaves out null values, so a null chaveCripto
        /// saved earlier gives no CHAVE_CRIPTO column and ChaveCriptografia stays unset.
        /// </summary>
        public static ConfiguracaoComunicaoVO CarregaConfigMitManagerTO()
        {
            ConfiguracaoComunicaoVO to = new ConfiguracaoComunicaoVO();
            DataRow row = CarregaConfigMitManager();
            if (row != null)
            {
                to.IPServidor = row["IP"].ToString();
                to.PortaComunicaoMITPlayer = Convert.ToInt32(row["PORTA"]);

                if (row.Table.Columns.Contains("UTILIZA_ICMP"))
                    to.UtilizaProtocoloICMP = Convert.ToBoolean(row["UTILIZA_ICMP"]);

                if (row.Table.Columns.Contains("CHAVE_CRIPTO"))
                    to.ChaveCriptografia = row["CHAVE_CRIPTO"].ToString();

                if (row.Table.Columns.Contains("PORTAMITW"))
                    to.PortaServidorWEB = Convert.ToInt32(row["PORTAMITW"]);

                if (row.Table.Columns.Contains("PORTA_WCF_TCP"))
                    to.PortaWS_TCP = Convert.ToInt32(row["PORTA_WCF_TCP"]);

                if (row.Table.Columns.Contains("PORTA_WCF_HTTP"))
                    to.PortaWS_HTTP = Convert.ToInt32(row["PORTA_WCF_HTTP"]);

                if (row.Table.Columns.Contains("USA_HTTP"))
                    to.UtilizaHTTP = Convert.ToBoolean(row["USA_HTTP"]);

                if (row.Table.Columns.Contains("PERMITE_IP_REPETIDO"))
                    to.PermiteIpRepetido = Convert.ToBoolean(row["PERMITE_IP_REPETIDO"]);
            }

            return to;

        }

        /// <summary>
        /// Reads STS_DATA from the first row. A missing file, missing row or unconvertible value
        /// leaves Metodos.DateTimeMinSQL(); only file-reading errors are retried, up to five times.
        /// </summary>
        public static DateTime DataUltimaAlteracao()
        {
            DateTime retorno = Metodos.DateTimeMinSQL();
            string nomeArq = CaminhoArqConfigMitManager();
            for (int i = 1; i <= 5; i++)
            {
                try
                {
                    if (File.Exists(nomeArq))
                    {
                        DataSet dsStatus = new DataSet();
                        dsStatus.ReadXml(nomeArq);
                        if (dsStatus.Tables.Count > 0 && dsStatus.Tables[0].Rows.Count > 0)
                        {
                            try
                            {
                                retorno = Convert.ToDateTime(dsStatus.Tables[0].Rows[0]["STS_DATA"]);
                            }
                            catch
                            {
                                // nada
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // CWC26322 - Trata possíveis erros durante o carregamento da lojas
                    if (i == 5)
                    {
                        LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Erro);
                    }

                    continue;
                }
                break;
            }

            return retorno;
        }

        /// <summary>
        /// Returns the first store whose Codigo equals codigo after a fresh load, or null; the -1
        /// store is not searched.
        /// </summary>
        public static LojaVO SelecionaPorCodigo(int codigo)
        {
            Lojas Lojas = new Lojas();
            Lojas.CarregaArquivoCFGLojas();
            List<LojaVO> lLojasCadastradas = Lojas.LojasCadastradas;

            foreach (LojaVO Loja in lLojasCadastradas)
            {
                if (Loja.Codigo.Equals(codigo))
                {
                    return Loja;
                }
            }
            return null;
        }
        /// <summary>
        /// Ignores case and leading or trailing spaces on both sides, so a search for " abc " finds
        /// ABC; nome must not be null.
        /// </summary>
        public static LojaVO SelecionaPorNome(string nome)
        {
            Lojas Lojas = new Lojas();
            Lojas.CarregaArquivoCFGLojas();
            List<LojaVO> lLojasCadastradas = Lojas.LojasCadastradas;

            foreach (LojaVO Loja in lLojasCadastradas)
            {
                if (Loja.Nome.ToUpper().Trim().Equals(nome.ToUpper().Trim()))
                {
                    return Loja;
                }
            }
            return null;
        }
        /// <summary>
        /// True only with exactly one registered store; LojaGlobal does not count.
        /// </summary>
        public static Boolean LojaUnicaConfigurada()
        {
            Lojas Lojas = new Lojas();
            Lojas.CarregaArquivoCFGLojas();
            return Lojas.LojasCadastradas.Count == 1;
        }

        /// <summary>
        /// Método irá decifrar a string de conexão armazenada no arquivo XML.
        /// </summary>
        /// <param name="table"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        private static string ObtemStringConexaoFromXML(DataTable table, DataRow row)
        {
            // Salva always names its table BANCOS, so files it writes are read from
            // LOJ_CONEXAO_LEGADO, while any other table name reads LOJ_CONEXAO. The column's text
            // is returned as stored.
            if (table.TableName == "BANCOS") 
                return row["LOJ_CONEXAO_LEGADO"].ToString();
            
            return row["LOJ_CONEXAO"].ToString();

        }

        /// <summary>
        /// Maps each registered store to a TO.LojaTO marked active, with TipoConexao MIT, Codigo as
        /// text and Configuracao copied as is, then appends LojaGlobal last when present.
        /// </summary>
        public List<TO.LojaTO> ObtemLojasCadastradasTO()
        {
            List<TO.LojaTO> retorno = new List<TO.LojaTO>();
            foreach (var item in LojasCadastradas)
            {
                TO.LojaTO lojaTo = new TO.LojaTO();
                lojaTo.Codigo = item.Codigo.ToString();
                lojaTo.Nome = item.Nome;
                lojaTo.Ativo = true;
                lojaTo.StringConexaoSenhaDesmascarada = item.Configuracao;
                lojaTo.TipoConexao = CheckBanco.TipoConexaoEnum.MIT;
                retorno.Add(lojaTo);
            }

            //Adiciona a loja Global, caso exista.
            if (LojaGlobal != null)
            {
                TO.LojaTO lojaGlobal = new TO.LojaTO();
                lojaGlobal.Codigo = LojaGlobal.Codigo.ToString();
                lojaGlobal.Nome = LojaGlobal.Nome;
                lojaGlobal.Ativo = true;
                lojaGlobal.StringConexaoSenhaDesmascarada = LojaGlobal.Configuracao;
                lojaGlobal.TipoConexao = CheckBanco.TipoConexaoEnum.MIT;
                retorno.Add(lojaGlobal);
            }
            return retorno;
        }
        
    }
}
