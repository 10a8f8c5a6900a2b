/*
 * Loads, saves, imports and bulk-copies tbItem rows as ItemVO objects over the inherited SQL
 * Server connection. Rows become VOs either in place (GetData, into Entidade) or as new objects
 * (MontaEntidade), and both resolve the department through a department list cached for 60
 * seconds. Saving runs Salva → SalvaRegistro in one transaction, choosing insert or update by
 * NovoRegistro; a mirroring mode inserts with explicit identity values and blanks the fields
 * listed in camposParaIgnorar, which ValidaItemComposto or ObtemCamposParaIgnorar must set first.
 * The file imports follow a mark-save-sweep order: items are set to status 0, each imported item
 * is saved back at status 1, and rows still at 0 are deleted only when every save succeeded.
 * Entidade, Codigo, NovoRegistro and the open Conexao are state shared by all these methods, so
 * calls on one instance must not interleave.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Text;
using Alnolor.MIT.Comuns.VO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Item register over tbItem keyed by ITN_CODIGO. It raises OnCadastroVazio from LimpaCampos,
    /// OnDadoAtualizado when AtualizaDados loads a row, and OnErroCadastro when a load or a save
    /// fails.
    /// </summary>
    public class Item : CadastroMIT
    {
        #region Events
        /// <summary>
        /// Raised at the end of LimpaCampos, which AtualizaDados also calls whenever its data set
        /// does not hold exactly one row.
        /// </summary>
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;
        #endregion

        #region Properties
        /// <summary>
        /// The current item that loads fill and saves write. GetData and ImportaArquivoSMART
        /// replace the instance instead of editing it, so a reference taken earlier no longer
        /// follows the register.
        /// </summary>
        public ItemVO Entidade { get; set; }

        /// <summary>
        /// Measures the age of _listaDepto. Only the reload in EncontraDepartamento starts it, so a
        /// watch that is not running forces a reload.
        /// </summary>
        System.Diagnostics.Stopwatch swCache = new System.Diagnostics.Stopwatch();
        /// <summary>
        /// Department cache shared by GetData and MontaEntidade; null means the next lookup reloads
        /// it, and ClearCacheListaDepto sets it back to null.
        /// </summary>
        System.Collections.Generic.List<VO.DepartamentoVO> _listaDepto = null;
        /// <summary>
        /// Stays null until ObtemCamposParaIgnorar runs; while null, AtualizarParametrosIgnorados
        /// changes nothing. ValidaItemComposto rebuilds it on each call.
        /// </summary>
        private System.Collections.Generic.List<Enumerates.EnumCamposParaIgnorar> camposParaIgnorar = null;

        #endregion

        #region Construtores
        /// <summary>
        /// Starts with an empty ItemVO, so LimpaCampos and SalvaRegistro can read Entidade before
        /// any load; Tabela and Chave name tbItem and its ITN_CODIGO column for the inherited
        /// members.
        /// </summary>
        public Item()
        {
            Entidade = new ItemVO();

            Tabela = "tbItem";
            Chave = "ITN_CODIGO";
        }
        #endregion

        #region Metodos Privados
        /// <summary>
        /// Reloads the whole department list when the cache is null, the watch is not running, or
        /// more than 60 seconds have passed since the last reload, then searches it linearly.
        /// Example: a reload at t=0 serves lookups up to t=60s, and the first lookup at t=61s
        /// reloads and restarts the clock. Returns null when no department has that sequential.
        /// </summary>
        DepartamentoVO EncontraDepartamento(int depto_sequencial)
        {
            //1. Mantem o cache das descricoes de departamentos (a consulta fica muito lenta no mit8500)
            if (_listaDepto == null || !swCache.IsRunning || (swCache.IsRunning && swCache.Elapsed.TotalSeconds > 60))
            {
                // LinkCadastroMIT(this) ties the helper to this register before it queries, and
                // the helper is disposed as soon as the list has been taken.
                using (Departamento departamento = new Departamento())
                {
                    departamento.LinkCadastroMIT(this);
                    _listaDepto = departamento.SelecionaListaDeptos();
                    // Restart zeroes and starts the watch, so the next 60-second window counts
                    // from this reload.
                    swCache.Restart();
                }
            }

            DepartamentoVO vo = _listaDepto.Find(obj => obj.Sequencial == depto_sequencial);

            return vo;
        }

        /// <summary>
        /// Makes the next EncontraDepartamento reload. The stopwatch is left running, because the
        /// null check by itself triggers the reload.
        /// </summary>
        public void ClearCacheListaDepto()
        {
            _listaDepto = null;
        }

        /// <summary>
        /// Acessa uma Linha de um DataRow e preenche os dados no objeto
        /// </summary>
        /// <param name="linha"></param>
        public bool GetData(DataRow linha)
        {
            // Any absent column, DBNull in a cast, or unparsable number falls into the catch and
            // returns false. Entidade has already been replaced by then, so a failed load leaves a
            // partly filled item.
            try
            {
                Entidade = new ItemVO();

                Entidade.Sequencial = (int)linha["ITN_SEQUENCIAL"];
                Entidade.Codigo = linha["ITN_CODIGO"].ToString();
                Entidade.Descricao = linha["ITN_DESCRICAO"].ToString();
                // DPT_SEQUENCIAL is resolved through the department cache, so each row costs one
                // list search and at most one reload every 60 seconds.
                Entidade.Departamento = EncontraDepartamento(Convert.ToInt32(linha["DPT_SEQUENCIAL"].ToString()));
                // Prices go through ToString and Convert.ToSingle, which parses with the current
                // culture; a DBNull becomes an empty string, which throws.
                Entidade.Preco = Convert.ToSingle(linha["ITN_PRECO"].ToString());
                Entidade.PrecoPromocao = Convert.ToSingle(linha["ITN_PRECO_PROMOCAO"].ToString());
                // Direct casts need the columns to come back as bit and datetime values; a DBNull
                // here throws InvalidCastException and GetData returns false.
                Entidade.Promocao = (Boolean)linha["ITN_PROMOCAO"];
                Entidade.Data = (DateTime)linha["ITN_DATA"];
                Entidade.ItemComposto = (Boolean)linha["ITN_COMPOSTO"];
                Entidade.ColunaExibicaoItemPrincipal = Convert.ToInt32(linha["ITN_COLUNA_ITEM_PRINCIPAL"]);
                Entidade.ItemColuna01 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_01"]);
                Entidade.ItemColuna02 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_02"]);
                Entidade.ItemColuna03 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_03"]);
                Entidade.ItemColuna04= Convert.ToInt32(linha["ITN_COLUNA_ITEM_04"]);
                
                // Codigo and IndiceAtual follow the loaded code and NovoRegistro is cleared, so a
                // following Salva takes the update path keyed by Entidade.Sequencial.
                Codigo = Entidade.Codigo;

                IndiceAtual = Entidade.Codigo;
                NovoRegistro = false;
                return true;
            }
            catch
            {
                return false;
            }
        }       
        #endregion

        #region Metodos Abstratos/Virtuais
        /// <summary>
        /// Loads only when the first table holds exactly one row. No tables, zero rows or several
        /// rows clear the fields and raise OnCadastroVazio, and a row that GetData cannot read
        /// raises OnErroCadastro.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (GetData(linha))
                {
                    OnDadoAtualizado?.Invoke(this, new EventArgs());
                }
                else
                    OnErroCadastro?.Invoke(this, new EventArgs());
            }
            else
                LimpaCampos();
        }

        /// <summary>
        /// Clears only the code, description and department. Prices, flags, Sequencial and
        /// NovoRegistro keep their values, so a Salva after this still writes them.
        /// </summary>
        public override void LimpaCampos()
        {
            //Limpa as propriedades
            Codigo = string.Empty;
            Entidade.Descricao = string.Empty;
            // A new DepartamentoVO instead of null keeps Entidade.Departamento.Sequencial readable
            // in SalvaRegistro.
            Entidade.Departamento = new Comuns.VO.DepartamentoVO();
            IndiceAtual = Codigo;

            OnCadastroVazio?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Opens the connection, runs SalvaRegistro and always closes in finally. Exceptions that
        /// escape SalvaRegistro, such as from AbreConexao or BeginTransaction, are caught here,
        /// stored in MensagemErroCadastro and raised through OnErroCadastro.
        /// </summary>
        public override bool Salva()
        {
            bool success = false;

            try
            {
                AbreConexao();

                success = SalvaRegistro();
                // NovoRegistro is cleared only when SalvaRegistro succeeded, so a failed insert
                // is tried again as an insert by the next Salva.
                if (success)
                    NovoRegistro = false;
            }
            catch (Exception ex)
            {
                success = false;
                MensagemErroCadastro = ex.Message;
                OnErroCadastro?.Invoke(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return success;
        }

        /// <summary>
        /// Writes Entidade in one transaction on Conexao, which the caller must have opened. With
        /// espelhamento false, NovoRegistro picks insert or update by ITN_SEQUENCIAL; with
        /// espelhamento true the SQL comes from QueryInsereCustomizado. CorrigePrecoPromoTabela
        /// runs in the same transaction before commit, so the item write and the price-table update
        /// commit or roll back together.
        /// </summary>
        bool SalvaRegistro(bool espelhamento = false)
        {
            // BeginTransaction sits outside the try, so a failure here skips the catch below and
            // reaches the caller; Salva and SalvaItens both catch it.
            SqlTransaction transacao = Conexao.BeginTransaction();

            try
            {
                if (transacao == null)
                    return false;

                string sql;

                // Both statements write ITN_STATUS = 1 as a literal. The import sweep deletes only
                // rows left at 0, so every item saved after marking survives it.
                if (NovoRegistro)
                    sql = @"insert into tbItem (ITN_CODIGO, DPT_SEQUENCIAL, ITN_DESCRICAO, ITN_PRECO, ITN_PROMOCAO, ITN_PRECO_PROMOCAO, ITN_DATA, ITN_STATUS,ITN_COMPOSTO,ITN_COLUNA_ITEM_PRINCIPAL,ITN_COLUNA_ITEM_01,ITN_COLUNA_ITEM_02,ITN_COLUNA_ITEM_03,ITN_COLUNA_ITEM_04) values (@ITN_CODIGO, @DPT_SEQUENCIAL, @ITN_DESCRICAO, @ITN_PRECO, @ITN_PROMOCAO, @ITN_PRECO_PROMOCAO, @ITN_DATA, 1, @ITN_COMPOSTO,@ITN_COLUNA_ITEM_PRINCIPAL,@ITN_COLUNA_ITEM_01,@ITN_COLUNA_ITEM_02,@ITN_COLUNA_ITEM_03,@ITN_COLUNA_ITEM_04)";
                else
                    sql = @"update tbItem set ITN_CODIGO = @ITN_CODIGO, DPT_SEQUENCIAL = @DPT_SEQUENCIAL, ITN_DESCRICAO = @ITN_DESCRICAO, ITN_PRECO = @ITN_PRECO, ITN_PROMOCAO = @ITN_PROMOCAO, ITN_PRECO_PROMOCAO = @ITN_PRECO_PROMOCAO, ITN_DATA = @ITN_DATA, ITN_STATUS = 1, ITN_COMPOSTO = @ITN_COMPOSTO,ITN_COLUNA_ITEM_PRINCIPAL = @ITN_COLUNA_ITEM_PRINCIPAL,ITN_COLUNA_ITEM_01 = @ITN_COLUNA_ITEM_01,ITN_COLUNA_ITEM_02 = @ITN_COLUNA_ITEM_02,ITN_COLUNA_ITEM_03 = @ITN_COLUNA_ITEM_03,ITN_COLUNA_ITEM_04 = @ITN_COLUNA_ITEM_04 where ITN_SEQUENCIAL = @ITN_SEQUENCIAL";

                // Mirroring replaces the chosen SQL and takes Codigo from the entity, so the code
                // written follows each VO and not whatever the register last held.
                if (espelhamento)
                {
                    sql = BD_SQL.Tabela.tbItem.QueryInsereCustomizado;
                    Codigo = Entidade.Codigo;
                }

                // Every save stamps ITN_DATA with the local time and overwrites any date the VO
                // carried, including dates on mirrored VOs.
                Entidade.Data = DateTime.Now;
                // Codigo is normalized to six zero-padded digits: "42" becomes "000042". A
                // non-numeric or empty code throws FormatException, which the catch turns into a
                // rollback and false.
                Codigo = string.Format("{0:000000}", Convert.ToInt32(Codigo));
                SqlCommand comando = new SqlCommand(sql, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Transaction = transacao;
                comando.Parameters.AddWithValue("@ITN_CODIGO", Codigo);
                // Entidade.Departamento must not be null here; a null department throws and the
                // save returns false.
                comando.Parameters.AddWithValue("@DPT_SEQUENCIAL", Entidade.Departamento.Sequencial);
                comando.Parameters.AddWithValue("@ITN_DESCRICAO", Entidade.Descricao);
                comando.Parameters.AddWithValue("@ITN_PRECO", Entidade.Preco);
                comando.Parameters.AddWithValue("@ITN_PRECO_PROMOCAO", Entidade.PrecoPromocao);
                comando.Parameters.AddWithValue("@ITN_PROMOCAO", Entidade.Promocao);
                comando.Parameters.AddWithValue("@ITN_DATA", Entidade.Data);
                comando.Parameters.AddWithValue("@ITN_COMPOSTO", Entidade.ItemComposto);
                comando.Parameters.AddWithValue("@ITN_COLUNA_ITEM_PRINCIPAL", Entidade.ColunaExibicaoItemPrincipal);
                comando.Parameters.AddWithValue("@ITN_COLUNA_ITEM_01",Entidade.ItemColuna01);
                comando.Parameters.AddWithValue("@ITN_COLUNA_ITEM_02", Entidade.ItemColuna02);
                comando.Parameters.AddWithValue("@ITN_COLUNA_ITEM_03", Entidade.ItemColuna03);
                comando.Parameters.AddWithValue("@ITN_COLUNA_ITEM_04", Entidade.ItemColuna04);
                // Only the update statement refers to @ITN_SEQUENCIAL, so the parameter is added
                // only for existing records.
                if (!NovoRegistro)
                {
                    comando.Parameters.AddWithValue("@ITN_SEQUENCIAL", Entidade.Sequencial);
                }

                // An explicit identity insert happens only in mirroring mode with a positive
                // sequential; the queries named QueryAtivaIdentity and QueryDesativaIdentity run
                // before and after the insert, all on the same transaction.
                if (espelhamento && Entidade.Sequencial>0)
                {
                    SqlCommand comandoAtivaIdentity = new SqlCommand(BD_SQL.Tabela.tbItem.QueryAtivaIdentity, Conexao, transacao);
                    comandoAtivaIdentity.ExecuteNonQuery();
                    comando.Parameters.AddWithValue("ITN_SEQUENCIAL", Entidade.Sequencial);
                    //Lista de campos para ignorar para os itens compostos.
                    AtualizarParametrosIgnorados(comando);
                    comando.ExecuteNonQuery();
                    SqlCommand comandoDesativaIdentity = new SqlCommand(BD_SQL.Tabela.tbItem.QueryDesativaIdentity, Conexao, transacao);
                    
                    comandoDesativaIdentity.ExecuteNonQuery();
                }
                else
                    comando.ExecuteNonQuery();

                // The generated identity is read back only for normal inserts, through SELECT
                // @@IDENTITY on the same command and transaction with its parameters cleared, so a
                // later update of this item targets the new row.
                if (NovoRegistro && !espelhamento)
                {
                    comando.CommandText = "SELECT @@IDENTITY";
                    comando.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(comando.ExecuteScalar());
                }

                //Atualiza uma promoção que, por erros de versões anteriores à 6.8, ficou desatualizada
                //Se o item entrar em promoção, então, ela estará em promoção também na tabela de preço
                CorrigePrecoPromoTabela(transacao);

                transacao.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure is rolled back, reported through OnErroCadastro and returned as
                // false. Salva then keeps NovoRegistro as it was.
                if (transacao != null)
                    transacao.Rollback();

                MensagemErroCadastro = ex.Message;
                OnErroCadastro?.Invoke(this, new EventArgs());
                return false;
            }
        }

        /// <summary>
        /// Touches every row of tbItemTabelaPreco, not only this item's: any entry at ITP_PROMOCAO
        /// 0 whose item has ITN_PROMOCAO 1 is set to 1. It never sets an entry back to 0;
        /// AtualizaTipoPromocaoItemTabelaPreco does that, one item at a time, during
        /// ImportaArquivo.
        /// </summary>
        void CorrigePrecoPromoTabela(SqlTransaction transacao)
        {
            string sql = @"update tbItemTabelaPreco
                            set ITP_PROMOCAO = 1
                            where   ITP_PROMOCAO = 0 and exists(
                              select ITN_SEQUENCIAL from tbItem 
                              where tbItem.ITN_SEQUENCIAL =  tbItemTabelaPreco.ITN_SEQUENCIAL and tbItem.ITN_PROMOCAO = 1 )";

            using (SqlCommand comando = new SqlCommand(sql, Conexao))
            {
                // The command must be enlisted, because SqlClient refuses to run a command on a
                // connection that has a pending local transaction unless the command uses it.
                comando.Transaction = transacao;
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Marks the items of the listed departments with status 0 for the later sweep. The list is
        /// placed into the IN clause as given, e.g. "3,13"; an empty list produces invalid SQL, the
        /// exception returns false, and ImportaArquivo then skips the import.
        /// </summary>
        bool MarcaItensToDelete(string ListaDepartamentos)
        {
            try
            {
                string sql = string.Format("update tbItem set ITN_STATUS = 0 where DPT_SEQUENCIAL in ({0})", ListaDepartamentos);

                using (SqlCommand comando = new SqlCommand(sql, Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Marks every item with status 0. ImportaArquivoSMART calls it, so every item not present
        /// in its file is removed by the sweep once all saves succeed.
        /// </summary>
        bool MarcaItensToDelete()
        {
            try
            {
                using (SqlCommand comando = new SqlCommand("update tbItem set ITN_STATUS = 0", Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes every row still at ITN_STATUS 0; items saved since marking were set back to 1 by
        /// SalvaRegistro. Any exception returns false.
        /// </summary>
        bool ApagaItensToDelete()
        {
            try
            {
                using (SqlCommand comando = new SqlCommand("delete tbItem where ITN_STATUS = 0", Conexao))
                {
                    comando.CommandType = CommandType.Text;
                    comando.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the pipe-separated file once and builds a comma list of distinct department
        /// sequentials from field 1 of each line. Example: SL codes 5, 5 and 9 that map to
        /// sequentials 3, 3 and 13 give "3,13". A line that fails to split, parse or resolve is
        /// logged through GeraLogBD with stringConexao and skipped, and an empty file gives an
        /// empty string.
        /// </summary>
        public static string ListaDepartamentos(string arquivo, string stringConexao)
        {
            string lista = string.Empty;

            // Encoding.Default is the system ANSI code page on .NET Framework; ImportaArquivo
            // reads the same file again with the same encoding.
            using (StreamReader sr = new StreamReader(arquivo, Encoding.Default))
            {
                try
                {
                    string line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            string[] linha = line.Split('|');

                            //linha[1] = Código do Departamento no SL
                            int dptCodigoSL = Convert.ToInt32(linha[1]);
                            //Busca o Sequencial baseado no Codigo do SL
                            int vDptSequencial;
                            // A new Departamento is created and disposed for each line, so the
                            // file costs one department lookup per line.
                            using (Departamento dpt = new Departamento())
                                vDptSequencial = dpt.GetDptSequencialPeloDptCodigo(dptCodigoSL, null);

                            // The duplicate check searches for the whole sequential between commas,
                            // so "3," is not matched inside "13,". Only the departments that make
                            // it into the list are marked for deletion.
                            int x = ("," + lista).IndexOf("," + vDptSequencial.ToString() + ",");
                            if (x == -1)
                                lista = string.Format("{0}{1},", lista, vDptSequencial);
                        }
                        catch (Exception ex)
                        {
                            string mensagem = string.Format("Importação de Departamento no ITENS.MIT. Erro na linha: {0} - Exception: {1}",
                                line, ex.ToString());

                            LoggerApp.GeraLogBD(stringConexao, 0, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                    mensagem, CategoriaLogAplicacao.Erro);
                        }
                    }

                    // Drops the comma left by the last append: "3,13," becomes "3,13".
                    if (lista.Length > 0)
                        lista = lista.Remove(lista.Length - 1, 1);


                    return lista;
                }
                finally
                {
                    sr.Close();
                }
            }
        }

        /// <summary>
        /// Imports the pipe-separated item file in mark-save-sweep order: the departments named in
        /// the file are listed, their items set to status 0, each line upserted, the file deleted,
        /// and items of those departments not found in the file deleted only when every save
        /// succeeded. When the file does not exist it returns false without touching the database.
        /// A line that throws is logged and skipped without changing the result; only a Salva that
        /// returns false does.
        /// </summary>
        public bool ImportaArquivo(string arquivo)
        {
            bool resultado = true;

            if (File.Exists(arquivo))
            {
                try
                {
                    AbreConexao();
                    // ListaDepartamentos gets the connection string only for its error log; the
                    // department lookups go through its own Departamento helpers.
                    string lista = ListaDepartamentos(arquivo, Conexao.ConnectionString);
                    // When marking returns false, the line loop, the file deletion, the sweep and
                    // the player update are all skipped.
                    if (MarcaItensToDelete(lista))
                    {
                        // TrabalharDesconectado is cleared on this register and on the department
                        // helper for the import; the finally sets it back to true on this register
                        // only.
                        TrabalharDesconectado = false;

                        // One helper is reused for all lines and its current record serves as a
                        // cache: a new department lookup happens only when the line's code differs
                        // from dpt.Codigo.
                        Departamento dpt = new Departamento();
                        dpt.LinkCadastroMIT(this);
                        dpt.TrabalharDesconectado = false;
                        bool UtilizaDescritivoPersonalizado = false;

                        // The configuration is read once, before the line loop, and its
                        // UtilizaDescritivoPersonalizado flag is applied to every line.
                        using (Configuracao config = new Configuracao())
                        {
                            config.LinkCadastroMIT(this);
                            config.TrabalharDesconectado = false;
                            // Verifica Voalida Descritivo Personalizado
                            config.Primeiro();
                            UtilizaDescritivoPersonalizado = config.Entidade.UtilizaDescritivoPersonalizado;
                        }

                        //Importação de Itens começa aqui!!!!
                        using (StreamReader sr = new StreamReader(arquivo, Encoding.Default))
                        {
                            string line;
                            while ((line = sr.ReadLine()) != null)
                            {
                                try
                                {
                                    string[] linha = line.Split('|');
                                    // Field 0 is the item code, padded to six digits: "42" gives
                                    // "000042", the same form SalvaRegistro writes, so Localiza
                                    // finds items saved earlier.
                                    string codigo = string.Format("{0:000000}", Convert.ToInt32(linha[0]));

                                    // Localiza on ITN_CODIGO decides between update and insert; an
                                    // item not found gets Novo before its fields are set.
                                    bool novo = !Localiza("ITN_CODIGO", codigo);

                                    if (novo)
                                        Novo();

                                    Codigo = codigo;

                                    // Codes are compared as integers, so "07" in dpt.Codigo and
                                    // "7" in field 1 count as the same department and skip the
                                    // lookup.
                                    if (string.IsNullOrEmpty(dpt.Codigo) || Convert.ToInt32(dpt.Codigo) != Convert.ToInt32(linha[1]))
                                    {
                                        //O departamento fica na posição = linha[1]
                                        string codigoDepartamento = string.Format("{0:00}", Convert.ToInt32(linha[1]));

                                        if (!dpt.Localiza("DPT_CODIGO", codigoDepartamento))
                                        {
                                            //Caso o departamento não esteja cadastrado, cadastra
                                            dpt.Novo();
                                            dpt.Codigo = codigoDepartamento;
                                            dpt.Entidade.Nome = linha[2].Trim().TruncString(40);
                                            dpt.Salva();
                                        }
                                        else
                                        {
                                            //Verifica se existe diferença na descrição
                                            //Caso exista, atualiza
                                            if (dpt.Entidade.Nome != linha[2].Trim())
                                            {
                                                dpt.Entidade.Nome = linha[2].Trim().TruncString(40);
                                                dpt.Salva();
                                            }
                                        }
                                    }

                                    // The item takes the helper's current entity, whose Sequencial
                                    // SalvaRegistro writes as DPT_SEQUENCIAL.
                                    Entidade.Departamento = dpt.Entidade; //Pesquisa de ID do departamento

                                    // With the custom description setting on, an existing item
                                    // keeps its stored description and only new items take field
                                    // 3.
                                    if (!UtilizaDescritivoPersonalizado || novo)
                                        Entidade.Descricao = linha[3].Trim().TruncString(25);

                                    // Prices in fields 4 and 5 are in cents: "1299" becomes 12.99.
                                    // A blank field gives 0, and a non-numeric one throws, so the
                                    // line is logged and skipped.
                                    if (linha[4].Trim() != string.Empty)
                                        Entidade.Preco = Convert.ToSingle(linha[4]) / 100;
                                    else
                                        Entidade.Preco = 0;

                                    if (linha[5].Trim() != string.Empty)
                                        Entidade.PrecoPromocao = Convert.ToSingle(linha[5]) / 100;
                                    else
                                        Entidade.PrecoPromocao = 0;

                                    // Field 6 is parsed as an integer: 0 is false and any other
                                    // integer true; text that is not a number throws.
                                    Entidade.Promocao = Convert.ToBoolean(Convert.ToInt32(linha[6]));

                                    // &= keeps the result false once any save fails, which later
                                    // blocks the sweep.
                                    resultado &= Salva();

                                    // Runs after Salva whatever it returned, outside any
                                    // transaction, and sets ITP_PROMOCAO of all this item's
                                    // price-table entries to its promotion flag, including back to
                                    // 0.
                                    AtualizaTipoPromocaoItemTabelaPreco(Entidade.Sequencial.ToString(), Entidade.Promocao, Conexao);                                        
                                }
                                catch (Exception ex)
                                {
                                    string mensagem = string.Format("Importação de Item no ITENS.MIT. Erro na linha: {0} - Exception: {1}",
                                        line, ex.ToString());


                                    LoggerApp.GeraLogBD(Conexao.ConnectionString, 0, System.Reflection.MethodBase.GetCurrentMethod().Name,
                                                                        mensagem, CategoriaLogAplicacao.Erro);
                                }
                            }
                            sr.Close();
                        }

                        // The file is deleted once every line has been read, whether or not all
                        // saves succeeded.
                        File.Delete(arquivo);

                        // The sweep runs only when every Salva returned true; otherwise items of
                        // the listed departments that were absent from the file stay at status 0.
                        if(resultado)
                            resultado = ApagaItensToDelete();

                        // Runs whenever marking succeeded and no exception escaped, also when
                        // resultado is false.
                        using (MITPlayerLight mitPlayer = new MITPlayerLight())
                        {
                            mitPlayer.AtualizaTodosOsMITsPlayerW();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors outside the line loop, such as from AbreConexao or the configuration
                    // read, are logged through GeraLogBD and make the result false.
                    LoggerApp.GeraLogBD(Conexao.ConnectionString, 0, System.Reflection.MethodBase.GetCurrentMethod().Name,
                        ex.ToString(), CategoriaLogAplicacao.Erro);

                    resultado = false;
                }
                finally
                {
                    FechaConexao();
                    TrabalharDesconectado = true;
                }
            }
            else
                resultado = false;

            return resultado;
        }

        /// <summary>
        /// Matches numerically through CAST(ITN_CODIGO AS INT), so 42 finds "000042". Returns the
        /// first row built by MontaEntidade, or null when nothing matches, the row cannot be read,
        /// or the query fails; failures are written to the text log as alerts.
        /// </summary>
        public ItemVO SelecionaPeloCodigo(int codigo)
        {
            ItemVO vo = null;

            string sql;

            sql = string.Format("select * from tbItem where CAST(ITN_CODIGO AS INT) = {0}", codigo);

            DataSet ds = new DataSet();

            try
            {
                AbreConexao();

                using (SqlCommand comando = new SqlCommand(sql, Conexao))
                {
                    using (SqlDataAdapter adp = new SqlDataAdapter(comando))
                    {
                        adp.Fill(ds);
                    }
                }

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable tRetorno = ds.Tables[0];
                    vo = MontaEntidade(tRetorno.Rows[0]);
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Alerta, "");
            }
            finally
            {
                FechaConexao();
            }

            return vo;
        }

        /// <summary>
        /// Returns the item with code codigo only when it is not composite (ITN_COMPOSTO = 0) and
        /// is not codidoPai itself, otherwise null, also on error. ITN_CODIGO is compared with
        /// integer literals, which SQL Server resolves by converting the column to int, so 42
        /// matches "000042".
        /// </summary>
        public ItemVO VerificaSeItemCompostoValido(int codigo, int codidoPai)
        {
            ItemVO vo = null;

            string sql;

            sql = string.Format("select * from tbItem where ITN_CODIGO = {0} and ITN_COMPOSTO = 0 and ITN_CODIGO <> {1}", codigo, codidoPai);

            DataSet ds = new DataSet();

            try
            {
                AbreConexao();

                using (SqlCommand comando = new SqlCommand(sql, Conexao))
                {
                    using (SqlDataAdapter adp = new SqlDataAdapter(comando))
                    {
                        adp.Fill(ds);
                    }
                }

                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable tRetorno = ds.Tables[0];
                    vo = MontaEntidade(tRetorno.Rows[0]);
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Alerta, "");
            }
            finally
            {
                FechaConexao();
            }

            return vo;
        }

        /// <summary>
        /// Sets ITP_PROMOCAO to 1 or 0 on every price-table entry of the item. The flag is
        /// formatted into the SQL through Convert.ToByte and the sequential goes as a parameter,
        /// with DBNull when null. The connection passed in must already be open, and no transaction
        /// is used.
        /// </summary>
        public static void AtualizaTipoPromocaoItemTabelaPreco(string itemSequencial, bool promocao, SqlConnection conexao)
        {
            string sql = string.Format("update tbItemTabelaPreco " +
                                    " set itp_promocao = {0} where itn_sequencial = @ITN_SEQUENCIAL",
                                    Convert.ToByte(promocao));

            using (SqlCommand comando = new SqlCommand(sql, conexao))
            {
                comando.Parameters.AddWithValue("@ITN_SEQUENCIAL", (object)itemSequencial ?? DBNull.Value);
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Imports two fixed-width files: the item file gives code, description and price, and the
        /// department file links item codes to department names. All tbItem rows are marked status
        /// 0, items are gathered in a Hashtable keyed by code, departments are found by name or
        /// created, each gathered item is saved, and the sweep deletes every unmatched item. Unlike
        /// ImportaArquivo, neither file is deleted, and any exception ends the whole import with
        /// false and no log.
        /// </summary>
        public bool ImportaArquivoSMART(string arquivoItem, string arquivoDepto)
        {
            bool resultado = true;

            StreamReader sr = null;
            StreamReader sr2 = null;

            try
            {
                AbreConexao();

                if (MarcaItensToDelete())
                {
                    TrabalharDesconectado = false;

                    Departamento dpt = new Departamento();
                    dpt.LinkCadastroMIT(this);
                    dpt.TrabalharDesconectado = false;
                    bool UtilizaDescritivoPersonalizado = false;

                    using (Configuracao config = new Configuracao())
                    {
                        config.LinkCadastroMIT(this);
                        config.TrabalharDesconectado = false;
                        // Verifica Voalida Descritivo Personalizado
                        config.Primeiro();
                        UtilizaDescritivoPersonalizado = config.Entidade.UtilizaDescritivoPersonalizado;
                    }

                    //Primeiro ler os itens
                    System.Collections.Hashtable htItem = new System.Collections.Hashtable();
                    sr = new StreamReader(arquivoItem, Encoding.Default);
                    string line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Lines under 36 characters are skipped. Layout: code in characters 0–5,
                        // one separator at 6, description in 7–28 (22 characters, untrimmed) and
                        // price in cents in 29–35, e.g. "0001299" gives 12.99. For a repeated code
                        // the first line wins, and a non-numeric price ends the whole import.
                        if (line.Length >= 36)
                        {
                            ItemVO vo = new ItemVO();
                            vo.Codigo = line.Substring(0, 6);
                            vo.Data = DateTime.Now;
                            vo.Descricao = line.Substring(7, 22);
                            vo.Promocao = false;
                            vo.Preco = Convert.ToSingle(line.Substring(29, 7)) / 100;
                            vo.PrecoPromocao = 0;
                            if (!htItem.ContainsKey(vo.Codigo))
                                htItem.Add(vo.Codigo, vo);
                        }
                    }

                    //Agora os departamentos
                    sr2 = new StreamReader(arquivoDepto, Encoding.Default);
                    while ((line = sr2.ReadLine()) != null)
                    {
                        // Department lines need 18 characters: a 12-character name, trimmed, then
                        // the 6-character item code in 12–17, which must equal the item file's
                        // code exactly, padding included.
                        if (line.Length >= 18)
                        {
                            string descricao = line.Substring(0, 12).Trim();
                            string item = line.Substring(12, 6);
                            if (htItem.ContainsKey(item))
                            {
                                //Precisa associar o departamento ao item
                                string codigoDepto;
                                // Departments are matched by exact name through Localiza on
                                // DPT_NOME; an unknown name gets the code from
                                // ProximoCodigoParaCadastro and is saved at once.
                                if (dpt.Localiza("DPT_NOME", descricao))
                                    codigoDepto = dpt.Codigo;
                                else
                                {
                                    //Cadastra o Departamento
                                    codigoDepto = dpt.ProximoCodigoParaCadastro();
                                    dpt.Novo();
                                    dpt.Codigo = codigoDepto;
                                    dpt.Entidade.Codigo = codigoDepto;
                                    dpt.Entidade.Nome = descricao;
                                    dpt.Entidade.Data = DateTime.Now;

                                    dpt.Salva();
                                }

                                // An item named by several department lines gets its link
                                // overwritten by each of them, so the last line wins.
                                if (((ItemVO)htItem[item]).Departamento == null)
                                    ((ItemVO)htItem[item]).Departamento = new DepartamentoVO();

                                ((ItemVO)htItem[item]).Departamento.Codigo = dpt.Entidade.Codigo;
                                ((ItemVO)htItem[item]).Departamento.Data = dpt.Entidade.Data;
                                ((ItemVO)htItem[item]).Departamento.Nome = dpt.Entidade.Nome;
                                ((ItemVO)htItem[item]).Departamento.Sequencial = dpt.Entidade.Sequencial;
                            }
                        }
                    }

                    //Com os itens listados, agora gerar um resultado no banco...
                    foreach (ItemVO vo in htItem.Values)
                    {
                        // Items are saved in Hashtable order, not in file order. Localiza here
                        // takes only the code, unlike the column-and-value call in ImportaArquivo.
                        bool novo = !Localiza(vo.Codigo);
                        if (novo)
                            Novo();
                        else
                        {
                            vo.Sequencial = Entidade.Sequencial;
                            // With custom descriptions on, an existing item keeps its stored
                            // description instead of the 22-character field from the file.
                            if (UtilizaDescritivoPersonalizado)
                                vo.Descricao = Entidade.Descricao;
                        }

                        // The entity is replaced by the file's VO. For an existing item the
                        // sequential was copied over, so the update hits the right row. Items with
                        // no department line keep a null Departamento, their save fails, and the
                        // failure turns the result false.
                        Entidade = vo;
                        Codigo = vo.Codigo;

                        resultado &= Salva();
                    }

                    // A failed save turns the result false and skips the sweep, so items left
                    // at status 0 are kept.
                    if (resultado)
                        resultado = ApagaItensToDelete();
                }
            }
            catch
            {
                // Any exception returns false without a log. Items saved before it stay committed,
                // since each Salva commits on its own, and marked rows stay at status 0 because
                // the sweep is skipped.
                resultado = false;
            }
            finally
            {
                // Both readers are closed here, including when an exception left one of them null.
                if (sr != null) sr.Close();
                if (sr2 != null) sr2.Close();
                FechaConexao();
                TrabalharDesconectado = true;
            }

            return resultado;
        }

        /// <summary>
        /// Builds the same select as SqlParaPesquisaAvancada, limited to non-composite items other
        /// than codItemAtual, and ends with "and ", so the caller must append one more condition.
        /// codItemAtual is placed into the text as given.
        /// </summary>
        public static string SqlParaPesquisaAvancadaItemComposto(string codItemAtual)
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("select itn_codigo, itn_descricao,  tbdepartamento.dpt_nome, ");
            // The price shown is ITN_PRECO or ITN_PRECO_PROMOCAO according to ITN_PROMOCAO, with a
            // label column saying which; neither CASE column has a name in the result.
            sql.AppendLine("CASE(ITN_PROMOCAO) WHEN 0 THEN ITN_PRECO WHEN 1 THEN ITN_PRECO_PROMOCAO END, ");
            sql.AppendLine("CASE(ITN_PROMOCAO) WHEN 0 THEN 'Preço' WHEN 1 THEN 'Preço Promocional' END  ");
            sql.AppendLine("from tbitem ");
            sql.AppendLine("inner join tbdepartamento on tbdepartamento.dpt_sequencial = tbitem.dpt_sequencial ");

            sql.AppendLine("where ITN_COMPOSTO = 0 and ITN_CODIGO <> " + codItemAtual + " and ");
            return sql.ToString();
        }


        /// <summary>
        /// A select with no where clause; the inner join leaves out items whose DPT_SEQUENCIAL has
        /// no tbDepartamento row.
        /// </summary>
        public static string SqlParaPesquisaAvancada()
        {
            StringBuilder sql = new StringBuilder();

            sql.AppendLine("select itn_codigo, itn_descricao,  tbdepartamento.dpt_nome, ");
            sql.AppendLine("CASE(ITN_PROMOCAO) WHEN 0 THEN ITN_PRECO WHEN 1 THEN ITN_PRECO_PROMOCAO END, ");
            sql.AppendLine("CASE(ITN_PROMOCAO) WHEN 0 THEN 'Preço' WHEN 1 THEN 'Preço Promocional' END  ");
            sql.AppendLine("from tbitem ");
            sql.AppendLine("inner join tbdepartamento on tbdepartamento.dpt_sequencial = tbitem.dpt_sequencial ");

            return sql.ToString();
        }
        
        /// <summary>
        /// In one transaction, stamps TPR_DATA with GETDATE() on every price table holding the item
        /// and then deletes the item through base.Exclui(transacao); any exception there rolls both
        /// back and returns false. AbreConexao runs before the try, so its failure reaches the
        /// caller without FechaConexao.
        /// </summary>
        public override bool Exclui()
        {
            AbreConexao();

            try
            {
                SqlTransaction transacao = Conexao.BeginTransaction();

                try
                {

                    //Marca as Tabelas de Preço onde o item contido como Atualizada para enviar para os MITs
                    StringBuilder sb = new StringBuilder();
                    sb.Append(" UPDATE tbTabelaPreco SET  tbTabelaPreco.TPR_DATA = GETDATE()");
                    sb.Append(" FROM tbTabelaPreco ");
                    sb.Append(" INNER JOIN tbItemTabelaPreco ON tbItemTabelaPreco.TPR_SEQUENCIAL = tbTabelaPreco.TPR_SEQUENCIAL");
                    sb.Append(" WHERE tbItemTabelaPreco.ITN_SEQUENCIAL = @ITN_SEQUENCIAL");
                    using (SqlCommand cmd = new SqlCommand(sb.ToString(), Conexao, transacao))
                    {
                        // Entidade.Sequencial must be the loaded item's key; LimpaCampos does not
                        // reset it, so after a clear it still holds the last loaded value.
                        cmd.Parameters.AddWithValue("@ITN_SEQUENCIAL", Entidade.Sequencial);
                        cmd.ExecuteNonQuery();
                    }

                    //Exclui o Item
                    base.Exclui(transacao);
                    transacao.Commit();

                    return true;
                }
                catch
                {
                    transacao.Rollback();
                    return false;
                }
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Same column mapping as GetData, but into a new ItemVO, leaving Entidade, Codigo and
        /// NovoRegistro untouched; any read error returns null instead of a partial VO. It still
        /// goes through the department cache and may reload it.
        /// </summary>
        public ItemVO MontaEntidade(DataRow linha)
        {
            ItemVO vo = new ItemVO();

            try
            {
                vo.Sequencial = (int)linha["ITN_SEQUENCIAL"];
                vo.Codigo = linha["ITN_CODIGO"].ToString();
                vo.Descricao = linha["ITN_DESCRICAO"].ToString();
                vo.Departamento = EncontraDepartamento(Convert.ToInt32(linha["DPT_SEQUENCIAL"].ToString()));
                vo.Preco = Convert.ToSingle(linha["ITN_PRECO"].ToString());
                vo.PrecoPromocao = Convert.ToSingle(linha["ITN_PRECO_PROMOCAO"].ToString());
                vo.Promocao = (Boolean)linha["ITN_PROMOCAO"];
                vo.Data = (DateTime)linha["ITN_DATA"];
                vo.ItemComposto = (Boolean)linha["ITN_COMPOSTO"];

                vo.ColunaExibicaoItemPrincipal = Convert.ToInt32(linha["ITN_COLUNA_ITEM_PRINCIPAL"]);
                vo.ItemColuna01 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_01"]);
                vo.ItemColuna02 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_02"]);
                vo.ItemColuna03 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_03"]);
                vo.ItemColuna04 = Convert.ToInt32(linha["ITN_COLUNA_ITEM_04"]);
            }
            catch
            {
                vo = null;
            }

            return vo;
        }

        /// <summary>
        /// Builds one VO per row from ListaRegistros(false), dropping the rows MontaEntidade cannot
        /// read; the data set is disposed after the loop.
        /// </summary>
        public System.Collections.Generic.List<ItemVO> ListaItens()
        {
            System.Collections.Generic.List<ItemVO> lista = new System.Collections.Generic.List<ItemVO>();

            using (DataSet ds = ListaRegistros(false))
            {
                if (ds.Tables != null && ds.Tables.Count > 0)
                {
                    foreach (DataRow dtRow in ds.Tables[0].Rows)
                    {
                        ItemVO vo = MontaEntidade(dtRow);
                        if (vo != null)
                        {
                            lista.Add(vo);
                        }
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Returns ITN_DATA of the first row from QueryMaiorDataFromTabela for price table
        /// seqTabela, or DateTime.MinValue when no row comes back. Exceptions are not caught; the
        /// finally only closes the connection.
        /// </summary>
        public DateTime ObtemDataItemMaisAtualizadoFromTabela(int seqTabela)
        {
            try
            {
                AbreConexao();

                //Usar a funcao que executa o COALESCE(), para converter NULL para '01/01/1500'.
                string sql = BD_SQL.Tabela.tbItem.QueryMaiorDataFromTabela;

                using (SqlCommand cmd = new SqlCommand(sql, Conexao))
                {
                    cmd.CommandType = CommandType.Text;
                    cmd.Parameters.AddWithValue("TPR_SEQUENCIAL", seqTabela);
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable ds = new DataTable();
                        da.Fill(ds);

                        if (ds.Rows.Count > 0)
                        {
                            return (DateTime)ds.Rows[0]["ITN_DATA"];
                        }
                    }
                }
            }
            finally
            {
                FechaConexao();
            }

            return DateTime.MinValue;
        }


        /// <summary>
        /// Same as the price-table variant, over all items and with no parameter; DateTime.MinValue
        /// means no row came back.
        /// </summary>
        public DateTime ObtemDataItemMaisAtualizado()
        {
            try
            {
                AbreConexao();
                //Usar a funcao que executa o COALESCE(), para converter NULL para '01/01/1500'.
                string sql = BD_SQL.Tabela.tbItem.QueryMaiorData;

                using (SqlCommand cmd = new SqlCommand(sql, Conexao))
                {
                    cmd.CommandType = CommandType.Text;
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        DataTable ds = new DataTable();
                        da.Fill(ds);

                        if (ds.Rows.Count > 0)
                        {
                            return (DateTime)ds.Rows[0]["ITN_DATA"];
                        }
                    }
                }
            }
            finally
            {
                FechaConexao();
            }

            return DateTime.MinValue;
        }
        /// <summary>
        /// Returns false when the display column equals one of the four column codes whose field is
        /// in the mirroring ignore list, e.g. ColunaExibicaoItemPrincipal 3, ItemColuna02 3 and
        /// CodigoDaColuna02 ignored. Returns true with no configuration, an empty ignore list, or a
        /// display column of -1. It also rebuilds camposParaIgnorar, which SalvaRegistro applies in
        /// mirroring mode.
        /// </summary>
        private bool ValidaItemComposto(ItemVO itemVO)
        {
            var configuracaoEspelhoVO = FuncoesGerais.ObtemConfiguracaoEspelhamento();
            System.Collections.Generic.List<string> camposParaIgnorarDescricao = null;
            
            if (configuracaoEspelhoVO != null && !string.IsNullOrEmpty(configuracaoEspelhoVO.CamposParaIgnorar))
            {
                // CamposParaIgnorar holds a JSON array of strings matched against the enum
                // Description attributes; text that is not valid JSON throws out of this method
                // and out of SelecionaTodosItens.
                camposParaIgnorarDescricao = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Collections.Generic.List<string>>(configuracaoEspelhoVO.CamposParaIgnorar);
                ObtemCamposParaIgnorar(camposParaIgnorarDescricao);

                if (itemVO.ColunaExibicaoItemPrincipal != -1)
                {
                    if ((itemVO.ColunaExibicaoItemPrincipal == itemVO.ItemColuna01 && camposParaIgnorar.Contains(Enumerates.EnumCamposParaIgnorar.CodigoDaColuna01)) ||
                       (itemVO.ColunaExibicaoItemPrincipal == itemVO.ItemColuna02 && camposParaIgnorar.Contains(Enumerates.EnumCamposParaIgnorar.CodigoDaColuna02)) ||
                       (itemVO.ColunaExibicaoItemPrincipal == itemVO.ItemColuna03 && camposParaIgnorar.Contains(Enumerates.EnumCamposParaIgnorar.CodigoDaColuna03)) ||
                       (itemVO.ColunaExibicaoItemPrincipal == itemVO.ItemColuna04 && camposParaIgnorar.Contains(Enumerates.EnumCamposParaIgnorar.CodigoDaColuna04)))
                    {
                        return false;
                    }
                }
            }

            return true;
        }
        /// <summary>
        /// Reads all tbItem rows ordered by ITN_SEQUENCIAL; for composite items whose display
        /// column falls on an ignored column code, it sets ColunaExibicaoItemPrincipal to -1 in the
        /// returned VO only, not in the database. The configuration is fetched and parsed once per
        /// composite item.
        /// </summary>
        public System.Collections.Generic.List<ItemVO> SelecionaTodosItens()
        {
            System.Collections.Generic.List<ItemVO> lista = new System.Collections.Generic.List<ItemVO>();
           
            DataSet ds = ListaRegistros("*", "tbItem", string.Empty, "ITN_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow d in ds.Tables[0].Rows)
                {
                    ItemVO vo = MontaEntidade(d);
                    // MontaEntidade can return null, and such rows are skipped.
                    if (vo == null)
                        continue;

                    if (vo.ItemComposto && !ValidaItemComposto(vo))
                        vo.ColunaExibicaoItemPrincipal = -1;

                    lista.Add(vo);
                }
            }

            return lista;
        }

        /// <summary>
        /// Runs QueryApagaTodosRegistros with no transaction; failures are only logged as alerts,
        /// and the method returns nothing either way.
        /// </summary>
        public void ApagaTodosItens()
        {
            try
            {
                AbreConexao();
                SqlCommand cmd = new SqlCommand(BD_SQL.Tabela.tbItem.QueryApagaTodosRegistros, Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

            }
            catch(Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Alerta, "");
            }
            finally
            {
                FechaConexao();
            }
        }

        public void SalvaItens(System.Collections.Generic.List<ItemVO> lista)
        {
            try
            {
                AbreConexao();
                NovoRegistro = true;
                foreach (var vo in lista)
                {
                    // Each list element becomes Entidade itself, so SalvaRegistro's date stamp
                    // changes the caller's VO too.
                    Entidade = vo;
                    if (!SalvaRegistro(true))
                    {
                        throw new Exception("Erro ao salvar registro.");
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Alerta, "");
            }
            finally
            {
                FechaConexao();
            }

        }

        /// <summary>
        /// Returns all price-table rows ordered by ITP_SEQUENCIAL, in the table layout
        /// SalvaItensTabela reads from ds.Tables[0].
        /// </summary>
        public DataSet SelecionaTodosItensTabela()
        {
            DataSet ds = ListaRegistros("*", "tbItemTabelaPreco", string.Empty, "ITP_SEQUENCIAL", false);

            return ds;
        }

        /// <summary>
        /// Deletes every tbItemTabelaPreco row outside any transaction; errors are only logged.
        /// </summary>
        public void ApagaTodosItensTabela()
        {
            try
            {
                AbreConexao();
                SqlCommand cmd = new SqlCommand("DELETE FROM tbItemTabelaPreco", Conexao);
                cmd.CommandType = CommandType.Text;
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Alerta, "");
            }
            finally
            {
                FechaConexao();
            }

        }

        /// <summary>
        /// Copies the rows of ds.Tables[0] into tbItemTabelaPreco, keeping their ITP_SEQUENCIAL, in
        /// one transaction, so either every row is inserted or none is. An inner failure rolls
        /// back, logs and rethrows to the outer catch, which logs again and returns false.
        /// </summary>
        public bool SalvaItensTabela(DataSet ds)
        {
            try
            {
                AbreConexao();
                // BeginTransaction is inside the outer try, so a failure here also ends in the
                // outer catch and returns false.
                SqlTransaction transacao = Conexao.BeginTransaction();

                try
                {
                    //Habilitar a inserção de campo Indentity
                    SqlCommand cmdAtivaIdentity = new SqlCommand("SET IDENTITY_INSERT tbItemTabelaPreco ON;", Conexao, transacao);
                    // IDENTITY_INSERT lets the inserts supply ITP_SEQUENCIAL; it is a session
                    // setting that SQL Server allows on only one table at a time.
                    cmdAtivaIdentity.ExecuteNonQuery();

                    // Insere os novos registros
                    foreach (DataRow row in ds.Tables[0].Rows)
                    {
                        // The SQL text is the same for every row; each row gets a new command and
                        // must carry all five named columns.
                        string sql = "INSERT INTO tbItemTabelaPreco (ITP_SEQUENCIAL, TPR_SEQUENCIAL, ITN_SEQUENCIAL, ITP_PROMOCAO, ITP_ORDEM) " +
                             "VALUES (@ITP_SEQUENCIAL, @TPR_SEQUENCIAL, @ITN_SEQUENCIAL, @ITP_PROMOCAO, @ITP_ORDEM)";

                        SqlCommand cmd = new SqlCommand(sql, Conexao, transacao);
                        cmd.Parameters.AddWithValue("@ITP_SEQUENCIAL", row["ITP_SEQUENCIAL"]);
                        cmd.Parameters.AddWithValue("@TPR_SEQUENCIAL", row["TPR_SEQUENCIAL"]);
                        cmd.Parameters.AddWithValue("@ITN_SEQUENCIAL", row["ITN_SEQUENCIAL"]);
                        cmd.Parameters.AddWithValue("@ITP_PROMOCAO", row["ITP_PROMOCAO"]);
                        cmd.Parameters.AddWithValue("@ITP_ORDEM", row["ITP_ORDEM"]);
                        cmd.ExecuteNonQuery();
                    }

                    //Desabilitar a inserção de campo Indentity
                    SqlCommand cmdDesativaIdentity = new SqlCommand("SET IDENTITY_INSERT tbItemTabelaPreco OFF;", Conexao, transacao);
                    cmdDesativaIdentity.ExecuteNonQuery();

                    transacao.Commit();
                    return true;
                }
                catch (Exception ex)
                {
                    transacao.Rollback();
                    LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Alerta, "");
                    throw;
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), CategoriaLogAplicacao.Alerta, "");
                return false;
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Rebuilds camposParaIgnorar by matching each string against the DescriptionAttribute of
        /// every enum member. Each matched string adds its member once, strings with no match are
        /// dropped, duplicate strings add the same member twice, and a null list throws.
        /// </summary>
        public void ObtemCamposParaIgnorar(System.Collections.Generic.List<string> descricoes)
        {            
            camposParaIgnorar = new System.Collections.Generic.List<Enumerates.EnumCamposParaIgnorar>();
            foreach(string descricao in descricoes)
            {
                foreach (Enumerates.EnumCamposParaIgnorar campo in Enum.GetValues(typeof(Enumerates.EnumCamposParaIgnorar)))
                {
                    var membro = typeof(Enumerates.EnumCamposParaIgnorar).GetField(campo.ToString());
                    var attribute = (System.ComponentModel.DescriptionAttribute)System.Attribute.GetCustomAttribute(membro, typeof(System.ComponentModel.DescriptionAttribute));
                    if (attribute != null && attribute.Description == descricao)
                    {
                        camposParaIgnorar.Add(campo);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Changes parameters already on the command for each ignored field: ItemComposto and
        /// ValorEmVigor become 0, PrecoPromocional 0.0f, and ColunaParaExibicao and the four column
        /// codes -1. Fields with no map entry, or whose parameter the command lacks, are left as
        /// they are. It must run after the parameters are added, as SalvaRegistro does, because it
        /// only changes parameters that are present.
        /// </summary>
        private void AtualizarParametrosIgnorados(SqlCommand comando)
        {
            if (camposParaIgnorar != null && camposParaIgnorar.Count > 0)
            {
                System.Collections.Generic.Dictionary<Enumerates.EnumCamposParaIgnorar, string> parametrosPorCampo = new System.Collections.Generic.Dictionary<Enumerates.EnumCamposParaIgnorar, string>()
                {
                    { Enumerates.EnumCamposParaIgnorar.ValorEmVigor, "@ITN_PROMOCAO" },
                    { Enumerates.EnumCamposParaIgnorar.PrecoPromocional, "@ITN_PRECO_PROMOCAO" },
                    { Enumerates.EnumCamposParaIgnorar.ColunaParaExibicao, "@ITN_COLUNA_ITEM_PRINCIPAL" },
                    { Enumerates.EnumCamposParaIgnorar.CodigoDaColuna01, "@ITN_COLUNA_ITEM_01" },
                    { Enumerates.EnumCamposParaIgnorar.CodigoDaColuna02, "@ITN_COLUNA_ITEM_02" },
                    { Enumerates.EnumCamposParaIgnorar.CodigoDaColuna03, "@ITN_COLUNA_ITEM_03" },
                    { Enumerates.EnumCamposParaIgnorar.CodigoDaColuna04, "@ITN_COLUNA_ITEM_04" },
                    { Enumerates.EnumCamposParaIgnorar.ItemComposto, "@ITN_COMPOSTO" }
                };

                foreach (Enumerates.EnumCamposParaIgnorar campo in camposParaIgnorar)
                {
                    bool isItemComposto = campo == Enumerates.EnumCamposParaIgnorar.ItemComposto;
                    bool isValorPromocional = campo == Enumerates.EnumCamposParaIgnorar.ValorEmVigor;
                    bool isPrecoPromocional = campo == Enumerates.EnumCamposParaIgnorar.PrecoPromocional;
                    bool isColunaParaExibicao = campo == Enumerates.EnumCamposParaIgnorar.ColunaParaExibicao;
                    bool isAnyCodigoDaColuna = campo == Enumerates.EnumCamposParaIgnorar.CodigoDaColuna01 ||
                        campo == Enumerates.EnumCamposParaIgnorar.CodigoDaColuna02 ||
                        campo == Enumerates.EnumCamposParaIgnorar.CodigoDaColuna03 ||
                        campo == Enumerates.EnumCamposParaIgnorar.CodigoDaColuna04;

                    if (parametrosPorCampo.TryGetValue(campo, out string parametro) && comando.Parameters.Contains(parametro))
                    {
                        if (isItemComposto || isValorPromocional)
                            comando.Parameters[parametro].Value = 0;
                        if (isColunaParaExibicao || isAnyCodigoDaColuna)
                            comando.Parameters[parametro].Value = -1; 
                        if (isPrecoPromocional)
                            comando.Parameters[parametro].Value = Convert.ToSingle(0);
                    }
                }
            }
        }

        #endregion
    }
}
