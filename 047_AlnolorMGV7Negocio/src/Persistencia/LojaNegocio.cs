/*
 * Keeps the list of stores in an XML file, LOJAS.LST, in the common data area, and in central mode
 * mirrors it into the tbLojas table; the entry with code -1 is the central database. Reads go
 * through CarregaArquivoLojas, which keeps the parsed DataSet in a static cache keyed by the
 * file's write time, and MontaListaLojas, which filters rows, turns them into LojaTO objects and
 * sorts them by code. Writes go through Salva, which rebuilds the whole file, backs up the old one
 * and, in central mode, calls SalvaLojasNoBanco to replace tbLojas in one transaction.
 * VerificaSePrecisaAtualizarArquivoLojas uses the version date kept on both sides to decide which
 * side to copy. Other members copy entities between store databases, manage linked servers and
 * apply the licence's store limits.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;

using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Criptografia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

using Alnolor.Componentes;
using static Alnolor.Componentes.CheckBanco;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Utils;
using System.Collections;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Lmp;
using System.Reflection;
using System.Linq;
using System.Threading;
using System.Diagnostics;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Business object for one store row, held in FLojaTO, plus static helpers that work on the
    /// whole store list. The constructor points the inherited query helpers (Seleciona, Executa,
    /// ExecutaEscalar) at tbLojas with LOJ_CODIGO as the key. In the central modes those helpers
    /// use the matrix connection.
    /// </summary>
    public class LojaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current store record. AtualizaDados fills it and LimpaCampos clears it. ObtemParametros
        /// reads it when a tbLojas row is inserted. SalvaLojasNoBanco assigns each store to it in
        /// turn before each insert.
        /// </summary>
        public LojaTO FLojaTO;
        /// <summary>
        /// Name of the second table written to LOJAS.LST. It holds one row with the version date of
        /// the list, which RetornaDataUltimaModificacao reads back.
        /// </summary>
        private const string NOME_TABLE_CFG = "CFG";
        /// <summary>
        /// Name of the first table of LOJAS.LST. It has one row per store, including the central
        /// entry -1, with the columns defined in CriaTabelaTemp.
        /// </summary>
        private const string NOME_TABLE_BANCOS = "BANCOS";
        /// <summary>
        /// Last DataSet read from LOJAS.LST, shared by every instance and thread.
        /// CarregaArquivoLojas returns this same object while the file's write time equals
        /// dataUltimaModificacaoLojaslst, so callers must only read from it.
        /// </summary>
        private static DataSet DsLojaCached { get; set; }

        /// <summary>
        /// Lock taken by CarregaArquivoLojas around its disk read and by Salva around the backup
        /// and the write. This keeps a read from running while the file is being replaced within
        /// this process.
        /// </summary>
        public static object locker = new object();
        /// <summary>
        /// Write time of LOJAS.LST when DsLojaCached was filled. Starting at MinValue makes the
        /// first call read from disk.
        /// </summary>
        private static DateTime dataUltimaModificacaoLojaslst = DateTime.MinValue;

        /// <summary>
        /// Sets UtilizaConexaoMatriz in both central modes, so queries built on this object run
        /// against the matrix database, where tbLojas lives.
        /// </summary>
        public LojaNegocio() : base()
        {
            FLojaTO = new LojaTO();
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;

            SQLObj = new tbLojas();
            Tabela = SQLObj.Nome;
            Chave = "LOJ_CODIGO";
        }

        /// <summary>
        /// Builds FLojaTO from the first row of the first table only; any other rows are ignored.
        /// An empty table clears the fields instead. The data-updated event is raised in both
        /// cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                FLojaTO = MontaTO(dados.Tables[0].Rows[0]);
            }
            else
            {
                LimpaCampos();
            }

            //Atualiza a lista dos eventos definidos na classe AbstratcCadastro
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets only the identification, contact and connection fields, and sets TipoConexao back
        /// to ADO. CEP, the web service URL, port, protocol, keyword, Ativo, DipSequencial and the
        /// balance count keep their previous values. Then it raises the empty-record event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            FLojaTO.Codigo = string.Empty;
            FLojaTO.Nome = string.Empty;
            FLojaTO.Endereco = string.Empty;
            FLojaTO.Responsavel = string.Empty;
            FLojaTO.Telefone = string.Empty;
            FLojaTO.Email = string.Empty;

            FLojaTO.StringConexaoSenhaDesmascarada = string.Empty;
            FLojaTO.TipoConexao = TipoConexaoEnum.ADO;
            FLojaTO.EnderecoIP = string.Empty;
            FLojaTO.SharedKey = string.Empty;
            FLojaTO.DeviceId = string.Empty;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameters for the tbLojas insert, named exactly as the columns and taken from FLojaTO.
        /// Optional values are sent as DBNull. This covers an empty URL, an empty keyword, a port
        /// or protocol not above zero, and null IP, shared key, unit id or CNPJ. The connection
        /// string and keyword are encrypted with CriptografiaMGV6, the same form the file keeps.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            object urlWebService = DBNull.Value;
            if (!string.IsNullOrEmpty(FLojaTO.UrlDoWebService))
                urlWebService = FLojaTO.UrlDoWebService;

            object palavraChave = DBNull.Value;
            if (!string.IsNullOrEmpty(FLojaTO.PalavraChave))
                palavraChave = CriptografiaMGV6.Criptografa(FLojaTO.PalavraChave);

            object porta = DBNull.Value;
            // The port is sent only when it is above zero. With Porta 0, or null if the property
            // is nullable, the column gets DBNull. With Porta 1433 it gets 1433.
            if (FLojaTO.Porta > 0)
                porta = FLojaTO.Porta;

            object protocolo = DBNull.Value;
            if (FLojaTO.Protocolo > 0)
                protocolo = FLojaTO.Protocolo;

            SqlParameter[] parms = new SqlParameter[] { 
                new SqlParameter("LOJ_CODIGO", FLojaTO.Codigo),
                new SqlParameter("LOJ_CEP", FLojaTO.CEP),
                new SqlParameter("LOJ_CONEXAO", CriptografiaMGV6.Criptografa(FLojaTO.StringConexaoSenhaDesmascarada)),
                new SqlParameter("LOJ_EMAIL", FLojaTO.Email),
                new SqlParameter("LOJ_ENDERECO", FLojaTO.Endereco),
                new SqlParameter("LOJ_NOME", FLojaTO.Nome),
                new SqlParameter("LOJ_RESPONSAVEL", FLojaTO.Responsavel),
                new SqlParameter("LOJ_TELEFONE", FLojaTO.Telefone),
                new SqlParameter("LOJ_TIPO_CONEXAO", FLojaTO.TipoConexao),
                new SqlParameter("LOJ_URL_WEB_SERVICE", urlWebService),
                new SqlParameter("LOJ_PORTA", porta),
                new SqlParameter("LOJ_PROTOCOLO", protocolo),
                new SqlParameter("LOJ_PALAVRA_CHAVE", palavraChave),
                new SqlParameter("LOJ_ENDERECO_IP", FLojaTO.EnderecoIP.NullAsDBNull()),
                new SqlParameter("LOJ_SHARED_KEY", FLojaTO.SharedKey.NullAsDBNull()),
                new SqlParameter("LOJ_UNIT_ID", FLojaTO.DeviceId.NullAsDBNull()),
                new SqlParameter("LOJ_ATIVO", FLojaTO.Ativo),
                new SqlParameter("LOJ_QTD_BALANCAS", FLojaTO.QuantidadeBalancas),
                new SqlParameter("LOJ_DIP_SEQUENCIAL", FLojaTO.DipSequencial.ToString()),
                new SqlParameter("LOJ_CNPJ", FLojaTO.Cnpj.NullAsDBNull())
            };
            return parms;
        }
        /// <summary>
        /// Returns the file system's last write time of LOJAS.LST in the common data area. Returns
        /// DateTime.MinValue when the file does not exist. This is the file's own time, not the
        /// version date kept inside it.
        /// </summary>
        public static DateTime DataHoraUltimaAtualizacaoArqLojas()
        {
            string nomeArquivo = InfoProduto.AreaSalvacaoDadosComum() + "\\LOJAS.LST";
            if (File.Exists(nomeArquivo))
            {
                FileInfo file = new FileInfo(nomeArquivo);
                return file.LastWriteTime;
            }
            else
                return DateTime.MinValue;
        }


        /// <summary>
        /// Looks the store up in the full file list, including the central entry, and compares
        /// codes as text. For example, 5 matches "5" but not "05". Returns null when nothing
        /// matches.
        /// </summary>
        public LojaTO SelecionaPorCodigo(int codigo)
        {
            //Na matriz com ou sem controle de lojas o arquivo de LOJAS.lst tem que ser validado ao carregar a loja
            List<AbstractTO> lstLojas = SelecionaTOs();
            foreach (LojaTO loja in lstLojas)
            {
                if (((AbstractTO)(loja)).Codigo.Equals(codigo.ToString()))
                {
                    return loja;
                }
            }
            return null;
        }
        /// <summary>
        /// File list from the common data area, with neither the central-only filter nor the
        /// stores-only filter applied.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            string dir = InfoProduto.AreaSalvacaoDadosComum();
            return SelecionaTOs(dir);
        }

        /// <summary>
        /// Reads LOJAS.LST from Pasta as a DataSet. A missing file gives an empty DataSet with no
        /// tables, which MontaListaLojas turns into an empty list. An unchanged file returns the
        /// cached DataSet without touching the disk.
        /// </summary>
        private DataSet CarregaArquivoLojas(string Pasta)
        {
            DataSet dsLojas = new DataSet();
            string nomeArquivo = Pasta.CompositeFullPath("LOJAS.LST");
            FileInfo fileInfo = new FileInfo(nomeArquivo);
            if (fileInfo.Exists)
            {
                //Evita leitura do disco quando o LOJAS.lst ainda não foi alterado desde a última leitura
                if (fileInfo.LastWriteTime == dataUltimaModificacaoLojaslst)
                {
                    return DsLojaCached;
                }

                lock (locker)
                {
                    // Up to five attempts, for example while another process still holds the file.
                    // After the fifth failure the error is logged and rethrown to the caller.
                    for (int i = 1; i <= 5; i++)
                    {
                        try
                        {
                            // Each attempt starts from a new DataSet, so tables left half-filled
                            // by a failed ReadXml are not carried into the next attempt.
                            dsLojas = new DataSet();
                            dsLojas.ReadXml(nomeArquivo);
                            DsLojaCached = dsLojas;
                            // The time stored here was read by FileInfo before ReadXml ran,
                            // because FileInfo keeps the values it loaded for Exists. If the file
                            // is rewritten during the read, the next call sees a newer time and
                            // reads the file again.
                            dataUltimaModificacaoLojaslst = fileInfo.LastWriteTime;
                            break;
                        }
                        catch (Exception erro)
                        {
                            if (i == 5)
                            {
                                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, erro, nameof(LojaNegocio), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                                throw erro;
                            }

                            // Waits 100 ms between attempts. Four waits come before the fifth
                            // attempt, about 400 ms in all.
                            System.Threading.Thread.Sleep(100);
                            continue;
                        }
                    }
                }
            }

            return dsLojas;
        }
        /// <summary>
        /// Reads the file from Pasta and builds the filtered, code-sorted list. When both flags are
        /// true, only the central entry is returned, because apenasBaseCentral is tested first.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string Pasta, Boolean apenasBaseCentral, Boolean apenasBasesMGV)
        {
            DataSet dsLojas = CarregaArquivoLojas(Pasta);
            return MontaListaLojas(dsLojas, apenasBaseCentral, apenasBasesMGV);
        }

        /// <summary>
        /// Turns one row from either the file or tbLojas into a LojaTO. The file is written without
        /// a schema, so after ReadXml its columns are strings and any column that was null in every
        /// row is absent. The Contains and DBNull checks and the Convert calls handle both sources.
        /// A column not present leaves the LojaTO default in place.
        /// </summary>
        private LojaTO MontaTO(DataRow row)
        {
            LojaTO oLoja = new LojaTO();
            oLoja.Codigo = (row["LOJ_CODIGO"]).ToString();
            oLoja.Nome = (row["LOJ_NOME"]).ToString();
            oLoja.StringConexaoSenhaDesmascarada = CriptografiaMGV6.Descriptografa(row["LOJ_CONEXAO"].ToString());

            #region aplica o nome da aplicação na string de conexão
            // Parses the decrypted connection string. A string that SqlConnectionStringBuilder
            // cannot parse throws here and aborts building the whole list.
            SqlConnectionStringBuilder connectionString = new SqlConnectionStringBuilder(oLoja.StringConexaoSenhaDesmascarada);
            // Puts the file name of the running executable into the connection string, so SQL
            // Server sessions show which program opened them. For example, a process started from
            // C:\x\App.exe sends App.exe.
            connectionString.ApplicationName = Path.GetFileName(Process.GetCurrentProcess().MainModule.FileName);
            // Mono's SqlClient knows no context connection (the keyword throws there).
            if (Type.GetType("Mono.Runtime") == null)
                connectionString.ContextConnection = false; // em virtude do SQL Server no applicationName, dá pau. Nem todas as versões aceitam, somente 2012.  Client Profile Instance Access - View Solutions Identification Key: 575951 Product: SQL Server 2012
            // The TO keeps the rebuilt, decrypted string. Salva and ObtemParametros encrypt it
            // again when it is written.
            oLoja.StringConexaoSenhaDesmascarada = connectionString.ConnectionString;
            #endregion

            oLoja.Endereco = (row["LOJ_ENDERECO"]).ToString();
            oLoja.CEP = (row["LOJ_CEP"]).ToString();
            oLoja.Telefone = (row["LOJ_TELEFONE"]).ToString();
            oLoja.Responsavel = (row["LOJ_RESPONSAVEL"]).ToString();
            oLoja.Email = (row["LOJ_EMAIL"]).ToString();

            //Verifica se existe a coluna, e somente adiciona valor se não for nula, para manter compatibilidade com versões anteriores
            if (row.Table.Columns.Contains("LOJ_URL_WEB_SERVICE") &&
                (!row["LOJ_URL_WEB_SERVICE"].Equals(DBNull.Value)))
            {
                oLoja.UrlDoWebService = row["LOJ_URL_WEB_SERVICE"].ToString();
            }
            if (row.Table.Columns.Contains("LOJ_PORTA") &&
                (!row["LOJ_PORTA"].Equals(DBNull.Value)))
            {
                oLoja.Porta = Convert.ToInt32(row["LOJ_PORTA"]);
            }
            if (row.Table.Columns.Contains("LOJ_PROTOCOLO") &&
                (!row["LOJ_PROTOCOLO"].Equals(DBNull.Value)))
            {
                oLoja.Protocolo = Convert.ToInt32(row["LOJ_PROTOCOLO"]);
            }
            if (row.Table.Columns.Contains("LOJ_PALAVRA_CHAVE") &&
                (!row["LOJ_PALAVRA_CHAVE"].Equals(DBNull.Value)))
            {
                // The keyword is decrypted when possible. If Descriptografa throws, the stored
                // text is kept as it is.
                try
                {
                    oLoja.PalavraChave =
                        CriptografiaMGV6.Descriptografa(System.Convert.ToString(row["LOJ_PALAVRA_CHAVE"]));
                }
                catch
                {
                    oLoja.PalavraChave = System.Convert.ToString(row["LOJ_PALAVRA_CHAVE"]);
                }
            }
            if (row.Table.Columns.Contains("LOJ_TIPO_CONEXAO"))
            {
                oLoja.TipoConexao = (TipoConexaoEnum)Convert.ToInt16(row["LOJ_TIPO_CONEXAO"]);
            }

            // Gives the TO delegates back into this class, so a LojaTO can ask whether it is the
            // principal store and list its secondary stores. Each such call creates and disposes
            // its own LojaNegocio or configuration object.
            oLoja.EstaMarcadaComoPrincipalHandler = EstaMarcadaComoPrincipal;

            // Convert.ToString turns DBNull into an empty string, so a null IP comes back as "".
            if (row.Table.Columns.Contains("LOJ_ENDERECO_IP"))
                oLoja.EnderecoIP = Convert.ToString(row["LOJ_ENDERECO_IP"]);

            if (row.Table.Columns.Contains("LOJ_UNIT_ID"))
                oLoja.DeviceId = row["LOJ_UNIT_ID"].DBNullAsString();

            if (row.Table.Columns.Contains("LOJ_SHARED_KEY"))
                oLoja.SharedKey = row["LOJ_SHARED_KEY"].DBNullAsString();


            oLoja.SelecionaLojasSecundariasTO = SelecionaLojasSecundarias;

            // Lists written before these columns existed load their stores as active.
            if (row.Table.Columns.Contains("LOJ_ATIVO") && row["LOJ_ATIVO"] != DBNull.Value)
                oLoja.Ativo = Convert.ToBoolean(row["LOJ_ATIVO"]);
            // The file holds this value as text and tbLojas receives it as a string through
            // ObtemParametros. Convert.ToInt32 reads both forms.
            if (row.Table.Columns.Contains("LOJ_DIP_SEQUENCIAL") && row["LOJ_DIP_SEQUENCIAL"] != DBNull.Value)
                oLoja.DipSequencial = Convert.ToInt32(row["LOJ_DIP_SEQUENCIAL"]);
            if (row.Table.Columns.Contains("LOJ_QTD_BALANCAS") && row["LOJ_QTD_BALANCAS"] != DBNull.Value)
                oLoja.QuantidadeBalancas = Convert.ToInt32(row["LOJ_QTD_BALANCAS"]);
            if (row.Table.Columns.Contains("LOJ_CNPJ"))
                oLoja.Cnpj = row["LOJ_CNPJ"].DBNullAsString();

            return oLoja;
        }
        /// <summary>
        /// Builds LojaTO objects from the first table, skipping rows by their numeric code. With
        /// apenasBaseCentral only code -1 is kept; with apenasBasesMGV code -1 is dropped. A
        /// non-numeric code throws. The list is sorted by CodigoInt, so the codes 3, -1, 1 come out
        /// as -1, 1, 3. A DataSet with no tables gives an empty list.
        /// </summary>
        private List<AbstractTO> MontaListaLojas(DataSet dsLojas, Boolean apenasBaseCentral, Boolean apenasBasesMGV)
        {
            List<AbstractTO> lstLojas = new List<AbstractTO>();

            if (dsLojas.Tables != null && dsLojas.Tables.Count > 0)
            {
                foreach (DataRow oRow in dsLojas.Tables[0].Rows)
                {
                    if (apenasBaseCentral)
                    {
                        if (Convert.ToInt32(oRow["LOJ_CODIGO"]) != -1)
                        {
                            continue;
                        }
                    }
                    else if (apenasBasesMGV)
                    {
                        if (Convert.ToInt32(oRow["LOJ_CODIGO"]) == -1)
                        {
                            continue;
                        }
                    }

                    lstLojas.Add(MontaTO(oRow));
                }
            }

            //Ordena a lista de lojas por código de loja
            lstLojas.Sort((l1, l2) => (l1 as LojaTO).CodigoInt.CompareTo((l2 as LojaTO).CodigoInt));

            return lstLojas;
        }


        /// <summary>
        /// Loads the current principal-store configuration and tells whether its
        /// CodigoDaLojaPrincipal equals id. Returns false when there is no configuration or it has
        /// no store.
        /// </summary>
        private static bool EstaMarcadaComoPrincipal(int id, int numeroDaUnidadeDeNegocio)
        {
            bool estaMarcadaComoPrincipal = false;
            using (ConfiguracaoLojaPrincipalNegocio configuracaoNegocio = new ConfiguracaoLojaPrincipalNegocio())
            {
                configuracaoNegocio.CarregaConfiguracaoAtual();

                if (configuracaoNegocio.Entidade != null && configuracaoNegocio.Entidade.Loja != null)
                {
                    estaMarcadaComoPrincipal = configuracaoNegocio.Entidade.CodigoDaLojaPrincipal == id;
                }
            }
            return estaMarcadaComoPrincipal;
        }


        /// <summary>
        /// Unfiltered file list from the given folder, central entry included.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string Pasta)
        {
            return SelecionaTOs(Pasta, false, false);
        }

        /// <summary>
        /// Retorna a lista de lojas da tabela lojas do banco de dados.
        /// Esta lista pode ser diferente da lista do arquivo de lojas(LOJAS.LST) pois as lojas podem ser inseridas ou excluídas diretamente no BD sem o MGV é notificado tal alteração.
        /// </summary>
        /// <param name="apenasBaseCentral">Indica se retornará apenas a base do Global.</param>
        /// <param name="apenasBasesMGV">Indica que retornará apenas as bases do MGV(Lojas),
        /// excluindo portanto a base do Global.</param>
        /// <returns></returns>
        public List<LojaTO> SelecionaLojasNoBD(bool apenasBaseCentral = false, bool apenasBasesMGV = false, bool respeitaLimitacao = true)
        {
            // Reads every row of tbLojas through this object's connection, then applies the same
            // code filters and sorting as the file list. By default it also applies the licence
            // limit. The result can differ from LOJAS.LST.
            string query = "Select * from tbLojas";
            DataSet ds = Seleciona(query, null);
            return AplicaLimitacao(MontaListaLojas(ds, apenasBaseCentral, apenasBasesMGV).ConvertAll(l => (LojaTO)l), respeitaLimitacao);
        }

        /// <summary>
        /// With respeitaLimitacao, keeps the central entry (code -1) and only as many stores as the licence allows (InformacoesMGV.MaxLojasLMP).
        /// </summary>
        private static List<LojaTO> AplicaLimitacao(List<LojaTO> lojas, bool respeitaLimitacao)
        {
            if (!respeitaLimitacao)
                return lojas;

            // The counter is shared by the whole Where, and || skips the decrement for the central
            // entry. Because the list is sorted by code, the lowest codes are kept. With
            // MaxLojasLMP 2 and codes -1, 1, 2, 3, the result is -1, 1, 2. With 0, only -1
            // remains.
            int permitidas = InformacoesMGV.MaxLojasLMP;
            return lojas.Where(l => l.Codigo == "-1" || permitidas-- > 0).ToList();
        }

        /// <summary>
        /// Uses a temporary instance to read tbLojas, optionally limited by the licence, and
        /// returns the store whose numeric code matches. Returns null when the store is absent or
        /// falls beyond the licensed count.
        /// </summary>
        public static LojaTO SelecionaLojasNoBDPeloId(int codigoDaLoja, bool respeitaLimitacao)
        {
            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                return lojaNegocio.SelecionaLojasNoBD(false, false, respeitaLimitacao).FirstOrDefault(l => l.CodigoInt == codigoDaLoja);
            }
        }

        /// <summary>
        /// Retorna a lista de lojas da tabela lojas do banco de dados que tenham web service configurado.
        /// </summary>
        /// <returns></returns>
        public List<LojaTO> SelecionaLojasNoBDComWebService()
        {
            // Only rows whose web service URL is not NULL; an empty string still counts as
            // configured.
            string query = "Select * from tbLojas where LOJ_URL_WEB_SERVICE IS NOT NULL";
            DataSet ds = Seleciona(query, null);
            return MontaListaLojas(ds, false, false).ConvertAll(l => (LojaTO)l);
        }

        public LojaTO SelecionaLojasNoBDPeloId(int codigoDaLoja)
        {
            // The code is an int formatted into the text, so only digits and a minus sign can
            // reach the query.
            string query = String.Format("Select * from tbLojas where loj_codigo = {0}", codigoDaLoja);
            DataSet ds = Seleciona(query, null);
            List<LojaTO> lojas = MontaListaLojas(ds, false, false).ConvertAll(l => (LojaTO)l);

            LojaTO loja = null;
            if (lojas != null && lojas.Any())
                loja = lojas.FirstOrDefault();
            return loja;
        }

        /// <summary>
        /// In either central mode, returns the store whose number Funcoes.GetLojaLogada reports,
        /// looked up in the file list. Otherwise returns the first non-central store, which is the
        /// lowest code. Returns null on any exception or an empty list. It always reads the common
        /// data area.
        /// </summary>
        private static LojaTO RetornaLojaLogada()
        {
            try
            {
                if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                {
                    int numeroDaLojaLogada = Funcoes.GetLojaLogada();
                    return LojaNegocio.RetornaLoja(numeroDaLojaLogada);
                }
                else
                {
                    List<LojaTO> lista = RetornaListaSomenteLojas("");
                    if (lista.Count > 0)
                    {
                        return lista[0];
                    }
                    else
                        return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the central entry (code -1) from the file in mainDir, or from the common data
        /// area when mainDir is empty. Returns null when the file has no such entry or does not
        /// exist.
        /// </summary>
        public static LojaTO RetornaDadosCentral(string mainDir = "")
        {
            if (mainDir == String.Empty)
                mainDir = InfoProduto.AreaSalvacaoDadosComum();

            LojaNegocio lojaNegocio = new LojaNegocio();
            List<AbstractTO> lstLojas = lojaNegocio.SelecionaTOs(mainDir, true, false);
            if (lstLojas.Count == 0) return null;
            return lstLojas[0] as LojaTO;
        }

        /// <summary>
        /// Every entry of the file, central included, sorted by code.
        /// </summary>
        public static List<LojaTO> RetornaListaLojas(string mainDir = "")
        {
            if (mainDir == String.Empty)
                mainDir = InfoProduto.AreaSalvacaoDadosComum();

            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                List<LojaTO> lstLojas = lojaNegocio.SelecionaTOs(mainDir, false, false).ConvertAll(l => (LojaTO)l);
                return lstLojas;
            }
        }

        /// <summary>
        /// Whole file list from the common data area, licence-limited when asked; the central entry
        /// is never cut.
        /// </summary>
        public static List<LojaTO> RetornaListaLojas(bool respeitaLimitacao)
        {
            return AplicaLimitacao(RetornaListaLojas(""), respeitaLimitacao);
        }

        /// <summary>
        /// Stores only, from the common data area, with the licence limit applied when asked.
        /// </summary>
        public static List<LojaTO> RetornaListaSomenteLojas(bool respeitaLimitacao)
        {
            return AplicaLimitacao(RetornaListaSomenteLojas(""), respeitaLimitacao);
        }

        /// <summary>
        /// Every entry except the central one, sorted by code. Most list edits in this class start
        /// from this list, and Salva adds the central entry back.
        /// </summary>
        public static List<LojaTO> RetornaListaSomenteLojas(string mainDir = "")
        {
            if (mainDir == String.Empty)
                mainDir = InfoProduto.AreaSalvacaoDadosComum();

            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                List<LojaTO> lstLojas = lojaNegocio.SelecionaTOs(mainDir, false, true).ConvertAll(l => (LojaTO)l);
                return lstLojas;
            }
        }
        /// <summary>
        /// Loads the stores into the process-wide settings under lockerLojasConfiguradas. It sets
        /// LojaLogada, which is null in pure central mode. In the central modes it sets LojaCentral
        /// and the matrix connection string. Then it registers each store's connection under its
        /// numeric code. RetornaLojaLogada reads the common data area even when mainDir points
        /// elsewhere.
        /// </summary>
        public static void ObtemLojasConfiguradas(string mainDir = "")
        {
            lock (lockerLojasConfiguradas)
            {
                #region Carrega configurações de lojas

                List<LojaTO> lstLojas = RetornaListaSomenteLojas(mainDir);

                if (InformacoesMGV.ModoCentral)
                    InformacoesMGV.LojaLogada = null;
                else
                    InformacoesMGV.LojaLogada = RetornaLojaLogada();

                //Na matriz carrega os dados da central
                if (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja)
                {
                    InformacoesMGV.LojaCentral = RetornaDadosCentral(mainDir);

                    if (InformacoesMGV.LojaCentral != null)
                        ControleConexoesBancos.Objeto.StringConexaoMatriz = InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada;
                }

                //Insere as configurações das lojas na classe de controle de conexões
                foreach (LojaTO loja in lstLojas)
                    ControleConexoesBancos.Objeto.AdicionaConexaoUN(loja.CodigoInt, loja.StringConexaoSenhaDesmascarada);

                #endregion
            }
        }

        /// <summary>
        /// Only tests whether LOJAS.LST exists in the common data area; it does not check its
        /// content.
        /// </summary>
        public static bool VerificaArquivoLojasExiste()
        {
            string nomeArquivo = InfoProduto.AreaSalvacaoDadosComum() + "\\LOJAS.LST";
            return File.Exists(nomeArquivo);
        }

        /// <summary>
        ///     Salva o arquivo de lojas mantendo um cache em próprio objeto.
        /// </summary>
        /// <param name="listaDeLojas">Lista de lojas.</param>
        /// <param name="dataVersaoArquivo">Data da versão do arquivo.</param>
        /// <param name="listaCompleta">Se a lista ja esta completa, apenas com a loja do sevidor.</param>
        /// <param name="salvaListaNoBD">Se é para salvar a lista de lojas na tabela tbLojas no BD.</param>
        public static void Salva(List<LojaTO> listaDeLojas, DateTime dataVersaoArquivo, bool listaCompleta = false, bool salvaListaNoBD = true)
        {
            Logger.GeraLog("Salvando lista de lojas...", CategoriaLogAplicacao.INFO);

            string nomeArquivo = InfoProduto.AreaSalvacaoDadosComum() + "\\LOJAS.LST";

            // Builds a fresh DataSet with the full schema; the file is always rewritten whole from
            // listaDeLojas.
            DataSet dsLojas = CriaTabelaTemp();

            // Unless the list is already complete, the central entry is merged in. A list holding
            // only -1 replaces the central entry, for example [central'] becomes [stores from the
            // file…, central']. Any other list gets the file's current central entry appended when
            // it has none, which adds it to the caller's own list.
            if (!listaCompleta)
            {
                if (listaDeLojas.Count == 1 && listaDeLojas[0].CodigoInt == -1)
                {
                    LojaTO lojaCentral = listaDeLojas[0];
                    listaDeLojas = RetornaListaSomenteLojas("");
                    listaDeLojas.Add(lojaCentral);
                }
                else
                {
                    LojaTO lojaCentral = RetornaDadosCentral("");
                    if (lojaCentral != null && !listaDeLojas.Exists(l => l.CodigoInt == -1))
                    {
                        listaDeLojas.Add(lojaCentral);
                    }
                }
            }

            foreach (LojaTO oLoja in listaDeLojas)
            {
                DataRow rowLoja = dsLojas.Tables[0].NewRow();
                rowLoja["LOJ_CODIGO"] = oLoja.Codigo;
                rowLoja["LOJ_NOME"] = oLoja.Nome;
                // Every connection string is written encrypted, and the keyword below also.
                // MontaTO decrypts them on load.
                rowLoja["LOJ_CONEXAO"] = CriptografiaMGV6.Criptografa(oLoja.StringConexaoSenhaDesmascarada);

                rowLoja["LOJ_ENDERECO"] = oLoja.Endereco;
                rowLoja["LOJ_CEP"] = oLoja.CEP;
                rowLoja["LOJ_TELEFONE"] = oLoja.Telefone;
                rowLoja["LOJ_RESPONSAVEL"] = oLoja.Responsavel;
                rowLoja["LOJ_EMAIL"] = oLoja.Email;
                rowLoja["LOJ_TIPO_CONEXAO"] = (int)oLoja.TipoConexao;

                if (rowLoja.Table.Columns.Contains("LOJ_URL_WEB_SERVICE"))
                {
                    // A null URL becomes DBNull, but an empty string is written as an empty value.
                    rowLoja["LOJ_URL_WEB_SERVICE"] = oLoja.UrlDoWebService != null ? (object)oLoja.UrlDoWebService : DBNull.Value;
                }

                if (rowLoja.Table.Columns.Contains("LOJ_PORTA"))
                    rowLoja["LOJ_PORTA"] = oLoja.Porta == null ? DBNull.Value : (object)oLoja.Porta;

                if (rowLoja.Table.Columns.Contains("LOJ_PROTOCOLO"))
                    rowLoja["LOJ_PROTOCOLO"] = oLoja.Protocolo == null ? DBNull.Value : (object)oLoja.Protocolo;

                if (rowLoja.Table.Columns.Contains("LOJ_PALAVRA_CHAVE"))
                {
                    // A keyword that is null, empty or only spaces is written as DBNull; any other
                    // keyword is encrypted.
                    if (oLoja.PalavraChave != null &&
                        oLoja.PalavraChave.Trim().Length > 0)
                    {
                        rowLoja["LOJ_PALAVRA_CHAVE"] =
                            CriptografiaMGV6.Criptografa(oLoja.PalavraChave);
                    }
                    else
                    {
                        rowLoja["LOJ_PALAVRA_CHAVE"] =
                            DBNull.Value;
                    }
                }

                if (rowLoja.Table.Columns.Contains("LOJ_ENDERECO_IP"))
                {
                    rowLoja["LOJ_ENDERECO_IP"] = oLoja.EnderecoIP;
                }

                if (rowLoja.Table.Columns.Contains("LOJ_SHARED_KEY"))
                {
                    rowLoja["LOJ_SHARED_KEY"] = oLoja.SharedKey;
                }

                if (rowLoja.Table.Columns.Contains("LOJ_UNIT_ID"))
                {
                    rowLoja["LOJ_UNIT_ID"] = oLoja.DeviceId;
                }

                rowLoja["LOJ_ATIVO"] = oLoja.Ativo;
                rowLoja["LOJ_DIP_SEQUENCIAL"] = oLoja.DipSequencial;
                rowLoja["LOJ_CNPJ"] = oLoja.Cnpj;

                dsLojas.Tables[0].Rows.Add(rowLoja);
            }

            // Adds the CFG table with one row holding the version date as dd/MM/yyyy HH:mm:ss.
            // Milliseconds are dropped, so 14:05:09.750 is kept as 14:05:09.
            // RetornaDataUltimaModificacao parses this text back.
            dsLojas.Tables.Add(new DataTable());
            dsLojas.Tables[1].TableName = NOME_TABLE_CFG;

            DataColumn dtCol;
            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "CFG_DATA_ULTIMA_MODIFICACAO";
            dsLojas.Tables[NOME_TABLE_CFG].Columns.Add(dtCol);
            var rowCfg = dsLojas.Tables[NOME_TABLE_CFG].NewRow();
            rowCfg["CFG_DATA_ULTIMA_MODIFICACAO"] = dataVersaoArquivo.ToString("dd/MM/yyyy HH:mm:ss");
            dsLojas.Tables[NOME_TABLE_CFG].Rows.Add(rowCfg);

            // In central mode a list without the central entry is refused before any file or
            // database is touched.
            if (InformacoesMGV.ModoCentral && !listaDeLojas.Exists(L => L.CodigoInt == -1))
            {
                throw new Exception("Não será possível salvar a lista de lojas já que a loja do global não foi informada.");
            }

            // Writes under the same lock as the reader, with up to five attempts 200 ms apart. A
            // failure anywhere in the step repeats all of it, including the backup, the database
            // sync and the marking. The fifth failure is logged and rethrown.
            lock (locker)
            {
                for (int i = 1; i <= 5; i++)
                {
                    try
                    {
                        try
                        {
                            // The current file is moved to BkpLojasLST as
                            // LOJAS.LST_<ddMMyyyyHHmmss>.bak, replacing a backup made in the same
                            // second. Between the move and WriteXml the file does not exist, and a
                            // CarregaArquivoLojas call that checks then gets an empty DataSet.
                            if (File.Exists(nomeArquivo))
                            {
                                //Cria pasta para backup
                                string diretorioBkp = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "BkpLojasLST");
                                if (!Directory.Exists(diretorioBkp))
                                    Directory.CreateDirectory(diretorioBkp);

                                string diretorioBkpCompleto = Path.Combine(diretorioBkp, Path.GetFileName(nomeArquivo) + "_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + ".bak");
                                if (File.Exists(diretorioBkpCompleto))
                                    File.Delete(diretorioBkpCompleto);

                                File.Move(nomeArquivo, diretorioBkpCompleto);
                            }
                            dsLojas.WriteXml(nomeArquivo);
                        }
                        catch (Exception exception)
                        {
                            // Wraps any disk error in a new exception with the full original text.
                            // The outer catch then counts it as a failed attempt.
                            throw new Exception($"Erro ao escrever/apagar arquivo de lojas no disco. Erro: {exception.ToString()}");
                        }

                        if (salvaListaNoBD && InformacoesMGV.ModoCentral)
                        {
                            //Esta mascara ignora os milisegundos da data. O resultado será utilizado para comparar a data do BD com a do LOJAS.lst
                            var mascaraDeData = new DateTime(dataVersaoArquivo.Year, dataVersaoArquivo.Month, dataVersaoArquivo.Day, dataVersaoArquivo.Hour, dataVersaoArquivo.Minute, dataVersaoArquivo.Second);

                            //Usa a string de conexão da Matriz para salvar, pois nesse momento o caminho local já contem a loja alterada
                            string conexaoMatriz = listaDeLojas.Find(L => L.CodigoInt == -1).StringConexaoSenhaDesmascarada;
                            // Replaces tbLojas and its version date in the central database. A
                            // false result throws, so the whole step is attempted again.
                            if (!SalvaLojasNoBanco(listaDeLojas, mascaraDeData, conexaoMatriz))
                                throw new Exception("Erro ao salvar a lista de lojas no banco de dados.");
                        }


                        // With exactly one ordinary store, that store is marked as the logged one;
                        // MarcaLojaSelecionada does this only in central mode.
                        var lojasNormais = listaDeLojas.FindAll(L => L.CodigoInt != -1);
                        if (lojasNormais.Count == 1)
                        {
                            MarcaLojaSelecionada(lojasNormais[0]);
                        }

                        Logger.GeraLog("Lista de lojas salva com sucesso.", CategoriaLogAplicacao.INFO);
                        break;
                    }
                    catch (Exception ex)
                    {
                        if (i == 5)
                        {
                            LoggerApp.GeraLog(nameof(LojaNegocio) + " - " + MethodBase.GetCurrentMethod().Name + " - " + ex.ToString(), CategoriaLogAplicacao.ERRO, true, true);
                            throw ex;
                        }

                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Schema of the BANCOS table, and its column order sets the order written to the XML.
        /// WriteXml saves no schema, so these types are lost when the file is read back. Columns
        /// missing here are never written to the file.
        /// </summary>
        private static DataSet CriaTabelaTemp()
        {
            DataSet dsLojas;
            dsLojas = new DataSet();
            dsLojas.Tables.Add(new DataTable());
            dsLojas.Tables[0].TableName = NOME_TABLE_BANCOS;
            DataColumn dtCol;
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.Int32");
            dtCol.ColumnName = "LOJ_CODIGO";
            dsLojas.Tables[0].Columns.Add(dtCol);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "LOJ_NOME";
            dsLojas.Tables[0].Columns.Add(dtCol);
            dtCol = new DataColumn();
            dtCol.DataType = System.Type.GetType("System.String");
            dtCol.ColumnName = "LOJ_CONEXAO";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_ENDERECO";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_CEP";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_TELEFONE";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_RESPONSAVEL";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_EMAIL";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(int);
            dtCol.ColumnName = "LOJ_TIPO_CONEXAO";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(String);
            dtCol.ColumnName = "LOJ_URL_WEB_SERVICE";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(int);
            dtCol.ColumnName = "LOJ_PORTA";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(int);
            dtCol.ColumnName = "LOJ_PROTOCOLO";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_PALAVRA_CHAVE";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_ENDERECO_IP";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_UNIT_ID";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dtCol = new DataColumn();
            dtCol.DataType = typeof(string);
            dtCol.ColumnName = "LOJ_SHARED_KEY";
            dsLojas.Tables[0].Columns.Add(dtCol);

            dsLojas.Tables[0].Columns.Add("LOJ_ATIVO", typeof(bool));
            dsLojas.Tables[0].Columns.Add("LOJ_DIP_SEQUENCIAL", typeof(int));
            dsLojas.Tables[0].Columns.Add("LOJ_CNPJ", typeof(string));

            return dsLojas;
        }

        /// <summary>
        /// Version date kept inside LOJAS.LST in pasta, read through the cache. Returns
        /// DateTime.MinValue when the file is missing or its CFG table does not have exactly one
        /// row.
        /// </summary>
        public static DateTime RetornaDataUltimaModificacao(string pasta)
        {
            using (LojaNegocio lojaNegocio = new LojaNegocio())
            {
                DataSet dsLojas = lojaNegocio.CarregaArquivoLojas(pasta);
                if (dsLojas.Tables.Contains(NOME_TABLE_CFG) && dsLojas.Tables[NOME_TABLE_CFG].Rows.Count == 1)
                {
                    return dsLojas.Tables[NOME_TABLE_CFG].Rows[0]["CFG_DATA_ULTIMA_MODIFICACAO"].ToString().ConvertParaDateTimeBR();
                }
                else
                    return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Runs only in central mode, with a central entry and a reachable central database. It
        /// compares DataAquivoLojas in the central configuration with the file's version date.
        /// Equal dates change nothing. If the database has no stores or an older date, tbLojas is
        /// rewritten from the file. If the database date is newer, the file is rewritten from
        /// tbLojas. For example, database 10:00 and file 09:00 rewrites the file.
        /// </summary>
        public static void VerificaSePrecisaAtualizarArquivoLojas()
        {
            if (!InformacoesMGV.ModoCentral)
                return;

            LojaTO lojaCentral = RetornaDadosCentral("");
            if (lojaCentral != null)
            {
                using (ConfiguracaoSistemaNegocio configNegocio = new ConfiguracaoSistemaNegocio(-1))
                {
                    if (configNegocio.ValidaConexao(false))
                    {
                        DateTime dataAquivoLojasLST = RetornaDataUltimaModificacao(InfoProduto.AreaSalvacaoDadosComum());
                        configNegocio.CarregaConfiguracaoAtual();

                        using (LojaNegocio lojaNegocio = new LojaNegocio())
                        {
                            //se as datas diferentes, precisa atualizar
                            if (configNegocio.DataAquivoLojas.CompareTo(dataAquivoLojasLST) != 0)
                            {
                                // listando as lojas no BD
                                var lojasNoBD = lojaNegocio.SelecionaLojasNoBD();
                                // lojasNoBD comes from SelecionaLojasNoBD with its default licence
                                // limit, so stores beyond the licensed count are not part of it.
                                if (lojasNoBD.Count == 0 || configNegocio.DataAquivoLojas.CompareTo(dataAquivoLojasLST) < 0)
                                {
                                    var lojas = RetornaListaSomenteLojas("");
                                    // tbLojas is rewritten with the file's own date, so the next
                                    // comparison finds the two dates equal.
                                    SalvaLojasNoBanco(lojas, dataAquivoLojasLST);

                                    LoggerApp.GeraLog(
                                        $"Houve a necessidade de se atualizar a lista de lojas no banco de dados do global.{Environment.NewLine}" +
                                        $"Data no BD Global: {configNegocio.DataAquivoLojas.ToString()}{Environment.NewLine}" +
                                        $"Data no arquivo de lojas local: {dataAquivoLojasLST.ToString()}{Environment.NewLine}" +
                                        $"Relação de lojas no arquivo: {String.Join(",", lojas.Select(l => l.Codigo.ToString()))}{Environment.NewLine}" +
                                        $"Relação de lojas no banco de dados: {String.Join(",", lojasNoBD.Select(l => l.Codigo.ToString()))}",
                                        CategoriaLogAplicacao.INFO,
                                        null, null, InformacoesMGV.CodigoUsuarioCorrente,
                                        tentaSalvarNoBD: true);
                                }
                                else
                                {
                                    var lojas = RetornaListaSomenteLojas("");
                                    LoggerApp.GeraLog(
                                        $"Houve a necessidade de se atualizar a lista de lojas no arquivo lojas.lst.{Environment.NewLine}" +
                                        $"Data no BD Global: {configNegocio.DataAquivoLojas.ToString()}{Environment.NewLine}" +
                                        $"Data no arquivo de lojas local: {dataAquivoLojasLST.ToString()}{Environment.NewLine}" +
                                        $"Relação de lojas no arquivo: {String.Join(",", lojas.Select(l => l.Codigo.ToString()))}{Environment.NewLine}" +
                                        $"Relação de lojas no banco de dados: {String.Join(",", lojasNoBD.Select(l => l.Codigo.ToString()))}",
                                        CategoriaLogAplicacao.INFO,
                                        null, null, InformacoesMGV.CodigoUsuarioCorrente,
                                        tentaSalvarNoBD: true);

                                    // The file is rewritten with the database's date and without
                                    // writing back to the database. Because the list is not marked
                                    // complete, Salva appends the central entry from the current
                                    // file.
                                    Salva(lojasNoBD, configNegocio.DataAquivoLojas, false, false);
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Função específica para ser usada dentro do menu de configuração.
        /// Não retira a loja 0 da lista buscada a partir do arquivo de lojas.
        /// Apenas validações de configuração inicial para a tela AberturaNegocioIni devem usar essa função.
        /// </summary>
        public static bool LojaUnicaConfigurada()
        {
            // True when the file has exactly one store besides the central entry.
            return RetornaListaSomenteLojas("").Count == 1;
        }

        /// <summary>
        /// Verifica se existem acessos perfis para troca de loja
        /// </summary>
        /// <returns></returns>
        public static bool VerificaTrocarLoja()
        {
            bool trocarLoja = false;

            // se for matriz
            if (InformacoesMGV.ModoCentral)
            {
                using (AcessoSistemaNegocio negocioAcessoSistema = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    trocarLoja = !negocioAcessoSistema.ControleAcessoDesativado();
                }
            }
            else
            {
                using (AcessoSistemaNegocio negocioAcessoSistema = new AcessoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
                {
                    trocarLoja = !negocioAcessoSistema.ControleAcessoDesativado();
                }
            }

            return trocarLoja;
        }
        /// <summary>
        /// Only in central mode, stores the store's code as the logged store, which
        /// RetornaLojaLogada later reads back through Funcoes.GetLojaLogada.
        /// </summary>
        public static void MarcaLojaSelecionada(LojaTO lojaSelecionada)
        {
            if (InformacoesMGV.ModoCentral)
                Funcoes.SetLojaLogada(lojaSelecionada.CodigoInt);
        }

        /// <summary>
        /// Searches the whole file list, central included, by numeric code. Returns null when no
        /// entry matches; a non-numeric code throws.
        /// </summary>
        public static LojaTO RetornaLoja(int codigoLoja)
        {
            List<LojaTO> lstLojas = RetornaListaLojas("");
            foreach (LojaTO loja in lstLojas)
            {
                if (Convert.ToInt32(loja.Codigo) == codigoLoja) return loja;
            }
            return null;
        }
        /// <summary>
        /// Copies one kind of entity, chosen by lojaEnum, from the source store's database to the
        /// target's. Schedules and alerts are copied row by row. Every other kind runs a named
        /// query on the central database, then keyboard keys or scale labels get extra steps. The
        /// outcome goes into lstLog under lojaEnum: an empty string for success, or a message.
        /// Exceptions are logged and not rethrown.
        /// </summary>
        public void ColarDadosLoja(LojaTO lojaCopiada, LojaTO lojaSelecionada, EntidadeLojaEnum lojaEnum, Dictionary<EntidadeLojaEnum, string> lstLog)
        {
            try
            {
                SqlConnection cxOrigem = new SqlConnection(lojaCopiada.StringConexaoSenhaDesmascarada);
                SqlConnection cxDestino = new SqlConnection(lojaSelecionada.StringConexaoSenhaDesmascarada);

                if (lojaEnum == EntidadeLojaEnum.AgendamentosEAlertas)
                {
                    CopiaAgendamentosEAlertas(cxOrigem, cxDestino, lojaCopiada.CodigoInt, lojaSelecionada.CodigoInt);
                    lstLog.Add(lojaEnum, string.Empty);
                    return;
                }

                string servidorDestino = cxDestino.DataSource;
                string servidorOrigem = cxOrigem.DataSource;

                // A local server name is replaced with the workstation id, which SqlConnection
                // reports as the machine name unless the string sets one. On machine PC1, ".\INST"
                // becomes "PC1\INST" and "." becomes "PC1". The exact name ".\" is left unchanged.
                if (servidorDestino.StartsWith(".") && !servidorDestino.Equals(".\\"))
                    servidorDestino = cxDestino.WorkstationId + servidorDestino.Remove(0, 1);

                if (servidorOrigem.StartsWith(".") && !servidorOrigem.Equals(".\\"))
                    servidorOrigem = cxOrigem.WorkstationId + servidorOrigem.Remove(0, 1);

                // Builds [server].[database] paths. The copy query, named in the query file by the
                // enum description, uses them as linked-server prefixes, and it runs on the central
                // connection.
                string caminhoCompletoDestino = "[" + servidorDestino + "].[" + cxDestino.Database + "]";
                string caminhoCompletoOrigem = "[" + servidorOrigem + "].[" + cxOrigem.Database + "]";

                SqlParameter[] listaParametro = new SqlParameter[] {
                    new SqlParameter("@caminhoDestino", caminhoCompletoDestino),
                    new SqlParameter("@caminhoOrigem", caminhoCompletoOrigem)
                };

                // The copy query is looked up by the enum's description in the query store for
                // this type.
                string query = LeitorQuery.ObtemInstancia().ObtemQuery(lojaEnum.RecuperaDescricao(), this.GetType());

                // The query runs on a new connection to the central database, assigned to this
                // object's Conexao for ExecutaEscalar and disposed at the end of the block.
                using (SqlConnection cnn = new SqlConnection(InformacoesMGV.LojaCentral.StringConexaoSenhaDesmascarada))
                {
                    cnn.Open();
                    this.Conexao = cnn;
                    this.ExecutaEscalar(query, listaParametro);
                }

                // After the query step, the keys are copied separately through
                // CopiaTeclasDoTeclado.
                if (lojaEnum == EntidadeLojaEnum.Teclado)
                {
                    CopiaTeclasDoTeclado(cxOrigem, cxDestino, lojaCopiada.CodigoInt, lojaSelecionada.CodigoInt);
                }

                // For each label used by a source scale, this looks up the source label by number.
                // It makes sure the target store has an EtiquetaLoja for that label id, creating
                // one and reading it back if needed. If the target has a scale with the same code,
                // the scale is saved with that label. Otherwise its code is recorded in lstLog.
                if (lojaEnum == EntidadeLojaEnum.Balancas)
                {
                    try
                    {
                        cxOrigem.Open();

                        BalancaNegocio balancaNegocio = new BalancaNegocio(lojaSelecionada.CodigoInt);
                        BalancaNegocio balancaNegocioCopiada = new BalancaNegocio(lojaCopiada.CodigoInt);
                        EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(lojaCopiada.CodigoInt);
                        EtiquetaLojaNegocio etiquetaLojaNegocio = new EtiquetaLojaNegocio(lojaSelecionada.CodigoInt);

                        String queryUltilizaEtiqueta = LeitorQuery.ObtemInstancia().ObtemQuery("EtiquetasLoja", this.GetType());
                        DataSet dsEtiquetas = balancaNegocioCopiada.Seleciona(queryUltilizaEtiqueta, null, true);

                        if (dsEtiquetas.Tables.Count > 0 && dsEtiquetas.Tables[0].Rows.Count > 0)
                        {
                            cxDestino.Open();

                            foreach (DataRow item in dsEtiquetas.Tables[0].Rows)
                            {

                                EtiquetaTO etqTO = etiquetaNegocio.SelecionaEtqPorNumero(Convert.ToInt32(item["ETQ_NUMERO"]));
                                int idEtiqueta = Convert.ToInt32(etqTO.Codigo);
                                string codBalanca = item["BAL_CODIGO"].ToString();

                                EtiquetaLojaTO etiquetaLojaTO = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorEtiqueta(idEtiqueta);
                                if (etiquetaLojaTO == null)
                                {
                                    etiquetaLojaTO = new EtiquetaLojaTO();
                                    etiquetaLojaTO.CodigoEtiqueta = idEtiqueta;

                                    #region salva a etiqueta da loja
                                    etiquetaLojaNegocio.FEtiquetaLojaTO = etiquetaLojaTO;

                                    etiquetaLojaNegocio.NovoRegistro = true;
                                    etiquetaLojaNegocio.Salva();
                                    #endregion

                                    etiquetaLojaTO = etiquetaLojaNegocio.SelecionaEtiquetaLojaPorEtiqueta(idEtiqueta);
                                }

                                if (balancaNegocio.Localiza(codBalanca))
                                {
                                    balancaNegocio.CopiaDeLoja = true;
                                    balancaNegocio.CodEtiqueta = Convert.ToInt32(etiquetaLojaTO.Codigo);
                                    balancaNegocio.Salva();
                                }
                                else
                                {
                                    lstLog[lojaEnum] = String.Format("110026", codBalanca);
                                }
                            }
                        }
                    }
                    finally
                    {
                        cxOrigem.Close();
                        cxDestino.Close();
                    }
                }

                // Each entity pasted is listed once in the summary; a scale's 110026 above already lists it.
                if (!lstLog.ContainsKey(lojaEnum))
                    lstLog.Add(lojaEnum, string.Empty);
            }
            catch (Exception ex)
            {
                // Any failure overwrites the entry for lojaEnum with the exception message and is
                // logged. The caller learns of failures only through lstLog.
                lstLog[lojaEnum] = ex.Message;
                LoggerApp.GeraLog(this.GetType().Name + " - " + MethodBase.GetCurrentMethod().Name + " - " + ex.ToString(), CategoriaLogAplicacao.ERRO, false, true);
            }
        }
        /// <summary>
        /// Runs the associarAcessoLojaPerfil query on the central database, with the target store
        /// code and the source store code. Errors, including a missing central entry, are logged
        /// and not rethrown.
        /// </summary>
        public void CopiarDadosAcessoPerfil(LojaTO lojaCopiada, LojaTO lojaSelecionada)
        {
            try
            {
                string sConexao = RetornaDadosCentral("").StringConexaoSenhaDesmascarada;

                using (SqlConnection sqlConnection = new SqlConnection(sConexao))
                {
                    string query = LeitorQuery.ObtemInstancia().ObtemQuery("associarAcessoLojaPerfil", this.GetType());

                    SqlCommand cmd = new SqlCommand(query, sqlConnection);

                    SqlParameter[] parametros = new SqlParameter[] { 
                        new SqlParameter("@cdgLojaDestino", lojaSelecionada.Codigo),
                        new SqlParameter("@cdgLojaOrigem", lojaCopiada.Codigo)
                        };

                    cmd.Parameters.AddRange(parametros);
                    cmd.CommandType = CommandType.Text;

                    sqlConnection.Open();

                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    finally
                    {
                        sqlConnection.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().Name, MethodBase.GetCurrentMethod().Name, true, true);
            }
        }
        /// <summary>
        /// Opens both connections and reads every key of the source store, grouped by item. Keys
        /// are copied only for items the target store has, according to VerificaItem. Clearing
        /// Codigo makes each key save as a new target record. Both connections are closed at the
        /// end even if the caller had opened them.
        /// </summary>
        private void CopiaTeclasDoTeclado(SqlConnection cxOrigem, SqlConnection cxDestino, int numeroUNOrigem, int numeroUNDestino)
        {
            try
            {
                cxOrigem.Open();
                cxDestino.Open();

                using (TeclaTecladoNegocio tecladoNegocioOrigem = new TeclaTecladoNegocio(numeroUNOrigem))
                {
                    tecladoNegocioOrigem.Conexao = cxOrigem;

                    using (TeclaTecladoNegocio tecladoNegocioDestino = new TeclaTecladoNegocio(numeroUNDestino))
                    {
                        tecladoNegocioDestino.Conexao = cxDestino;

                        IEnumerable<AbstractTO> listaOrigem = tecladoNegocioOrigem.SelecionaTOs();
                        if (listaOrigem != null && listaOrigem.Any())
                        {
                            IEnumerable<IGrouping<int, TeclaTecladoTO>> listaPorItem = listaOrigem.Cast<TeclaTecladoTO>().GroupBy(u => u.CodItem);

                            foreach (IGrouping<int, TeclaTecladoTO> itemTecla in listaPorItem)
                            {
                                if (tecladoNegocioDestino.VerificaItem(itemTecla.Key))
                                {
                                    foreach (TeclaTecladoTO tecla in itemTecla.ToList())
                                    {
                                        tecla.Codigo = string.Empty;
                                        tecladoNegocioDestino.AtualizaDados(tecla);
                                        tecladoNegocioDestino.Salva();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                cxOrigem.Close();
                cxDestino.Close();
            }
        }

        /// <summary>
        /// Copies schedules whose AGN_CODIGO the target lacks, then email alerts whose EAL_CODIGO
        /// it lacks. Existing rows are left unchanged. Each schedule's communication configuration
        /// is created first, under a new code, with its options. The schedule is then inserted with
        /// its original identity value and linked to that new configuration code.
        /// </summary>
        private void CopiaAgendamentosEAlertas(SqlConnection cxOrigem, SqlConnection cxDestino, int numeroUNOrigem, int numeroUNDestino)
        {
            try
            {
                cxOrigem.Open();
                cxDestino.Open();

                using (AgendamentoNegocio agnNegocio = new AgendamentoNegocio(numeroUNOrigem))
                {
                    agnNegocio.Conexao = cxOrigem;
                    DataSet dsAgn = agnNegocio.Seleciona("select * from tbAgendamento", null, true);

                    using (AgendamentoNegocio agnNegocioDest = new AgendamentoNegocio(numeroUNOrigem))
                    {
                        agnNegocioDest.Conexao = cxDestino;
                        agnNegocioDest.TrabalharDesconectado = false;
                        agnNegocioDest.IgnoraValidacao = true;

                        foreach (DataRow row in dsAgn.Tables[0].Rows)
                        {
                            // Loading the source schedule fills the Balancas and Departamentos
                            // that are copied to the target schedule below.
                            agnNegocio.Localiza(row["AGN_CODIGO"].ToString());
                            agnNegocioDest.Codigo = row["AGN_CODIGO"].ToString();

                            if (!agnNegocioDest.EntidadeExiste())
                            {
                                string codConfCom = row["cco_codigo"].ToString();
                                ConfiguracaoComunicacaoTO cfgTO;
                                using (ConfiguracaoComunicacaoNegocio cfgNegocioOri = new ConfiguracaoComunicacaoNegocio(numeroUNOrigem))
                                {
                                    cfgNegocioOri.Conexao = cxOrigem;
                                    var cfgOri = cfgNegocioOri.Seleciona("select * from tbCfgComunicacao where cco_codigo = @cco_codigo",
                                        new SqlParameter[] { new SqlParameter("@cco_codigo", row["cco_codigo"]) }, true);

                                    using (ConfiguracaoComunicacaoNegocio cfgNegocio = new ConfiguracaoComunicacaoNegocio(numeroUNDestino))
                                    {
                                        cfgNegocio.Conexao = cxDestino;
                                        cfgNegocio.TrabalharDesconectado = false;
                                        cfgNegocio.NovoRegistro = true;
                                        cfgNegocio.CarregaValoresDatarow(cfgOri.Tables[0].Rows[0]);
                                        cfgNegocio.Salva();
                                        // From here on codConfCom holds the code the target
                                        // database assigned to the copied configuration, not the
                                        // source code.
                                        codConfCom = cfgNegocio.Codigo;
                                        cfgTO = cfgNegocio.SelecionaPorCodigo(Convert.ToInt32(codConfCom));
                                    }
                                }

                                using (OpcoesComunicacaoNegocio opcoesComNegocioOrigem = new OpcoesComunicacaoNegocio(numeroUNOrigem))
                                {
                                    opcoesComNegocioOrigem.Conexao = cxOrigem;
                                    opcoesComNegocioOrigem.TrabalharDesconectado = false;
                                    var opcoesCom = opcoesComNegocioOrigem.Seleciona("select * from tbOpcoesComunicacao where cco_codigo = @cco_codigo",
                                        new SqlParameter[] { new SqlParameter("@cco_codigo", row["cco_codigo"]) }, true);

                                    using (OpcoesComunicacaoNegocio opcoesComNegocio = new OpcoesComunicacaoNegocio(numeroUNDestino))
                                    {
                                        opcoesComNegocio.Conexao = cxDestino;
                                        opcoesComNegocio.TrabalharDesconectado = false;

                                        ConfiguracaoComunicacaoTO confTO = new ConfiguracaoComunicacaoTO();
                                        confTO.Codigo = codConfCom;

                                        // Removes any options already stored under the new
                                        // configuration code. Then each source option row is
                                        // inserted and re-pointed to that code.
                                        opcoesComNegocio.ExcluirPorCodigoConfComunicacao(int.Parse(confTO.Codigo));

                                        foreach (DataRow opcaoCom in opcoesCom.Tables[0].Rows)
                                        {
                                            opcoesComNegocio.NovoRegistro = true;
                                            opcoesComNegocio.CarregaValoresDataRow(opcaoCom);
                                            opcoesComNegocio.CodConfComunicacao = Convert.ToInt32(codConfCom);
                                            opcoesComNegocio.Salva();
                                        }
                                    }
                                }

                                agnNegocioDest.NovoRegistro = true;
                                agnNegocioDest.CarregaValoresDataRow(row);

                                using (ConfiguracaoComunicacaoNegocio confComNegocio = new ConfiguracaoComunicacaoNegocio(numeroUNDestino))
                                {
                                    // Reads the saved configuration back so the schedule gets its
                                    // send type and option list from the target copy.
                                    confComNegocio.Link(this);
                                    agnNegocioDest.ConfComunicacaoTO = confComNegocio.SelecionaPorCodigo(Convert.ToInt32(codConfCom));
                                }

                                agnNegocioDest.TipoEnvio = agnNegocioDest.ConfComunicacaoTO.TipoEnvio;
                                agnNegocioDest.ListaOpcoesComunicacao = agnNegocioDest.ConfComunicacaoTO.ListaOpcoesComunicacao;
                                agnNegocioDest.Balancas = agnNegocio.Balancas;
                                agnNegocioDest.Departamentos = agnNegocio.Departamentos;
                                agnNegocioDest.InsertCampoIdentity = true;


                                agnNegocioDest.Salva();
                            }
                        }
                    }
                }

                // Alerts keep their source codes through InsertCampoIdentity; a code already
                // present in the target is skipped.
                using (ConfiguracaoEmailAlertaNegocio emailAlertaNegocioOrigem = new ConfiguracaoEmailAlertaNegocio(numeroUNOrigem))
                {
                    emailAlertaNegocioOrigem.Conexao = cxOrigem;
                    emailAlertaNegocioOrigem.TrabalharDesconectado = false;
                    var dsEmail = emailAlertaNegocioOrigem.Seleciona("select * from tbEmailAlerta");

                    using (ConfiguracaoEmailAlertaNegocio emailAlertaNegocio = new ConfiguracaoEmailAlertaNegocio(numeroUNDestino))
                    {
                        emailAlertaNegocio.Conexao = cxDestino;
                        emailAlertaNegocio.TrabalharDesconectado = false;
                        emailAlertaNegocio.InsertCampoIdentity = true;

                        foreach (DataRow row in dsEmail.Tables[0].Rows)
                        {
                            emailAlertaNegocio.Codigo = row["EAL_CODIGO"].ToString();
                            if (!emailAlertaNegocio.EntidadeExiste())
                            {
                                emailAlertaNegocio.NovoRegistro = true;
                                emailAlertaNegocio.CarregaValoresDataRow(row);
                                emailAlertaNegocio.Salva();
                            }
                        }
                    }
                }
            }
            finally
            {
                cxOrigem.Close();
                cxDestino.Close();
            }
        }

        /// <summary>
        /// Calls SP_ADICIONALINKEDSERVER on the central database with the store's server,
        /// integrated-security flag, user and password. A failing procedure is logged and returns
        /// false. A failure to open the central connection or to parse either connection string
        /// throws instead.
        /// </summary>
        public bool CriarLinkedServer(LojaTO lojaTO)
        {
            bool criou = true;
            SqlConnectionStringBuilder sqlLoja = new SqlConnectionStringBuilder(lojaTO.StringConexaoSenhaDesmascarada);
            string sConexao = RetornaDadosCentral("").StringConexaoSenhaDesmascarada;

            using (SqlConnection sqlConnection = new SqlConnection(sConexao))
            {
                SqlCommand cmd = new SqlCommand("SP_ADICIONALINKEDSERVER", sqlConnection);
                SqlParameter[] parametros = new SqlParameter[] { 
                        new SqlParameter("@SERVIDOR", sqlLoja.DataSource),
                        new SqlParameter("@AUTENTICACAOSEGURA", sqlLoja.IntegratedSecurity),
                        new SqlParameter("@USUARIO", sqlLoja.UserID),
                        new SqlParameter("@SENHA", sqlLoja.Password)
                    };
                cmd.Parameters.AddRange(parametros);
                cmd.CommandType = CommandType.StoredProcedure;
                sqlConnection.Open();
                try
                {
                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, nameof(LojaNegocio), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                        criou = false;
                    }
                }
                finally
                {
                    sqlConnection.Close();
                }
            }

            return criou;
        }

        /// <summary>
        /// Calls SP_REMOVELINKEDSERVER on the central database for the store's server. Any
        /// execution error returns false without logging, while an open failure throws.
        /// </summary>
        public bool RemoverLinkedServer(LojaTO lojaTO)
        {
            bool removeu = true;
            SqlConnectionStringBuilder sqlLoja = new SqlConnectionStringBuilder(lojaTO.StringConexaoSenhaDesmascarada);
            string sConexao = RetornaDadosCentral("").StringConexaoSenhaDesmascarada;

            using (SqlConnection sqlConnection = new SqlConnection(sConexao))
            {
                SqlCommand cmd = new SqlCommand("SP_REMOVELINKEDSERVER", sqlConnection);
                SqlParameter[] parametros = new SqlParameter[] { 
                        new SqlParameter("@SERVIDOR", sqlLoja.DataSource)
                    };
                cmd.Parameters.AddRange(parametros);
                cmd.CommandType = CommandType.StoredProcedure;
                sqlConnection.Open();
                try
                {
                    try
                    {
                        cmd.ExecuteScalar();
                    }
                    catch
                    {
                        removeu = false;
                    }
                }
                finally
                {
                    sqlConnection.Close();
                }
            }

            return removeu;
        }

        /// <summary>
        /// Runs the SQL Server system procedure sp_linkedservers with unit number -1, the central
        /// code. Any error gives null, and the connection is finalized either way.
        /// </summary>
        public DataSet CarregaListaLinkedServers()
        {
            DataSet ds = null;

            try
            {
                this.NumeroUnidadeNegocio = -1;
                this.AbreConexao();
                ds = this.SelecionaPorQueryEstatica("sp_linkedservers");
            }
            catch { }
            finally
            {
                this.FinalizaConexao();
            }

            return ds;
        }

        /// <summary>
        /// For each store, looks for a linked server whose SRV_NAME equals the store's DataSource,
        /// ignoring case, and creates it when none exists. After a successful creation the list is
        /// reloaded, so a later store on the same server finds it. A failed creation is logged as
        /// critical. If the list cannot be loaded, nothing is checked.
        /// </summary>
        public void VerificaLinkedServers(List<LojaTO> lstLojas)
        {
            DataSet dsLinkedServers = this.CarregaListaLinkedServers();

            if (dsLinkedServers != null)
            {
                foreach (var loja in lstLojas)
                {
                    SqlConnectionStringBuilder sqlLoja = new SqlConnectionStringBuilder(loja.StringConexaoSenhaDesmascarada);
                    bool existe = false;

                    if (dsLinkedServers.Tables.Count > 0)
                    {
                        foreach (DataRow item in dsLinkedServers.Tables[0].Rows)
                        {
                            if (item["SRV_NAME"].ToString().ToUpper().Equals(sqlLoja.DataSource.ToUpper()))
                            {
                                existe = true;
                                break;
                            }
                        }
                    }

                    if (!existe)
                    {
                        if (!this.CriarLinkedServer(loja))
                        {
                            LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(115369, "") + " - Loja: " + loja.Codigo, CategoriaLogAplicacao.CRITICO, true, true);
                        }
                        else
                        {
                            dsLinkedServers = this.CarregaListaLinkedServers();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces tbLojas in one transaction. It deletes every row, inserts each store except -1,
        /// stores dataDaConfiguracao as the list date, and deletes access-profile rows of stores
        /// that are gone. With stringConexao it opens its own connection; otherwise
        /// AbreConexaoParaMetodo chooses one. Any error rolls back, is logged and returns false.
        /// </summary>
        private static bool SalvaLojasNoBanco(List<LojaTO> listaDeLojas, DateTime dataDaConfiguracao, string stringConexao = "")
        {
            bool retorno = false;
            try
            {
                tbLojas tb = new tbLojas();

                using (LojaNegocio lojaNegocio = new LojaNegocio())
                {
                    TransactionFacade tFacade;

                    if (!string.IsNullOrEmpty(stringConexao))
                    {
                        lojaNegocio.StringConexao = stringConexao;
                        SqlConnection conn = new SqlConnection(stringConexao);
                        conn.Open();
                        lojaNegocio.Conexao = conn;
                    }
                    else
                        lojaNegocio.AbreConexaoParaMetodo();
                    tFacade = TransactionFacade.ObtemInstancia(lojaNegocio);
                    tFacade.BeginTransaction();

                    //Apaga todas as lojas da tblojas antes de reinserir todas
                    //Fazemos isso pois no global a loja 0 não é exibida de primeira
                    try
                    {
                        string delLojas = "DELETE tblojas";
                        lojaNegocio.Executa(delLojas);

                        string insert = tb.QueryInsere;
                        foreach (LojaTO oLoja in listaDeLojas)
                        {
                            // The central entry is kept only in the file, never as a tbLojas row.
                            if (oLoja.CodigoInt != -1)
                            {
                                lojaNegocio.FLojaTO = oLoja;
                                lojaNegocio.Executa(insert, lojaNegocio.ObtemParametros());
                            }
                        }

                        //Atualiza a data de última modificação das lojas
                        using (ConfiguracaoSistemaNegocio negocioConfigSistema = new ConfiguracaoSistemaNegocio(-1))
                        {
                            // VerificaSePrecisaAtualizarArquivoLojas compares this date with the
                            // file's CFG date, so callers pass the same second-truncated value
                            // they write to the file.
                            negocioConfigSistema.Link(lojaNegocio);
                            negocioConfigSistema.CarregaConfiguracaoAtual();
                            negocioConfigSistema.DataAquivoLojas = dataDaConfiguracao;
                            negocioConfigSistema.Salva();
                        }

                        // Runs after the new rows are inserted, so only profile access rows for
                        // codes missing from the new list are deleted.
                        lojaNegocio.Executa(
                            "DELETE tbAcessosLojaPerfil WHERE loj_codigo NOT IN (SELECT loj_codigo FROM tblojas)");

                        tFacade.CommitTransaction();
                        LoggerApp.GeraLog(TraducaoAlnolor.TraduzTagCache(116054, ""), CategoriaLogAplicacao.INFO, null, null, InformacoesMGV.CodigoUsuarioCorrente, true, true);
                        retorno = true;
                    }
                    catch (Exception ex)
                    {
                        tFacade.RollBackTransaction();
                        throw ex;
                    }
                    finally
                    {
                        lojaNegocio.FinalizaConexao();
                    }
                }
            }

            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO,
                    ex,
                    nameof(LojaNegocio),
                    MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
            }

            return retorno;
        }

        /// <summary>
        /// Reads the store with code id from tbLojas through a temporary instance; returns null
        /// when there is none.
        /// </summary>
        internal static LojaTO SelecionaToPorId(int id, int numeroDaUnidadeDeNegocio)
        {
            using (LojaNegocio negocio = new LojaNegocio())
            {
                var to = negocio.SelecionaLojasNoBDPeloId(id);
                return to;
            }
        }

        /// <summary>
        /// The returned list is built by ConvertAll before the temporary instance is disposed, so
        /// it stays usable afterwards.
        /// </summary>
        internal static IEnumerable<LojaTO> SelecionaLojasParaReplicacao(int idConfiguracao, int unidadeNegocio)
        {
            using (LojaNegocio negocio = new LojaNegocio())
            {
                negocio.NumeroUnidadeNegocio = unidadeNegocio;
                return negocio.SelecionaLojasParaReplicacao(idConfiguracao);
            }
        }

        /// <summary>
        /// Same pattern as above: the unit number is set, the query runs, and the finished list is
        /// returned before disposal.
        /// </summary>
        internal static IEnumerable<LojaTO> SelecionaLojasSecundarias(int idLoja, int unidadeNegocio)
        {
            using (LojaNegocio negocio = new LojaNegocio())
            {
                negocio.NumeroUnidadeNegocio = unidadeNegocio;
                return negocio.SelecionaLojasSecundarias(idLoja);
            }
        }

        /// <summary>
        /// Stores listed in tbLojasReplicacao under the configurations whose principal store is
        /// idLoja, with full tbLojas rows, code-sorted.
        /// </summary>
        internal IEnumerable<LojaTO> SelecionaLojasSecundarias(int idLoja)
        {
            string query =
                "SELECT tbLojas.* " +
                "FROM tbLojasReplicacao " +
                "INNER JOIN tbConfiguracaoLojaPrincipal " +
                "ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO " +
                "INNER JOIN tbLojas " +
                "ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO " +
                "WHERE tbConfiguracaoLojaPrincipal.LOJ_CODIGO = @LOJ_CODIGO";

            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("LOJ_CODIGO", idLoja));

            DataSet ds = Seleciona(query, parametros.ToArray());
            return MontaListaLojas(ds, false, false).ConvertAll(l => (LojaTO)l);
        }
        /// <summary>
        /// Stores listed in tbLojasReplicacao under the single configuration idConfiguracao,
        /// code-sorted.
        /// </summary>
        internal IEnumerable<LojaTO> SelecionaLojasParaReplicacao(int idConfiguracao)
        {
            string query =
                "SELECT tbLojas.* " +
                "FROM tbLojasReplicacao " +
                "INNER JOIN tbConfiguracaoLojaPrincipal " +
                "ON tbLojasReplicacao.CLP_CODIGO = tbConfiguracaoLojaPrincipal.CLP_CODIGO " +
                "INNER JOIN tbLojas " +
                "ON tbLojasReplicacao.LOJ_CODIGO = tbLojas.LOJ_CODIGO " +
                "WHERE tbConfiguracaoLojaPrincipal.CLP_CODIGO = @CLP_CODIGO";

            var parametros = new List<SqlParameter>();
            parametros.Add(new SqlParameter("CLP_CODIGO", idConfiguracao));

            DataSet ds = Seleciona(query, parametros.ToArray());
            return MontaListaLojas(ds, false, false).ConvertAll(l => (LojaTO)l);
        }

        #region Lojas ativas, licença e balanças

        /// <summary>
        /// Minimum gap, in hours, between two runs of VerificaEInativaLojasSemLicencaACadaXHoras.
        /// </summary>
        private const int HORAS_ENTRE_VERIFICACOES_DE_LICENCA = 1;
        /// <summary>
        /// Time of the last licence run; MinValue lets the first call in the process run.
        /// </summary>
        private static DateTime ultimaVerificacaoDeLicencaDasLojas = DateTime.MinValue;

        /// <summary>
        /// Stores the licence allows: none while the licence is not valid or cannot be checked.
        /// </summary>
        private static int QuantidadeLojasLicenciadas()
        {
            try
            {
                return Licenciamento.LicencaValidaCacheada() ? InformacoesMGV.MaxLojasLMP : 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, nameof(LojaNegocio), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return 0;
            }
        }

        /// <summary>
        /// Tells whether one more store may be active: the active stores in use against the stores
        /// the licence allows.
        /// </summary>
        public static bool PodeAdicionarNovaLoja(out int quantidadeEmUso, out int quantidadeContratada)
        {
            // Example: with 3 active stores in the file and 3 licensed, the result is false; an
            // invalid licence gives 0 licensed, so it is always false.
            quantidadeContratada = QuantidadeLojasLicenciadas();
            quantidadeEmUso = RetornaListaSomenteLojas("").Count(l => l.Ativo);
            return quantidadeEmUso < quantidadeContratada;
        }

        /// <summary>
        /// At most once every HORAS_ENTRE_VERIFICACOES_DE_LICENCA hours, inactivates the active
        /// stores beyond the licensed count (all of them without a valid licence), keeping the
        /// first ones by code.
        /// </summary>
        public static void VerificaEInativaLojasSemLicencaACadaXHoras()
        {
            if (DateTime.Now.Subtract(ultimaVerificacaoDeLicencaDasLojas).TotalHours < HORAS_ENTRE_VERIFICACOES_DE_LICENCA)
                return;
            // Stamped before the work, so an exception below still defers the next run by the full
            // interval.
            ultimaVerificacaoDeLicencaDasLojas = DateTime.Now;

            List<LojaTO> lojas = RetornaListaSomenteLojas("");
            // Active stores are taken in code order, and those past the licensed count are
            // collected. With 2 licensed and active codes 1, 2 and 4, store 4 is inactivated.
            List<LojaTO> semLicenca = lojas.Where(l => l.Ativo).Skip(QuantidadeLojasLicenciadas()).ToList();
            if (semLicenca.Count == 0)
                return;

            semLicenca.ForEach(l => l.Ativo = false);
            // The whole list is saved, with new date and the central entry added, and in central
            // mode tbLojas is updated as well.
            Salva(lojas, DateTime.Now);
            LoggerApp.GeraLog("Lojas inativadas por falta de licença: " + String.Join(",", semLicenca.Select(l => l.Codigo)), CategoriaLogAplicacao.INFO, true, true);
        }

        /// <summary>
        /// Adds a new store to the store list (and, in central mode, to tbLojas).
        /// </summary>
        public static void InsereLoja(LojaTO loja)
        {
            // Works on the file list of stores; a code already present throws before anything is
            // written.
            List<LojaTO> lojas = RetornaListaSomenteLojas("");
            if (lojas.Exists(l => l.CodigoInt == loja.CodigoInt))
                throw new Exception("A loja " + loja.Codigo + " já está cadastrada.");
            lojas.Add(loja);
            Salva(lojas, DateTime.Now);
        }

        /// <summary>
        /// Replaces the store of the same code in the store list (and, in central mode, in tbLojas).
        /// </summary>
        public static void AtualizaLoja(LojaTO loja)
        {
            // Unknown codes throw; otherwise the entry at that position is replaced by the given
            // object before the list is saved.
            List<LojaTO> lojas = RetornaListaSomenteLojas("");
            int indice = lojas.FindIndex(l => l.CodigoInt == loja.CodigoInt);
            if (indice < 0)
                throw new Exception("A loja " + loja.Codigo + " não está cadastrada.");
            lojas[indice] = loja;
            Salva(lojas, DateTime.Now);
        }

        /// <summary>
        /// Removes the located store from the store list (and, in central mode, from tbLojas).
        /// </summary>
        public override bool Exclui()
        {
            // Uses the numeric code of FLojaTO. It returns false without writing when that code is
            // not in the list.
            List<LojaTO> lojas = RetornaListaSomenteLojas("");
            if (lojas.RemoveAll(l => l.CodigoInt == FLojaTO.CodigoInt) == 0)
                return false;
            Salva(lojas, DateTime.Now);
            ChamaEventoDadoAtualizado();
            return true;
        }

        /// <summary>
        /// Replaces the central entry (-1) of the store list, keeping its stores.
        /// </summary>
        public static void SalvaLojaCentral(LojaTO lojaCentral)
        {
            // Passing only the -1 entry makes Salva reload the current stores and store them with
            // this central entry.
            Salva(new List<LojaTO> { lojaCentral }, DateTime.Now);
        }

        /// <summary>
        /// Saves the stores to the store list and to tbLojas of the central database of the list.
        /// </summary>
        public static void SalvaLojasNoBanco(List<LojaTO> listaDeLojas)
        {
            // Uses the connection of the central entry currently in the file; a missing central
            // entry throws here.
            SalvaLojasNoBancoTrocaServidor(listaDeLojas, RetornaDadosCentral("").StringConexaoSenhaDesmascarada);
        }

        /// <summary>
        /// Saves the stores to the store list and to tbLojas through the given central connection,
        /// whatever the mode (the central entry must already be saved when the server changes).
        /// </summary>
        public static void SalvaLojasNoBancoTrocaServidor(List<LojaTO> listaDeLojas, string stringConexaoCentral)
        {
            // Whole seconds, as the file keeps the date.
            DateTime data = DateTime.Now;
            // Removes the part below one second, so 14:05:09.750 becomes 14:05:09.000, the same
            // value the file's text can hold. The file and the database then get identical dates.
            data = data.AddTicks(-(data.Ticks % TimeSpan.TicksPerSecond));

            // The file is written first, without its own database step; tbLojas is then replaced
            // through the given connection, whatever the mode.
            Salva(listaDeLojas, data, false, false);
            if (!SalvaLojasNoBanco(listaDeLojas, data, stringConexaoCentral))
                throw new Exception("Erro ao salvar a lista de lojas no banco de dados.");
        }

        /// <summary>
        /// Links every store without a device sequence to the licence subscription and keeps the
        /// sequence the licensing service gives it. Nothing changes while the service gives none.
        /// </summary>
        public static void AtualizaDipSequencialDasLojas()
        {
            try
            {
                List<LojaTO> lojas = RetornaListaSomenteLojas("");
                // Only stores with DipSequencial zero or below are sent to the licensing service.
                if (!lojas.Exists(l => l.DipSequencial <= 0))
                    return;

                Licenciamento licenciamento = Licenciamento.GetLicenciamento();
                bool alterou = false;
                foreach (LojaTO loja in lojas.FindAll(l => l.DipSequencial <= 0))
                {
                    var dispositivo = licenciamento.AssociaLoja(loja.CodigoInt);
                    if (dispositivo != null)
                    {
                        loja.DipSequencial = dispositivo.Sequencial;
                        alterou = true;
                    }
                }

                // Saved once, only when at least one store received a sequence. Any error is
                // logged and not rethrown.
                if (alterou)
                    Salva(lojas, DateTime.Now);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, nameof(LojaNegocio), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
            }
        }

        /// <summary>
        /// Code of the store linked to the given device sequence, 0 when none is.
        /// </summary>
        public int SelecionaLojaPorDipSequencial(string dipSequencial)
        {
            // The sequence is matched as a parameter against LOJ_DIP_SEQUENCIAL. A missing row, or
            // a NULL code, returns 0.
            object codigo = ExecutaEscalar("SELECT LOJ_CODIGO FROM tbLojas WHERE LOJ_DIP_SEQUENCIAL = @LOJ_DIP_SEQUENCIAL",
                new SqlParameter[] { new SqlParameter("@LOJ_DIP_SEQUENCIAL", dipSequencial) });
            return codigo == null || codigo == DBNull.Value ? 0 : Convert.ToInt32(codigo);
        }

        public int QuantidadeTotalDeLojasAtivas()
        {
            // Count from the active-stores query defined on tbLojas, run on this object's
            // connection.
            return Convert.ToInt32(ExecutaEscalar(tbLojas.QUERY_TOTAL_LOJAS_ATIVAS));
        }

        /// <summary>
        /// Scales of the active stores, as counted in tbLojas.
        /// </summary>
        public int QuantidadeTotalDeBalancas()
        {
            object total = ExecutaEscalar(tbLojas.QUERY_TOTAL_BALANCAS_ATIVAS);
            return total == null || total == DBNull.Value ? 0 : Convert.ToInt32(total);
        }

        public void DecrementaQuantidadeBalancas(int codigoLoja)
        {
            // The store code is formatted into the decrement query defined on tbLojas.
            Executa(String.Format(tbLojas.QUERY_DECREMENTA_QTD_BALANCAS, codigoLoja));
        }

        public void AtualizaQtdeBalancasLoja(int codigoLoja, int qtde)
        {
            // The format arguments are quantity first, then store code, in the order the query
            // template expects.
            Executa(String.Format(tbLojas.QUERY_ATUALIZA_QTD_BALANCAS, qtde, codigoLoja));
        }

        public bool BancoLojaEhSQLExpress()
        {
            // Reads the SQL Server edition of the connected server. Any edition name containing
            // "Express", in any case, counts.
            string edicao = Convert.ToString(ExecutaEscalar("SELECT SERVERPROPERTY('Edition')"));
            return edicao.IndexOf("Express", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        #endregion

        /// <summary>
        /// Lock used only by ObtemLojasConfiguradas, so two loads of the settings cannot
        /// interleave; it is separate from locker, which guards the file.
        /// </summary>
        private static object lockerLojasConfiguradas = new Object();
    }
}
