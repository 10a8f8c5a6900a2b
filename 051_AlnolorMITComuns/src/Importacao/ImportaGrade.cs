/*
 * Imports an exported package into the database of the logged store. The public ImportarGrade
 * clears a per-store temporary folder, unzips the archive into it and reads DadosExportacao.xml
 * into a DataSet. If the CFU_VERSAO check passes, the private overload opens one SQL transaction
 * and lets ImportaDadosPorTipo insert the tables for the chosen TipoImportacao. Embedded files are
 * decoded into in-memory lists and stored again as new tbArquivoMidia rows. Each imported row gets
 * a fresh code (max + 1) and a new identity. For a full grade, the old sequentials in the
 * tbConteudoGrade rows are rewritten to the new ones before those link rows are inserted last.
 * Progress and errors are reported only through OnAtualizaProgresso.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.Importacao
{
    /// <summary>
    /// Relies on AcessoBanco for Conexao, AbreConexao and FechaConexao. The list and dictionary
    /// fields fill up during an import, and nothing in the class clears them, so a second
    /// ImportarGrade on the same instance still sees the entries from the first.
    /// </summary>
    public class ImportaGrade : AcessoBanco
    {
        /// <summary>
        /// Carries both progress steps (LogErro false, ProgressValue taken from the step enum) and
        /// errors (LogErro true, ProgressValue 0). With no subscriber, nothing is reported at all.
        /// </summary>
        public event EventHandler<EventAtualizaProgressoImportacao> OnAtualizaProgresso;
        /// <summary>
        /// Set by the private ImportarGrade overload and passed to every command, so all inserts,
        /// updates and code lookups share the one transaction.
        /// </summary>
        private SqlTransaction Transacao { get; set; }
        /// <summary>
        /// Files decoded from the tbArquivoMidia table of the package. They are looked up by the
        /// Sequencial they had in the exported database.
        /// </summary>
        private List<ArquivoMidiaVO> ListaArquivoMidias = new List<ArquivoMidiaVO>();
        /// <summary>
        /// Background and title images for price tables, from tbArquivoMidiaFundoMITPW and
        /// tbArquivoMidiaFundoTitulo. This list is filled only for Grade and TabelaDePreco imports.
        /// </summary>
        private List<ArquivoMidiaVO> ListaArquivoMidiasTabela = new List<ArquivoMidiaVO>();
        private List<ConteudoVO> ListaConteudoGrade = new List<ConteudoVO>();
        /// <summary>
        /// For each key column name, holds the tbConteudoGrade rows that were already rewritten.
        /// Example: if MID_SEQUENCIAL 5 becomes 9, that row is recorded, so a later media row whose
        /// old value is 9 does not rewrite it again.
        /// </summary>
        private Dictionary<String, HashSet<DataRow>> ConteudoReferenciaAtualizado = new Dictionary<String, HashSet<DataRow>>();
        /// <summary>
        /// Rows of this DataSet are changed in place: new codes, dates, file sequentials and
        /// remapped references are written into them before each insert.
        /// </summary>
        private DataSet DadosImportacao { get; set; }
        /// <summary>
        /// Chooses which tables are imported, and whether AtualizaConteudoReferencia remaps the
        /// link rows at all.
        /// </summary>
        private TipoImportacao _tipoImportacao { get; set; }

        /// <summary>
        /// Public entry point. It never raises. Any exception, including one from unzipping or
        /// reading the XML, ends as an error event, so callers learn of failure only through
        /// OnAtualizaProgresso.
        /// </summary>
        public void ImportarGrade(String caminhoArquivoDados, TipoImportacao enumTipo)
        {
            try
            {
                // Stored first because ImportaDadosPorTipo and AtualizaConteudoReferencia read it
                // later.
                _tipoImportacao = enumTipo;

                AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.InicializaImportacao);

                //extrai os dados da grade
                String diretorioTemporarioImportacao = string.Format(@"{0}\{1}\L{2:0000}\", InfoProduto.AreaSalvacaoDadosComum(), "IMPORTACAO", InformacoesMIT.LojaLogada);

                //Se o Diretorio existir, irai deletar
                if (Directory.Exists(diretorioTemporarioImportacao))
                {
                    // The folder is per logged store, L plus the store number padded to four
                    // digits (store 7 gives L0007). It is deleted recursively so files left by an
                    // earlier import cannot mix with this archive's contents.
                    Directory.Delete(diretorioTemporarioImportacao, true);
                    // Deleting with recursion removes the folder itself, so it has to be created
                    // again.
                    Directory.CreateDirectory(diretorioTemporarioImportacao);
                }
                else
                {
                    Directory.CreateDirectory(diretorioTemporarioImportacao);
                }

                AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.DescompactaArquivo);

                // Unpacks the whole archive into the temporary folder; the XML and any other files
                // land there.
                ZipUtil.UnZipFiles(caminhoArquivoDados, diretorioTemporarioImportacao, String.Empty, false, true, false, null);

                AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ValidaConteudo);

                //valida as TAGS do arquivo
                String arquivoDadosExportacao = System.IO.Path.Combine(diretorioTemporarioImportacao, "DadosExportacao.xml");

                // The archive must hold DadosExportacao.xml at its root. Otherwise an error is
                // reported and the method returns before any database work.
                if (File.Exists(arquivoDadosExportacao) == false)
                {
                    ErroProcessoImportacao(String.Format("Arquivo de dados não existe! Arquivo: {0}{1}", diretorioTemporarioImportacao, "DadosExportacao.xml"));
                    return;
                }

                DataSet dataSetMitplayer = new DataSet();
                // ReadXml creates one DataTable per table element. The importers look these tables
                // up by the Nome of the matching tb* class.
                dataSetMitplayer.ReadXml(arquivoDadosExportacao);
                // The version check runs before the connection is opened, so an incompatible
                // package changes nothing in the database.
                if(VersaoCompativel(dataSetMitplayer) == false)
                {
                    ErroProcessoImportacao(String.Format("A versão do arquivo é incompatível com essa versão de MIT 7", diretorioTemporarioImportacao, "DadosExportacao.xml"));
                    return;
                }
                // Hands the DataSet to the overload that runs the transactional import.
                ImportarGrade(dataSetMitplayer);


            }
            catch (Exception ex)
            {
                // Only the exception message goes out; the stack trace is not reported.
                ErroProcessoImportacao(ex.Message);
            }
        }

        /// <summary>
        /// Returns false when the tbUpdConfigura table or its CFU_VERSAO column is missing, so
        /// packages without version data are refused.
        /// </summary>
        private Boolean VersaoCompativel(DataSet dsDados)
        {
            Boolean Compativel = false;
            tbUpdConfigura tbUpdConfigura = new tbUpdConfigura();
            DataTable dtTabela = dsDados.Tables[tbUpdConfigura.Nome];
            if(dtTabela != null)
            {
                // Only the first configuration row is read.
                var dr = dtTabela.Rows[0];
                var drCols = dtTabela.Columns;
                if (drCols.Contains("CFU_VERSAO"))
                {
                    var versaoArquivo = dr["CFU_VERSAO"].ToString();
                    // The package counts as compatible only when Metodos.ComparaVersoesApp returns
                    // zero or more against 1.4.33.
                    if (Metodos.ComparaVersoesApp(versaoArquivo, "1.4.33") >= 0)
                        Compativel = true;
                }
            }
            return Compativel;
        }

        /// <summary>
        /// Runs the whole import in a single transaction. On any exception that reaches this method
        /// it rolls back, so no partial rows stay, then reports the message; the finally block
        /// always closes the connection. Helpers that only report an error without raising it do
        /// not reach this catch, so they do not cause a rollback.
        /// </summary>
        private void ImportarGrade(DataSet dados)
        {
            // Kept in a field because every importer and helper reads the tables from it.
            DadosImportacao = dados;

            try
            {
                // The connection must be open before BeginTransaction, and the transaction must
                // exist before any helper runs, since every command is given Transacao.
                AbreConexao();
                //inicia transação
                Transacao = Conexao.BeginTransaction();

                ImportaDadosPorTipo();

                // Commit happens only after every step of the chosen type has finished without
                // raising.
                Transacao.Commit();

                // FinalizaImportacao is sent only on success; on failure the event gets the error
                // message instead.
                AtulizaProcessoImportacao( EnumEtapaImportacaoGrade.FinalizaImportacao);
            }

            catch (Exception ex)
            {
                // Transacao is still null when opening the connection or beginning the transaction
                // failed, so there is nothing to roll back.
                if (Transacao != null)
                    Transacao.Rollback();

                ErroProcessoImportacao(ex.Message);
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// The main media list is built first for every type, because most importers resolve
        /// ARQ_SEQUENCIAL through it.
        /// </summary>
        private void ImportaDadosPorTipo()
        {
            GeraListaDeArquivoMidias();

            // There is no default case: a type not listed here imports nothing, yet the empty
            // transaction is still committed.
            switch (_tipoImportacao)
            {
                case TipoImportacao.Grade:
                    // Importa todos os dados da grade
                    GeraListaDeArquivoMidiasTabela();
                    // A full grade runs several importers in a fixed order, so the links can be
                    // remapped.
                    ImportaGradeMITPlayer();
                    break;
                case TipoImportacao.TabelaDePreco:
                    // Only price tables use the separate background and title image lists, so they
                    // are built for this type and for full grades, which include price tables.
                    GeraListaDeArquivoMidiasTabela();
                    // Importa dados referente ao item tabela preco.
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaTabelaPreco);
                    ImportaTabelaPreco();
                    break;
                case TipoImportacao.Noticia:
                    // Importa dados referente ao item noticia.
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaNoticiaZ);
                    ImportaNoticia();
                    break;
                // Departamento and Cartaz are imported only when chosen alone;
                // ImportaGradeMITPlayer runs neither of them.
                case TipoImportacao.Departamento:
                    // Importa dados referente ao item departamento.
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaDepartamento);
                    ImportaDepartamento();
                    break;
                case TipoImportacao.Midia:
                    // Importa dados referente ao item media.
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaMidiaZ);
                    ImportaMidias();
                    break;
                case TipoImportacao.ConteudoWEB:
                    // Importa dados referente ao Conteudo WEB.
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaConteudoWeb);
                    ImportaConteudoWeb();
                    break;
                case TipoImportacao.Cartaz:
                    AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaCartaz);
                    ImportaDadosCartaz();
                    break;
            }
        }

        /// <summary>
        /// The order matters. Media, news, price tables, web content and grade rows each rewrite
        /// their old sequential in tbConteudoGrade to the new identity. ImportaConteudoGrade must
        /// therefore run last, so the link rows already point at the rows inserted in this
        /// transaction.
        /// </summary>
        private void ImportaGradeMITPlayer()
        {
            // Importa dados referente ao item media.
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaMidia);
            ImportaMidias();

            // Importa dados referente ao item noticia.
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaNoticia);
            ImportaNoticia();

            // Importa dados referente ao item tabela preco.
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaTabelaPreco);
            ImportaTabelaPreco();

            // Importa dados referente ao Conteudo WEB.
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaConteudoWeb);
            ImportaConteudoWeb();

            // Importa dados da grade
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaDadosGrade);
            // Grade rows are inserted after the content rows; their GRD_SEQUENCIAL is remapped the
            // same way.
            ImportaDadosGrade();

            // Importa dados da tabela de vinculos de grade
            AtulizaProcessoImportacao(EnumEtapaImportacaoGrade.ImportaConteudoGrade);
            // The link rows are inserted with every reference already rewritten by the earlier
            // steps.
            ImportaConteudoGrade();
        }

        /// <summary>
        /// Método popula a tabela de vinculo de conteudo com grade
        /// </summary>
        /// <returns></returns>
        private void ImportaConteudoGrade()
        {
            // Inserts the tbConteudoGrade rows as they stand after remapping. The rows get no new
            // code or date, and nothing refers back to their own identity.
            tbConteudoGrade tabela = new tbConteudoGrade();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null)
            {
                // The SQL is built once per table because every row has the same columns. The
                // column named by CampoCodigoTabela is left out of the column list.
                string SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    InsereRegistroNoBanco(SQL, parametros);
                }
            }
        }

        /// <summary>
        /// Método popula a tabela de titulo da grade
        /// </summary>
        /// <returns></returns>
        private void ImportaDadosGrade()
        {
            // Each grade row gets the next GRD_CODIGO, the current time and a description built
            // from that code. Its old GRD_SEQUENCIAL is then remapped to the new identity in the
            // link rows.
            tbGrade tabela = new tbGrade();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null)
            {
                string SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];

                    // Called per row inside the transaction, so each call sees the row inserted
                    // just before. If the highest code is 41, the rows get 42, then 43.
                    int IDProximoCodigo = ObtemProximoCodigo("GRD_CODIGO", tabela.Nome);

                    //Data atual
                    dr["GRD_DATA"] = DateTime.Now;
                    dr["GRD_CODIGO"] = IDProximoCodigo;
                    // Code 42 gives "GRADE - 000042 ", with the trailing space kept.
                    dr["GRD_DESCRICAO"] = "GRADE - " + String.Format("{0:000000}", IDProximoCodigo) + " ";

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // Read before the insert: this is the exported sequential that the link rows
                    // still hold.
                    Int32 SequecialReferencia = Convert.ToInt32(dr["GRD_SEQUENCIAL"]);

                    // The returned identity replaces the old sequential in tbConteudoGrade through
                    // AtualizaConteudoReferencia.
                    Int32 SequencialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    //Atualiza Registro de Referencia no tbConteudo
                    AtualizaConteudoReferencia("GRD_SEQUENCIAL", SequecialReferencia, SequencialNovoRegistro);
                }
            }
        }

        /// <summary>
        /// Método popula a tabela de mídia
        /// </summary>
        /// <returns></returns>
        private void ImportaMidias()
        {

            // For each media row that refers to a file, the file is first stored as a new
            // tbArquivoMidia row and ARQ_SEQUENCIAL is replaced by its identity. The media row
            // itself is inserted after that, and its old MID_SEQUENCIAL is remapped in the link
            // rows.
            tbMidia tabela = new tbMidia();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null)
            {
                String SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    DataColumnCollection drCols = dtTabela.Columns;

                    //Verifica se o sequencial do arquivo da midia existe como campo
                    if (drCols.Contains("ARQ_SEQUENCIAL"))
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_SEQUENCIAL"]);
                        // Null, DBNull, zero and negative values all mean the row has no file, and
                        // the column is left as it is.
                        if ((seq != null) && (seq > 0))
                        {
                            // Looked up by the sequential from the exported database, not by the
                            // new one.
                            ArquivoMidiaVO Midia = ObtemArquivoMidiaDaLista(seq.Value);
                            // The row now points at the copy just stored in this database.
                            dr["ARQ_SEQUENCIAL"] = InsereArquivoDeMidiaNoBanco(Midia);
                        }
                    }
                    // Codes come from this database, so exported MID_CODIGO values are discarded.
                    dr["MID_CODIGO"] = ObtemProximoCodigo("MID_CODIGO", tabela.Nome);
                    dr["MID_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // MID_SEQUENCIAL is not touched above, so this is still the exported value.
                    Int32 SequecialReferencia = Convert.ToInt32(dr["MID_SEQUENCIAL"]);

                    Int32 SequecialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    //Atualiza Registro de Referencia no tbConteudo
                    AtualizaConteudoReferencia("MID_SEQUENCIAL", SequecialReferencia, SequecialNovoRegistro);
                }
            }
        }

        /// <summary>
        /// Método popula a tabela de tabela de preco
        /// </summary>
        /// <returns></returns>
        private void ImportaTabelaPreco()
        {
            // A price row can refer to up to three files. The main file comes from the media list;
            // the MITPW background and the title image come from the table list. The background
            // and title images are also written through AtualizaCacheComNovoArquivo, and the row's
            // image name is replaced by the returned one before the insert.
            tbTabelaPreco tabela = new tbTabelaPreco();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null)
            {
                String SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    DataColumnCollection drCols = dtTabela.Columns;

                    //Verifica se o sequencial do arquivo existe como campo
                    if (drCols.Contains("ARQ_SEQUENCIAL"))
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_SEQUENCIAL"]);
                        if ((seq != null) && (seq > 0))
                        {
                            ArquivoMidiaVO MidiaTabela = ObtemArquivoMidiaDaLista(seq.Value);
                            dr["ARQ_SEQUENCIAL"] = InsereArquivoDeMidiaNoBanco(MidiaTabela);
                        }
                    }
                    if (drCols.Contains("ARQ_MITPW_SEQUENCIAL")) // Verifica se esse campo esta no datarow
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_MITPW_SEQUENCIAL"]);
                        String nomeArquivo = Metodos.DBNullAsString(dr["TPR_IMAGEM_FUNDO_MITPW"]);
                        // Lowercased, so "Fundo.PNG" gives ".png". It is computed even when the
                        // row has no background file.
                        String extensao = Path.GetExtension(nomeArquivo).ToLower();
                        if ((seq != null) && (seq > 0))
                        {
                            // Taken from the separate table list, whose sequentials are looked up
                            // apart from the main media list.
                            ArquivoMidiaVO MidiaTabela = ObtemArquivoMidiaTabelaDaLista(seq.Value);

                            int sequencialInserido = InsereArquivoDeMidiaNoBanco(MidiaTabela);

                            // Gets the database name, the file bytes, the extension, the new file
                            // sequential and the MITPW background folder. The returned name is
                            // stored in TPR_IMAGEM_FUNDO_MITPW.
                            string nomeArquivoAtualizado = FuncoesGerais.AtualizaCacheComNovoArquivo(Conexao.Database, MidiaTabela.Arquivo, extensao, sequencialInserido, FuncoesGerais.CaminhoPastaImagemFundoMITPW);

                            dr["ARQ_MITPW_SEQUENCIAL"] = sequencialInserido;
                            dr["TPR_IMAGEM_FUNDO_MITPW"] = nomeArquivoAtualizado;
                        }
                    }
                    if (drCols.Contains("ARQ_TITULO_SEQUENCIAL"))  // Verifica se esse campo esta no datarow
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_TITULO_SEQUENCIAL"]);
                        String nomeArquivo = Metodos.DBNullAsString(dr["TPR_IMAGEM_TITULO"]);
                        String extensao = Path.GetExtension(nomeArquivo).ToLower();
                        if ((seq != null) && (seq > 0))
                        {
                            ArquivoMidiaVO MidiaTabela = ObtemArquivoMidiaTabelaDaLista(seq.Value);
                            int sequencialInserido = InsereArquivoDeMidiaNoBanco(MidiaTabela);

                            // Same steps as the background, but in the title image folder, and the
                            // result goes to TPR_IMAGEM_TITULO.
                            string nomeArquivoAtualizado = FuncoesGerais.AtualizaCacheComNovoArquivo(Conexao.Database, MidiaTabela.Arquivo, extensao, sequencialInserido, FuncoesGerais.CaminhoPastaImagemFundoTitulo);

                            dr["ARQ_TITULO_SEQUENCIAL"] = sequencialInserido;
                            dr["TPR_IMAGEM_TITULO"] = nomeArquivoAtualizado;
                        }
                    }

                    // The code is assigned after the file columns, so the parameters below carry
                    // both the new code and the new file sequentials.
                    dr["TPR_CODIGO"] = ObtemProximoCodigo("TPR_CODIGO", tabela.Nome);
                    dr["TPR_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // TPR_SEQUENCIAL still holds the exported value; it is the value to remap in
                    // the link rows.
                    Int32 SequecialReferencia = Convert.ToInt32(dr["TPR_SEQUENCIAL"]);

                    Int32 SequecialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    //Atualiza Registro de Referencia no tbConteudo
                    AtualizaConteudoReferencia("TPR_SEQUENCIAL", SequecialReferencia, SequecialNovoRegistro);
                }
            }
        }

        /// <summary>
        /// Metodo que extrai o caminho da pasta de uma arquivo compativel com o dataset do conteudo WEB
        /// </summary>
        /// <returns></returns>
        private String ObtemCaminhoLocalConteudoWeb()
        {
            // Returns WEB_LOCAL of the first row only, or an empty string when the table is
            // missing, empty or lacks the column. ImportaConteudoWeb uses this same value for
            // every row.
            string caminhoArquivoWeb = string.Empty;
            tbConteudoWeb tabela = new tbConteudoWeb();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null && dtTabela.Rows.Count > 0)
            {
                DataRow dr = dtTabela.Rows[0]; //Caminho da pasta web.
                if (dr.Table.Columns.Contains("WEB_LOCAL"))
                    caminhoArquivoWeb = Convert.ToString(dr["WEB_LOCAL"]);
            }

            return caminhoArquivoWeb;
        }

        private String ObtemCaminhoNoticia()
        {
            string caminhoArquivoWeb = string.Empty;
            tbNoticia tabela = new tbNoticia();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null && dtTabela.Rows.Count > 0)
            {
                DataRow dr = dtTabela.Rows[0];
                if (dr.Table.Columns.Contains("NTC_IMAGEM"))
                    caminhoArquivoWeb = Convert.ToString(dr["NTC_IMAGEM"]);
            }

            return caminhoArquivoWeb;
        }

        /// <summary>
        /// Returns CAR_LOCAL of the first cartaz row only, or an empty string when the table is
        /// missing, empty or lacks the column.
        /// </summary>
        private String ObtemCaminhoCartaz() {

            string caminhoArquivoWeb = string.Empty;
            tbCartaz tabela = new tbCartaz();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null && dtTabela.Rows.Count > 0)
            {
                DataRow dr = dtTabela.Rows[0]; //Caminho da pasta web.
                if (dr.Table.Columns.Contains("CAR_LOCAL"))
                    caminhoArquivoWeb = Convert.ToString(dr["CAR_LOCAL"]);
            }

            return caminhoArquivoWeb;
        }

        /// <summary>
        /// Cartaz rows are inserted without their exported sequential and are not remapped in any
        /// link rows. When a row has a file, that zip is extracted and compressed again under a
        /// name built from the new cartaz identity. CAR_LOCAL is then updated with an UPDATE,
        /// because the row already exists.
        /// </summary>
        private void ImportaDadosCartaz()
        {
            tbCartaz tabela = new tbCartaz();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            string nomeArquivo = string.Empty;
            int? seq = null;
            string caminhoCartaz = string.Empty;
            ArquivoMidiaVO MidiaCartaz = null;

            if (dtTabela != null)
            {
                // Removed before the SQL and the parameters are built, so CAR_SEQUENCIAL is
                // neither inserted nor sent. DataColumnCollection.Remove throws if the column is
                // missing, and the removal lasts for the rest of this DataSet's use.
                dtTabela.Columns.Remove("CAR_SEQUENCIAL");

                string SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    DataColumnCollection drCols = dtTabela.Columns;

                    // Reset for each row, so a row without a file does not reuse the previous
                    // row's file or rename it.
                    MidiaCartaz = null;
                    if (drCols.Contains("ARQ_SEQUENCIAL"))
                    {
                        seq = Metodos.DBNullAsIntNullable(dr["ARQ_SEQUENCIAL"]);
                        if ((seq != null) && (seq > 0))
                        {
                            // Always the CAR_LOCAL of the first cartaz row, whichever row is being
                            // imported.
                            caminhoCartaz = ObtemCaminhoCartaz();

                            MidiaCartaz = ObtemArquivoMidiaDaLista(seq.Value);
                            int sequencialCartaz = InsereArquivoDeMidiaNoBanco(MidiaCartaz);


                            dr["ARQ_SEQUENCIAL"] = sequencialCartaz;
                        }

                    }

                    dr["CAR_CODIGO"] = ObtemProximoCodigo("CAR_CODIGO", tabela.Nome);
                    dr["CAR_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // The new identity is needed before the zip can be renamed, which is why the
                    // path is fixed after the insert.
                    Int32 SequencialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    if (MidiaCartaz != null)
                    {
                        // For new cartaz identity 12, the package becomes the standardized
                        // database name followed by _12.zip in the cartaz folder.
                        string novoCaminhoCartaz  = AjustaCaminhoZipCartaz(MidiaCartaz, SequencialNovoRegistro, caminhoCartaz);
                        dr["CAR_LOCAL"] = novoCaminhoCartaz;
                        // The row was inserted with the old path, so it is updated in place within
                        // the same transaction.
                        AtualizaLocalCartaz("UPDATE tbCartaz SET CAR_LOCAL = @CAR_LOCAL WHERE CAR_SEQUENCIAL = @CAR_SEQUENCIAL", novoCaminhoCartaz, SequencialNovoRegistro);

                    }
                }
            }
        }

        private string PadronizaLocalCartaz(int sequencial)
        {
            string nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(Conexao.Database);
            
            string nomeArquivoAtualizado = string.Format(@"{0}_{1}.zip", nomeBanco, sequencial);
            string PastaCartaz = Path.Combine(FuncoesGerais.CaminhoPastaCartazes, nomeArquivoAtualizado);

            return PastaCartaz;
        }

        /// <summary>
        /// Método popula a tabela de tabela DEPARTAMENTO
        /// </summary>
        /// <returns></returns>
        private void ImportaDepartamento()
        {
            // Departments have no files and are not referenced by the link rows. Each row only
            // gets a new code and date.
            tbDepartamento tabela = new tbDepartamento();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            if (dtTabela != null)
            {
                // Dropped so the exported identity is neither in the INSERT nor in the parameters.
                dtTabela.Columns.Remove("DPT_SEQUENCIAL");
                string SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];

                    dr["DPT_CODIGO"] = ObtemProximoCodigo("DPT_CODIGO", tabela.Nome);
                    dr["DPT_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    InsereRegistroNoBanco(SQL, parametros);
                }
            }
        }

        /// <summary>
        /// Método popula a tabela de tabela Noticia
        /// </summary>
        /// <returns></returns>
        private void ImportaNoticia()
        {
            // Works like the media import. Afterwards, the stored image is renamed after the new
            // news identity, and NTC_IMAGEM is updated on the row just inserted.
            tbNoticia tabela = new tbNoticia();
            string caminhoNoticia = string.Empty;
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];
            ArquivoMidiaVO MidiaNoticia = null;

            if (dtTabela != null)
            {
                string SQL = MontaComandoInsert(dtTabela, tabela.CampoCodigoTabela);

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    DataColumnCollection drCols = dtTabela.Columns;

                    //Verifica se o sequencial do arquivo existe como campo
                    MidiaNoticia = null;
                    // The file sequential is checked per row; MidiaNoticia stays null for rows
                    // without a file.
                    if (drCols.Contains("ARQ_SEQUENCIAL"))
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_SEQUENCIAL"]);
                        if ((seq != null) && (seq > 0))
                        {
                            // The extension of this row's NTC_IMAGEM decides the extension of
                            // the renamed image file.
                            caminhoNoticia = drCols.Contains("NTC_IMAGEM") ? Convert.ToString(dr["NTC_IMAGEM"]) : string.Empty;
                            // The exported file is found by its old sequential and stored again as
                            // a new row.
                            MidiaNoticia = ObtemArquivoMidiaDaLista(seq.Value);
                            int sequencialNoticia = InsereArquivoDeMidiaNoBanco(MidiaNoticia);
                            dr["ARQ_SEQUENCIAL"] = sequencialNoticia;
                        }
                    }

                    // A new code and date are set for every news row, whether or not it has an
                    // image.
                    dr["NTC_CODIGO"] = ObtemProximoCodigo("NTC_CODIGO", tabela.Nome);
                    dr["NTC_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // Read before the insert so the link rows can be remapped from this exported
                    // value.
                    Int32 SequecialReferencia = Convert.ToInt32(dr["NTC_SEQUENCIAL"]);

                    Int32 SequecialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    // Only rows whose file was stored get a renamed image and the UPDATE.
                    if (MidiaNoticia != null)
                    {
                        // Uses the new news identity and the extension of this row's exported
                        // NTC_IMAGEM.
                        string novoCaminhoNoticia = AjustaCaminhoNoticia(MidiaNoticia, SequecialNovoRegistro, caminhoNoticia);
                        dr["NTC_IMAGEM"] = novoCaminhoNoticia;
                        // Runs after the insert because the new name depends on the identity
                        // returned by it.
                        AtualizaLocalNoticia("UPDATE tbNoticia SET NTC_IMAGEM = @NTC_IMAGEM WHERE NTC_SEQUENCIAL = @NTC_SEQUENCIAL", novoCaminhoNoticia, SequecialNovoRegistro);

                    }

                    //Atualiza Registro de Referencia no tbConteudo
                    AtualizaConteudoReferencia("NTC_SEQUENCIAL", SequecialReferencia, SequecialNovoRegistro);
                }
            }
        }

        /// <summary>
        /// Método popula a tabela de Conteudo WEB
        /// </summary>
        /// <returns></returns>
        private void ImportaConteudoWeb()
        {
            // Uses a fixed column list instead of MontaComandoInsert, so WEB_SEQUENCIAL and any
            // extra exported column are never inserted. The parameters are still built from every
            // column of the table.
            tbConteudoWeb tabela = new tbConteudoWeb();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];

            ArquivoMidiaVO MidiaPrincipal = null;
            string caminhoConteudoWEB = string.Empty;

            if (dtTabela != null)
            {
                // Used when the table has an ARQ_SEQUENCIAL column, even for rows whose value is
                // empty; such rows send the DBNull from the row.
                String SQL = "INSERT INTO tbConteudoWeb (WEB_CODIGO, WEB_DESCRICAO, WEB_LOCAL, WEB_DATA, WEB_ARQ_PRINCIPAL, WEB_TIPO, WEB_LINK, ARQ_SEQUENCIAL ) " +
                             "VALUES (@WEB_CODIGO, @WEB_DESCRICAO, @WEB_LOCAL, @WEB_DATA, @WEB_ARQ_PRINCIPAL, @WEB_TIPO, @WEB_LINK, @ARQ_SEQUENCIAL )";

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    DataColumnCollection drCols = dtTabela.Columns;

                    // Reset per row so the zip is renamed only for rows that stored a file.
                    MidiaPrincipal = null;
                    //Verifica se o sequencial do arquivo Principal WEB existe como campo
                    if (drCols.Contains("ARQ_SEQUENCIAL"))
                    {
                        int? seq = Metodos.DBNullAsIntNullable(dr["ARQ_SEQUENCIAL"]);
                        if ((seq != null) && (seq > 0))
                        {
                            // Taken from the first web row, not from the current one.
                            caminhoConteudoWEB = ObtemCaminhoLocalConteudoWeb();
                            //Travar para encontrar o arquivo principal do WEB sempre.
                            MidiaPrincipal = ObtemArquivoMidiaDaLista(seq.Value);
                            // The main web file is stored again, and the row points at the new
                            // copy.
                            int sequencialConteudoWEB = InsereArquivoDeMidiaNoBanco(MidiaPrincipal);
                            dr["ARQ_SEQUENCIAL"] = sequencialConteudoWEB;
                        }


                    }
                    else
                    {
                        // Chosen when the exported table has no ARQ_SEQUENCIAL column. All rows
                        // share the same columns, so every row then uses this shorter statement.
                        SQL = "INSERT INTO tbConteudoWeb (WEB_CODIGO, WEB_DESCRICAO, WEB_LOCAL, WEB_DATA, WEB_ARQ_PRINCIPAL, WEB_TIPO, WEB_LINK ) " +
                              "VALUES (@WEB_CODIGO, @WEB_DESCRICAO, @WEB_LOCAL, @WEB_DATA, @WEB_ARQ_PRINCIPAL, @WEB_TIPO, @WEB_LINK )";
                    }
                    dr["WEB_CODIGO"] = ObtemProximoCodigo("WEB_CODIGO", tabela.Nome);
                    dr["WEB_DATA"] = DateTime.Now;

                    SqlParameter[] parametros = MontaParametros(dtTabela, dr);

                    // WEB_SEQUENCIAL is not inserted, so this exported value serves only to remap
                    // the link rows.
                    Int32 SequecialReferencia = Convert.ToInt32(dr["WEB_SEQUENCIAL"]);

                    // The new identity both replaces the old sequential in the link rows and names
                    // the renamed zip.
                    Int32 SequecialNovoRegistro = InsereRegistroNoBanco(SQL, parametros);

                    //Atualiza Registro de Referencia no tbConteudo
                    AtualizaConteudoReferencia("WEB_SEQUENCIAL", SequecialReferencia, SequecialNovoRegistro);

                    // The zip is renamed only when this row stored a main file.
                    if (MidiaPrincipal != null)
                    {
                        // The returned path is written to the DataSet row and to the database row.
                        string novoCaminhoConteudoWeb = AjustaCaminhoZipConteudoWEB(MidiaPrincipal, SequecialNovoRegistro, caminhoConteudoWEB);
                        dr["WEB_LOCAL"] = novoCaminhoConteudoWeb;
                        AtualizaLocalConteudoWeb("UPDATE tbConteudoWeb SET WEB_LOCAL = @WEB_LOCAL WHERE WEB_SEQUENCIAL = @WEB_SEQUENCIAL", novoCaminhoConteudoWeb, SequecialNovoRegistro);

                    }
                }
            }
        }

        /// <summary>
        /// Renames the web package after the new content identity. It extracts the stored zip into
        /// a folder named like the new path with every ".zip" removed, compresses that folder
        /// again, and saves the new bytes to the existing file row. It returns the new zip path for
        /// WEB_LOCAL. NomeDoArquivo is set first so the extraction and the update use the new name.
        /// </summary>
        private string AjustaCaminhoZipConteudoWEB(ArquivoMidiaVO arquivoMidia, int sequencial, string diretorioReferencia)
        {
            // For identity 15, the path is the web content folder plus the standardized database
            // name and _15.zip.
            string novoCaminho = ObtemCaminhoConteudoWebAtualizado(sequencial, out string descricaoAtualizada);

            arquivoMidia.NomeDoArquivo = descricaoAtualizada;

            //Extrai no caminho exceto onde estao os arquivos compactados (ARQUIVOS/WEB/*.zip)
            ArquivoMidia.ExtraiArquivoDoBanco(arquivoMidia, InformacoesMIT.LojaLogadaConnectionString, FuncoesGerais.CaminhoPastaConteudoWeb, diretorioReferencia, novoCaminho);
            //Compacta 
            string caminhoCompactadoAtualizado = ArquivoMidia.CompactaNovaPastaNoWebSite(Conexao.Database, arquivoMidia.Sequencial, novoCaminho.Replace(".zip", ""), FuncoesGerais.CaminhoPastaConteudoWeb, true);

            // The compressed file is read back so the database copy matches the renamed package on
            // disk.
            byte[] retorno = File.ReadAllBytes(caminhoCompactadoAtualizado);

            arquivoMidia.Arquivo = retorno;
            // The file row already exists, so it is updated rather than inserted.
            AtualizaArquivoDeMidiaNoBanco(arquivoMidia);
            return novoCaminho;
        }

        /// <summary>
        /// Same steps as AjustaCaminhoZipConteudoWEB, but with the cartaz folder and the new cartaz
        /// identity.
        /// </summary>
        private string AjustaCaminhoZipCartaz(ArquivoMidiaVO arquivoMidia, int sequencial, string diretorioReferencia) {


            string novoCaminho = ObtemCaminhoCartazAtualizado(sequencial, out string descricaoAtualizada);

            arquivoMidia.NomeDoArquivo = descricaoAtualizada;

            //Extrai no caminho exceto onde estao os arquivos compactados (ARQUIVOS/Cartaz/*.zip)
            ArquivoMidia.ExtraiArquivoDoBanco(arquivoMidia, InformacoesMIT.LojaLogadaConnectionString, FuncoesGerais.CaminhoPastaCartazes, diretorioReferencia, novoCaminho);
            //Compacta 
            string caminhoCompactadoAtualizado = ArquivoMidia.CompactaNovaPastaNoWebSite(Conexao.Database, arquivoMidia.Sequencial, novoCaminho.Replace(".zip", ""), FuncoesGerais.CaminhoPastaCartazes, true);

            byte[] retorno = File.ReadAllBytes(caminhoCompactadoAtualizado);

            arquivoMidia.Arquivo = retorno;
            AtualizaArquivoDeMidiaNoBanco(arquivoMidia);
            return novoCaminho;
        }

        /// <summary>
        /// Gives the news image a name built from the new news identity. The extension of the
        /// exported NTC_IMAGEM is kept as written, not lowercased. The bytes are saved into the
        /// background image folder and the file row is updated. The new path is returned for
        /// NTC_IMAGEM.
        /// </summary>
        private string AjustaCaminhoNoticia(ArquivoMidiaVO arquivoMidia, int sequencial, string diretorioReferencia)
        {
            // "promo.jpg" gives ".jpg"; a name without an extension gives an empty extension.
            string extensao = Path.GetExtension(diretorioReferencia);

            string caminhoAtualizado = ObtemCaminhoNoticiaAtualizado(sequencial, extensao, out string descricaoAtualizada);
            arquivoMidia.NomeDoArquivo = descricaoAtualizada;
            ArquivoMidia.SalvaBytesNoCaminho(arquivoMidia, Conexao.Database, FuncoesGerais.CaminhoPastaImagemFundo, extensao);
            AtualizaArquivoDeMidiaNoBanco(arquivoMidia);
            return caminhoAtualizado;
        }

        /// <summary>
        /// Column names come from the XML and are put into SQL text. Only letters, digits and
        /// underscore pass; anything else throws ArgumentException, which rolls back the import.
        /// </summary>
        private static void ValidaNomeColuna(string nomeColuna)
        {
            if (!System.Text.RegularExpressions.Regex.IsMatch(nomeColuna, @"^[A-Za-z0-9_]+$"))
                throw new ArgumentException(String.Format("Nome de coluna inválido no arquivo de importação: {0}", nomeColuna));
        }

        /// <summary>
        /// Builds one parameter per column, in column order, named @ plus the column name,
        /// including columns the SQL does not use. Each value is first tried as a DateTime; when
        /// the conversion throws, the raw value is sent. The integer 5 and DBNull both fail the
        /// conversion and go as they are, while a text value that parses as a date is sent as a
        /// DateTime.
        /// </summary>
        private static SqlParameter[] MontaParametros(DataTable tabela, DataRow registro)
        {
            SqlParameter[] parametros = new SqlParameter[tabela.Columns.Count];

            int IColuna = 0;
            foreach (DataColumn coluna in tabela.Columns)
            {
                string nomeColuna = coluna.ColumnName;
                ValidaNomeColuna(nomeColuna);

                try
                {
                    // The conversion is tried on every column, not only on date columns.
                    parametros[IColuna] = new SqlParameter("@" + coluna.ColumnName, Convert.ToDateTime(registro[nomeColuna]));
                }
                catch
                {
                    // The fallback sends the value with its own type, so DBNull becomes a SQL
                    // NULL.
                    parametros[IColuna] = new SqlParameter("@" + coluna.ColumnName, registro[nomeColuna]);
                }
                IColuna++;
            }

            return parametros;
        }

        private static string MontaComandoInsert(DataTable tabela, string chave)
        {
            string campos = String.Empty;
            string valores = String.Empty;

            foreach (DataColumn coluna in tabela.Columns)
            {
                string nomeColuna = coluna.ColumnName;

                if (nomeColuna.ToUpper().Equals(chave.ToUpper()) == false)
                {
                    ValidaNomeColuna(nomeColuna);
                    campos = String.Format("{0} , {1}", campos, nomeColuna);
                    valores = String.Format("{0} , {1}", valores, "@" + nomeColuna);
                }
            }

            // Columns KEY, A and B with key "key": campos grows to " , A , B"; Trim gives ", A ,
            // B", and Remove(0, 1) drops the leading comma.
            campos = campos.Trim().Remove(0, 1);
            valores = valores.Trim().Remove(0, 1);

            return String.Format("INSERT INTO {0} ( {1} ) VALUES ( {2} )", tabela.TableName, campos, valores);
        }

        /// <summary>
        /// Stores the VO as a new tbArquivoMidia row inside Transacao. It returns the sequential
        /// that SalvaRegistro leaves in Entidade.Sequencial. Sequencial is set to 0 on the very
        /// object held in the lists, before saving.
        /// </summary>
        private int InsereArquivoDeMidiaNoBanco(ArquivoMidiaVO arquivo)
        {
            int sequencial = 0;
            using (ArquivoMidia arquivoMidia = new ArquivoMidia())
            {
                try
                {
                    // Clearing the old sequential and stamping the time make the exported file a
                    // new row, not a reference to the source database's row.
                    arquivo.Sequencial = 0;
                    arquivo.Data = DateTime.Now;

                    arquivoMidia.Entidade = arquivo;

                    arquivoMidia.NovoRegistro = true;
                    arquivoMidia.TrabalharDesconectado = true;

                    // The current transaction and connection are passed, so the file row commits
                    // or rolls back with everything else.
                    arquivoMidia.SalvaRegistro(Transacao, this.Conexao, true, false);

                    sequencial = arquivoMidia.Entidade.Sequencial;
                }
                catch (Exception ex)
                {
                    // Errors are reported and raised again, so the whole import rolls back.
                    ErroProcessoImportacao(ex.Message);
                    throw;
                }
            }
            return sequencial;
        }

        /// <summary>
        /// Saves the VO as an existing row (NovoRegistro false), keyed by its current Sequencial.
        /// Errors are reported but not raised, so the import goes on and the method returns 0.
        /// </summary>
        private int AtualizaArquivoDeMidiaNoBanco(ArquivoMidiaVO arquivo)
        {
            int sequencial = 0;
            using (ArquivoMidia arquivoMidia = new ArquivoMidia())
            {
                try
                {
                    arquivo.Data = DateTime.Now;

                    arquivoMidia.Entidade = arquivo;

                    arquivoMidia.NovoRegistro = false;
                    arquivoMidia.TrabalharDesconectado = true;

                    arquivoMidia.SalvaRegistro(Transacao, this.Conexao, true, false);

                    sequencial = arquivoMidia.Entidade.Sequencial;
                }
                catch (Exception ex)
                {
                    ErroProcessoImportacao(ex.Message);
                }
            }
            return sequencial;
        }

        private bool VerificaExistenciaArquivoMidia(int arqSequencial)
        {
            String SQLArquivoMidia = "SELECT COUNT(1) FROM tbArquivoMidia WHERE ARQ_SEQUENCIAL = @ARQ_SEQUENCIAL";

            using (SqlCommand sqlComando = new SqlCommand(SQLArquivoMidia, this.Conexao, Transacao))
            {
                sqlComando.Parameters.AddWithValue("@ARQ_SEQUENCIAL", arqSequencial);

                int count = (int)sqlComando.ExecuteScalar();

                return count > 0;

            }
        }

        private int InsereRegistroNoBanco(string query, SqlParameter[] paramentros)
        {
            int idInserido = -1;

            try
            {
                using (SqlCommand sqlComando = new SqlCommand(query))
                {
                    sqlComando.Connection = this.Conexao;
                    sqlComando.Transaction = Transacao;
                    sqlComando.Parameters.Clear();
                    sqlComando.Parameters.AddRange(paramentros);
                    sqlComando.ExecuteNonQuery();

                    sqlComando.CommandText = "SELECT @@IDENTITY";
                    // The SELECT takes no parameters, so the insert's parameters are removed
                    // first.
                    sqlComando.Parameters.Clear();
                    idInserido = Convert.ToInt32(sqlComando.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
                // On failure the error goes out through the event and is raised again, so the
                // whole import rolls back.
                ErroProcessoImportacao(ex.Message);
                throw;
            }

            return idInserido;
        }

        private int AtualizaLocalConteudoWeb(string query, string local, int sequencial)
        {
            int retorno = -1;

            try
            {
                using (SqlCommand sqlComando = new SqlCommand(query))
                {
                    sqlComando.Connection = this.Conexao;
                    sqlComando.Transaction = Transacao;
                    sqlComando.Parameters.Clear();
                    sqlComando.Parameters.AddWithValue("@WEB_LOCAL", local);
                    sqlComando.Parameters.AddWithValue("@WEB_SEQUENCIAL", sequencial);
                    retorno = sqlComando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErroProcessoImportacao(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Same as AtualizaLocalConteudoWeb, for CAR_LOCAL keyed by CAR_SEQUENCIAL.
        /// </summary>
        private int AtualizaLocalCartaz(string query, string local, int sequencial)
        {
            int retorno = -1;

            try
            {
                using (SqlCommand sqlComando = new SqlCommand(query))
                {
                    sqlComando.Connection = this.Conexao;
                    sqlComando.Transaction = Transacao;
                    sqlComando.Parameters.Clear();
                    sqlComando.Parameters.AddWithValue("@CAR_LOCAL", local);
                    sqlComando.Parameters.AddWithValue("@CAR_SEQUENCIAL", sequencial);
                    retorno = sqlComando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErroProcessoImportacao(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Same as AtualizaLocalConteudoWeb, for NTC_IMAGEM keyed by NTC_SEQUENCIAL.
        /// </summary>
        private int AtualizaLocalNoticia(string query, string local, int sequencial)
        {
            int retorno = -1;

            try
            {
                using (SqlCommand sqlComando = new SqlCommand(query))
                {
                    sqlComando.Connection = this.Conexao;
                    sqlComando.Transaction = Transacao;
                    sqlComando.Parameters.Clear();
                    sqlComando.Parameters.AddWithValue("@NTC_IMAGEM", local);
                    sqlComando.Parameters.AddWithValue("@NTC_SEQUENCIAL", sequencial);
                    retorno = sqlComando.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                ErroProcessoImportacao(ex.Message);
            }

            return retorno;
        }

        /// <summary>
        /// Método irá Atualizar a referencia do registro no DATASET do tbConteudo
        /// </summary>
        /// <param name="chave"></param>
        /// <param name="valorChaveAnterior"></param>
        /// <param name="valorChaveAtual"></param>
        private void AtualizaConteudoReferencia(String chave, int valorChaveAnterior, int valorChaveAtual)
        {
            // Only a full grade has link rows to fix. The values are compared as text, so when
            // exported MID_SEQUENCIAL 5 becomes 9, each tbConteudoGrade row whose MID_SEQUENCIAL
            // reads "5" and is not yet recorded for that key becomes 9. DBNull reads as an empty
            // string and never matches.
            if (_tipoImportacao == TipoImportacao.Grade)
            {
                DataTable dtConteudo = DadosImportacao.Tables["tbConteudoGrade"];

                // When the new identity equals the old value, the rows are already right and
                // nothing is recorded.
                if ((Convert.ToInt32(valorChaveAtual) != Convert.ToInt32(valorChaveAnterior)))
                {
                    // One set per key column, so rows fixed for MID_SEQUENCIAL can still be fixed
                    // for NTC_SEQUENCIAL.
                    if (!ConteudoReferenciaAtualizado.ContainsKey(chave))
                        ConteudoReferenciaAtualizado[chave] = new HashSet<DataRow>();
                    HashSet<DataRow> linhasAtualizadas = ConteudoReferenciaAtualizado[chave];

                    foreach (DataRow drConteudo in dtConteudo.Rows)
                    {
                        // The recorded-row check stops a chain where 5 becomes 9 and a later 9
                        // becomes 14 from moving the same row twice.
                        if (!linhasAtualizadas.Contains(drConteudo) && drConteudo[chave].ToString().Equals(valorChaveAnterior.ToString()))
                        {
                            drConteudo[chave] = valorChaveAtual;
                            linhasAtualizadas.Add(drConteudo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Decodes ARQ_CONTEUDO from base64 for every exported file row and adds the VO built by
        /// GetArquivoMidiaByDataRow. A null VO is skipped. Invalid base64 throws, and the whole
        /// import rolls back.
        /// </summary>
        private void GeraListaDeArquivoMidias()
        {
            tbArquivoMidia tabela = new tbArquivoMidia();
            DataTable dtTabela = DadosImportacao.Tables[tabela.Nome];
            ArquivoMidia arquivoPesquisa = new ArquivoMidia();
            if (dtTabela != null)
            {

                for (int IRegistros = 0; IRegistros < dtTabela.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabela.Rows[IRegistros];
                    byte[] ARQ_CONTEUDO = Convert.FromBase64String(dr["ARQ_CONTEUDO"].ToString());

                    ArquivoMidiaVO arquivoMidia = arquivoPesquisa.GetArquivoMidiaByDataRow(dr, ARQ_CONTEUDO);

                    if (arquivoMidia != null)
                        ListaArquivoMidias.Add(arquivoMidia);

                }
            }
        }

        /// <summary>
        /// Loads both price table image tables into the one list, MITPW backgrounds first. Because
        /// Find returns the first match, a MITPW entry wins when both tables hold the same
        /// sequential.
        /// </summary>
        private void GeraListaDeArquivoMidiasTabela()
        {
            DataTable dtTabelaMITPW = DadosImportacao.Tables["tbArquivoMidiaFundoMITPW"];
            ArquivoMidia arquivoPesquisa = new ArquivoMidia();
            if (dtTabelaMITPW != null)
            {

                for (int IRegistros = 0; IRegistros < dtTabelaMITPW.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabelaMITPW.Rows[IRegistros];
                    byte[] ARQ_CONTEUDO = Convert.FromBase64String(dr["ARQ_CONTEUDO"].ToString());

                    ArquivoMidiaVO arquivoMidia = arquivoPesquisa.GetArquivoMidiaByDataRow(dr, ARQ_CONTEUDO);

                    if (arquivoMidia != null)
                        ListaArquivoMidiasTabela.Add(arquivoMidia);

                }
            }
            DataTable dtTabelaTitulo = DadosImportacao.Tables["tbArquivoMidiaFundoTitulo"];
            if (dtTabelaTitulo != null)
            {

                for (int IRegistros = 0; IRegistros < dtTabelaTitulo.Rows.Count; IRegistros++)
                {
                    DataRow dr = dtTabelaTitulo.Rows[IRegistros];
                    byte[] ARQ_CONTEUDO = Convert.FromBase64String(dr["ARQ_CONTEUDO"].ToString());

                    ArquivoMidiaVO arquivoMidia = arquivoPesquisa.GetArquivoMidiaByDataRow(dr, ARQ_CONTEUDO);

                    if (arquivoMidia != null)
                        ListaArquivoMidiasTabela.Add(arquivoMidia);

                }
            }
        }

        /// <summary>
        /// Returns the first file whose Sequencial equals the exported value, or null when there is
        /// none.
        /// </summary>
        private ArquivoMidiaVO ObtemArquivoMidiaDaLista(int codReferencia)
        {
            ArquivoMidiaVO arquivoMidia = null;
            if (ListaArquivoMidias.Exists(o => o.Sequencial == codReferencia))
            {
                arquivoMidia = new ArquivoMidiaVO();
                arquivoMidia = ListaArquivoMidias.Find(o => o.Sequencial == codReferencia);
            }
            return arquivoMidia;
        }

        /// <summary>
        /// Same lookup as ObtemArquivoMidiaDaLista, over the price table image list.
        /// </summary>
        private ArquivoMidiaVO ObtemArquivoMidiaTabelaDaLista(int codReferencia)
        {
            ArquivoMidiaVO arquivoMidia = null;
            if (ListaArquivoMidiasTabela.Exists(o => o.Sequencial == codReferencia))
            {
                arquivoMidia = new ArquivoMidiaVO();
                arquivoMidia = ListaArquivoMidiasTabela.Find(o => o.Sequencial == codReferencia);
            }
            return arquivoMidia;
        }

        /// <summary>
        /// Takes the highest value of the column cast to int and adds 1, or 1 when the table is
        /// empty. Codes 7 and 12 give 13. It runs inside Transacao, so it counts rows inserted
        /// earlier in this import.
        /// </summary>
        private int ObtemProximoCodigo(String chave, String tabela)
        {
            String SQL = String.Format("select isnull( max( cast({0} as int) ) +1 ,1) from {1}", chave, tabela);

            using (SqlCommand sqlComando = new SqlCommand(SQL, this.Conexao))
            {
                sqlComando.Transaction = Transacao;

                return Convert.ToInt32(sqlComando.ExecuteScalar());
            }
        }

        /// <summary>
        /// ProgressValue is the integer value of the step, and the message is that step's
        /// description.
        /// </summary>
        private void AtulizaProcessoImportacao(EnumEtapaImportacaoGrade etapa)
        {
            if (OnAtualizaProgresso != null)
            {
                EventAtualizaProgressoImportacao ev = new EventAtualizaProgressoImportacao()
                {
                    ProgressValue = (int)etapa,
                    Mensagem = Enumerador.RecuperaDescricao(etapa),
                    LogErro = false
                };
                OnAtualizaProgresso(this, ev);
            }
        }//config evento

        /// <summary>
        /// Only reports the error; the caller decides whether to return, raise or go on.
        /// </summary>
        private void ErroProcessoImportacao(string mensagem)
        {
            if (OnAtualizaProgresso != null)
            {
                EventAtualizaProgressoImportacao ev = new EventAtualizaProgressoImportacao()
                {
                    ProgressValue = 0,
                    Mensagem = mensagem,
                    LogErro = true
                };
                OnAtualizaProgresso(this, ev);
            }
        }

        /// <summary>
        /// For identity 15, descricaoAtualizada is the standardized database name plus _15.zip, and
        /// the result is that name inside the web content folder.
        /// </summary>
        private string ObtemCaminhoConteudoWebAtualizado(int sequencial, out string descricaoAtualizada)
        {
            string nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(Conexao.Database);

            descricaoAtualizada = string.Format(@"{0}_{1}.zip", nomeBanco, sequencial);
            string PastaConteudoWeb = Path.Combine(FuncoesGerais.CaminhoPastaConteudoWeb, descricaoAtualizada);

            return PastaConteudoWeb;
        }

        /// <summary>
        /// Same naming as ObtemCaminhoConteudoWebAtualizado, inside the cartaz folder.
        /// </summary>
        private string ObtemCaminhoCartazAtualizado(int sequencial, out string descricaoAtualizada) {

            string nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(Conexao.Database);

            descricaoAtualizada = string.Format(@"{0}_{1}.zip", nomeBanco, sequencial);
            string PastaCartaz = Path.Combine(FuncoesGerais.CaminhoPastaCartazes, descricaoAtualizada);

            return PastaCartaz;
        }

        /// <summary>
        /// The extension is added as given: identity 30 with ".jpg" gives the standardized database
        /// name plus _30.jpg, inside the background image folder.
        /// </summary>
        private string ObtemCaminhoNoticiaAtualizado(int sequencial, string extensao, out string descricaoAtualizada)
        {
            string nomeBanco = FuncoesGerais.PadronizaNomeBancoParaArquivo(Conexao.Database);
            descricaoAtualizada = string.Format(@"{0}_{1}{2}", nomeBanco, sequencial, extensao);
            string PastaConteudoNoticia = Path.Combine(FuncoesGerais.CaminhoPastaImagemFundo, descricaoAtualizada);

            return PastaConteudoNoticia;
        }
    }
}
