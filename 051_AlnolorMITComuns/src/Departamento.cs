/*
 * Maps rows of tbDepartamento to the value object aliased as d, keeps the current department in
 * Entidade, and reads or writes department settings through the CadastroMIT base connection and
 * query helpers. Loading goes from a DataRow through MontaVO and GetData, which also sets the
 * shared base state Codigo, IndiceAtual and NovoRegistro; AtualizaDados and LimpaCampos report the
 * outcome through the base Invoca events. Saving goes from Salva or SalvaDepartamentos into
 * SalvaRegistro, which needs Conexao already opened by AbreConexao and runs an insert or update
 * inside a transaction. Most single-value selectors query one column by DPT_SEQUENCIAL and return
 * a default when no row matches. The delete routines clear or remove dependent rows in other
 * tables before or instead of touching tbDepartamento.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using sc = System.Collections;
using d = Alnolor.MIT.Comuns.VO.DepartamentoVO;
using Meta = Alnolor.MIT.Comuns;
using System.Data.SqlClient;
using System.Data;
using System.Threading.Tasks;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Holds one department in Entidade next to the base state Codigo, IndiceAtual and
    /// NovoRegistro. Only GetData, LimpaCampos, the save methods and SalvaDepartamentos change that
    /// state; the Seleciona and Get methods query the table and leave it alone.
    /// </summary>
    public class Departamento : CadastroMIT
    {
        /// <summary>
        /// Replaced as a whole by GetData and SalvaDepartamentos, but changed field by field by
        /// LimpaCampos and SalvaRegistro, so a caller holding the old reference sees those changes.
        /// </summary>
        private d _Entidade;
        public d Entidade
        {
            get { return _Entidade; }
            set { _Entidade = value; }
        }

        public Departamento()
            : base()
        {
            // Creating the value object here means Entidade is never null, even before a record is
            // loaded or LimpaCampos runs.
            _Entidade = new d();
            this.Tabela = "tbDepartamento";
            this.Chave = "DPT_SEQUENCIAL";
        }

        /// <summary>
        /// Builds the value object first and assigns it only if MontaVO succeeds, so on a failing
        /// row Entidade and Codigo keep their previous values and the method returns false instead
        /// of throwing. On success Codigo and IndiceAtual both take the DPT_CODIGO text and
        /// NovoRegistro becomes false, so the next Salva runs an update keyed by the loaded
        /// Sequencial.
        /// </summary>
        private bool GetData(DataRow linha)
        {
            try
            {
                this.Entidade = MontaVO(linha);
                Codigo = this.Entidade.Codigo;
                this.IndiceAtual = Codigo;
                this.NovoRegistro = false;
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps every column the save queries use, plus a few more, so the row must come from a
        /// select of all columns. The direct casts of DPT_SEQUENCIAL and DPT_DATA, and the Convert
        /// calls on the flag and time columns, throw on DBNull; GetData turns that into false.
        /// </summary>
        private d MontaVO(DataRow linha)
        {
            d entidade = new d();
            entidade.Sequencial = (Int32)linha["DPT_SEQUENCIAL"];
            entidade.Codigo = linha["DPT_CODIGO"].ToString();
            entidade.Nome = linha["DPT_NOME"].ToString();
            entidade.Data = (DateTime)linha["DPT_DATA"];
            entidade.PiscaDepto = Convert.ToBoolean(linha["DPT_PISCA_DEPTO"]);
            entidade.PiscaSenha = Convert.ToBoolean(linha["DPT_PISCA_SENHA"]);
            entidade.LegendaBalanca = Alnolor.Componentes.Metodos.DBNullAsString(linha["DPT_LEGENDA_BALANCA"]);
            entidade.LegendaTeclado = Alnolor.Componentes.Metodos.DBNullAsString(linha["DPT_LEGENDA_TECLADO"]);
            entidade.TempoExibirSenha = Convert.ToInt32(linha["DPT_TEMPO_EXIBE_SENHA"]);
            entidade.ExibeEndereco = Convert.ToBoolean(linha["DPT_EXIBE_ENDERECO"]);
            entidade.UltimaSenhaGerada = Alnolor.Componentes.Metodos.DBNullAsString(linha["DPT_ULTIMA_SENHA_GERADA"]);
            // ToString on DBNull yields an empty string, so these three columns never come back
            // null.
            entidade.UltimaSenhaNormal = linha["DPT_ULTIMA_SENHA_NORMAL"].ToString();
            entidade.UltimaSenhaPreferencial = linha["DPT_ULTIMA_SENHA_PREFERENCIAL"].ToString();
            entidade.UltimaSenhaPreferencialMais = linha["DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS"].ToString();
            entidade.ExibeSenhaDisplayConsumidor = Convert.ToBoolean(linha["DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR"]);
            // Both nullable integers stay null when the column is DBNull, and SalvaRegistro writes
            // them back as DBNull in that case.
            entidade.MidiaVinculada = Alnolor.Componentes.Metodos.DBNullAsIntNullable(linha["DPT_MIDIA_VINCULADA"]);
            entidade.TempoMinimoPreferencial = Alnolor.Componentes.Metodos.DBNullAsIntNullable(linha["DPT_TEMPO_MINIMO_PREFERENCIAL"]);

            return entidade;
        }

        /// <summary>
        /// Passes an empty filter, so every row of tbDepartamento is mapped; with no table or no
        /// rows the result is an empty list, never null.
        /// </summary>
        public List<d> SelecionaListaDeptos()
        {
            List<d> listaDepartamentos = new List<d>();
            DataSet ds = this.ListaRegistros("*", this.Tabela, string.Empty, "DPT_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listaDepartamentos.Add(MontaVO(linha));
                }
            }
            return listaDepartamentos;
        }

        /// <summary>
        /// tipo 'B' or 'b' selects the scale legend and any other character selects the keyboard
        /// legend. When no row matches, the empty legend is still passed through CompletaStr with a
        /// length of 7, so callers get the same treatment either way.
        /// </summary>
        public string SelecionaDescricaoDispositivo(int sequencialDepartamento, char tipo)
        {
            DataSet ds = this.ListaRegistros("DPT_LEGENDA_BALANCA,DPT_LEGENDA_TECLADO", this.Tabela, "DPT_SEQUENCIAL = " + sequencialDepartamento.ToString(), false);
            string legenda = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (tipo == 'B' || tipo == 'b')
                        legenda = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0]["DPT_LEGENDA_BALANCA"]);
                    else
                        legenda = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0]["DPT_LEGENDA_TECLADO"]);                        
                }

            }
            legenda = Alnolor.Componentes.Metodos.CompletaStr(legenda, ' ', 7);
            return legenda;
        }

        /// <summary>
        /// Despite the parameter name, the filter is on DPT_SEQUENCIAL, so callers must pass the
        /// sequence number, not DPT_CODIGO. The name goes through CompletaStr with 50, also when no
        /// row was found.
        /// </summary>
        public string SelecionaNomeDepartamento(int codigoDepartamento)
        {
            DataSet ds = this.ListaRegistros("DPT_NOME", this.Tabela, "DPT_SEQUENCIAL = " + codigoDepartamento.ToString(), false);
            string legenda = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    legenda = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0]["DPT_NOME"]);
                }
            }
            legenda = Alnolor.Componentes.Metodos.CompletaStr(legenda, ' ', 50);
            return legenda;
        }

        /// <summary>
        /// Unlike SelecionaDescricaoDispositivo, the keyboard legend is returned as read, without
        /// CompletaStr, and is an empty string when no row matches.
        /// </summary>
        public string SelecionaLegendaTeclado(int codigoDepartamento)
        {
            DataSet ds = this.ListaRegistros("DPT_LEGENDA_TECLADO", this.Tabela, "DPT_SEQUENCIAL = " + codigoDepartamento.ToString(), false);
            string legenda = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    legenda = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0]["DPT_LEGENDA_TECLADO"]);
                }
            }
            return legenda;
        }

        /// <summary>
        /// DPT_ULTIMA_MSG_SENHA is not part of the value object; it is read only here and blanked
        /// by ZeraSenhas.
        /// </summary>
        public string SelecionaUltimaMsgSenhaDepto(int sequencialDepartamento)
        {
            DataSet ds = this.ListaRegistros("DPT_ULTIMA_MSG_SENHA", this.Tabela, "DPT_SEQUENCIAL = " + sequencialDepartamento.ToString(), false);
            string msg = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    msg = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0]["DPT_ULTIMA_MSG_SENHA"]);
                }
            }
            return msg;
        }

        /// <summary>
        /// Maps each full row through MontaVO just to take Nome, so one row that MontaVO cannot
        /// convert throws out of this method.
        /// </summary>
        public List<string> SelecionaDescricaoTodosDepartamentos()
        {
            List<string> listaDepartamentos = new List<string>();
            DataSet ds = this.ListaRegistros(false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listaDepartamentos.Add(MontaVO(linha).Nome);
                }
            }
            return listaDepartamentos;
        }

        /// <summary>
        /// tipo 'D' or 'd' reads the department flash flag; any other character reads the password
        /// flash flag. No matching row gives false.
        /// </summary>
        public bool SelecionaSePisca(int codigoDepartamento, char tipo)
        {
            DataSet ds = this.ListaRegistros("DPT_PISCA_DEPTO,DPT_PISCA_SENHA", this.Tabela, "DPT_SEQUENCIAL = " + codigoDepartamento.ToString(), false);
            bool piscar = false;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    if (tipo == 'D' || tipo == 'd')
                        piscar = Convert.ToBoolean(ds.Tables[0].Rows[0]["DPT_PISCA_DEPTO"]);
                    else
                        piscar = Convert.ToBoolean(ds.Tables[0].Rows[0]["DPT_PISCA_SENHA"]);

                }
            }
            return piscar;
        }

        /// <summary>
        /// Falls back to 3000 only when no row matches; a stored value is returned unchanged.
        /// </summary>
        public int SelecionaTempoPiscando(int codigoDepartamento)
        {
            DataSet ds = this.ListaRegistros("DPT_TEMPO_EXIBE_SENHA", this.Tabela, "DPT_SEQUENCIAL = " + codigoDepartamento.ToString(), false);
            Int32 tempo = 3000;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    tempo = Convert.ToInt32(ds.Tables[0].Rows[0]["DPT_TEMPO_EXIBE_SENHA"]);
                }
            }
            return tempo;
        }

        /// <summary>
        /// Looks the row up by DPT_CODIGO, with the number appended unformatted, unlike
        /// GetDptSequencialPeloDptCodigo, which zero-pads and quotes it. The GetData result is
        /// ignored and no event fires, so when nothing is found or the row fails to map, Entidade
        /// keeps its previous contents.
        /// </summary>
        public void CarregaDepartamento(int codigoDepartamento)
        {
            DataSet ds = this.ListaRegistros(this.Tabela, "DPT_CODIGO = " + codigoDepartamento.ToString(), false);
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    this.GetData(ds.Tables[0].Rows[0]);
                }
            }
        }

        /// <summary>
        /// Only a result of exactly one row is loaded, raising the updated event on success or the
        /// error event when GetData fails. No table, zero rows or several rows all clear the fields
        /// through LimpaCampos, which raises the empty-record event.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                if (this.GetData(linha))
                    this.InvocaDadoAtualizado();
                else
                    this.InvocaErroCadastro();
            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Resets the fields a user edits to their new-record defaults. Sequencial, Data and
        /// NovoRegistro are left as they were. The empty-record event is raised last, so listeners
        /// read the reset values.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            this.IndiceAtual = string.Empty;
            this.Entidade.Codigo = string.Empty;
            this.Entidade.Nome = string.Empty;
            this.Entidade.PiscaDepto = false;
            this.Entidade.PiscaSenha = true;
            this.Entidade.TempoExibirSenha = 3;
            this.Entidade.LegendaTeclado = "Teclado";
            this.Entidade.LegendaBalanca = "Balança";
            this.Entidade.ExibeEndereco = true;
            this.Entidade.UltimaSenhaGerada = "0";
            this.Entidade.UltimaSenhaNormal = string.Empty;
            this.Entidade.UltimaSenhaPreferencial = string.Empty;
            this.Entidade.UltimaSenhaPreferencialMais = string.Empty;
            this.Entidade.ExibeSenhaDisplayConsumidor = false;
            this.Entidade.MidiaVinculada = null;
            this.Entidade.TempoMinimoPreferencial = null;
            this.InvocaCadastroVazio();
        }

        /// <summary>
        /// Runs one insert or update in its own transaction on Conexao, which must already be open.
        /// Without mirroring, NovoRegistro picks an insert with a generated key or an update by
        /// Sequencial. With espelhamento the statement becomes an insert that also carries
        /// DPT_SEQUENCIAL. Any exception rolls back and returns false.
        /// </summary>
        private bool SalvaRegistro(bool espelhamento = false)
        {
            SqlTransaction tran = this.Conexao.BeginTransaction();
            try
            {
                if (tran == null) return false;

                String novoQuery = String.Empty;

                // The plain insert leaves out DPT_SEQUENCIAL so the database generates it. The
                // update never sets DPT_CODIGO, so a department's code cannot be changed through
                // this path.
                if (this.NovoRegistro)
                    novoQuery = "insert into tbDepartamento (DPT_CODIGO,DPT_NOME,DPT_DATA, DPT_LEGENDA_TECLADO, " +
                                "DPT_LEGENDA_BALANCA, DPT_PISCA_DEPTO, DPT_PISCA_SENHA, DPT_TEMPO_EXIBE_SENHA, DPT_EXIBE_ENDERECO, " +
                                "DPT_ULTIMA_SENHA_GERADA, DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL, DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, " +
                                "DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL) " +
                                "values (@DPT_CODIGO,@DPT_NOME,@DPT_DATA, @DPT_LEGENDA_TECLADO, " +
                                "@DPT_LEGENDA_BALANCA, @DPT_PISCA_DEPTO, @DPT_PISCA_SENHA, @DPT_TEMPO_EXIBE_SENHA, @DPT_EXIBE_ENDERECO, " +
                                "@DPT_ULTIMA_SENHA_GERADA, @DPT_ULTIMA_SENHA_NORMAL, @DPT_ULTIMA_SENHA_PREFERENCIAL, " +
                                "@DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, @DPT_MIDIA_VINCULADA, @DPT_TEMPO_MINIMO_PREFERENCIAL)";
                else
                    novoQuery = "update tbDepartamento set DPT_NOME = @DPT_NOME, DPT_DATA = @DPT_DATA, " +
                                 "DPT_PISCA_SENHA = @DPT_PISCA_SENHA, DPT_PISCA_DEPTO = @DPT_PISCA_DEPTO, DPT_LEGENDA_TECLADO = @DPT_LEGENDA_TECLADO, " +
                                 "DPT_LEGENDA_BALANCA = @DPT_LEGENDA_BALANCA, DPT_TEMPO_EXIBE_SENHA = @DPT_TEMPO_EXIBE_SENHA, " +
                                 "DPT_EXIBE_ENDERECO = @DPT_EXIBE_ENDERECO, DPT_ULTIMA_SENHA_GERADA = @DPT_ULTIMA_SENHA_GERADA, " +
                                 "DPT_ULTIMA_SENHA_NORMAL = @DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL = @DPT_ULTIMA_SENHA_PREFERENCIAL, " +
                                 "DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR = @DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, DPT_MIDIA_VINCULADA = @DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL = @DPT_TEMPO_MINIMO_PREFERENCIAL " +
                                 "where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                // Mirroring replaces whichever statement was chosen above. It takes Codigo from
                // the incoming entity because the base Codigo may still hold the previously
                // processed department.
                if (espelhamento)
                {
                    novoQuery = "INSERT INTO tbDepartamento (DPT_SEQUENCIAL, DPT_CODIGO, DPT_NOME, DPT_DATA, DPT_LEGENDA_TECLADO, DPT_LEGENDA_BALANCA, DPT_PISCA_DEPTO, DPT_PISCA_SENHA, DPT_TEMPO_EXIBE_SENHA, DPT_EXIBE_ENDERECO, DPT_ULTIMA_SENHA_GERADA, DPT_ULTIMA_SENHA_NORMAL, DPT_ULTIMA_SENHA_PREFERENCIAL, DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, DPT_MIDIA_VINCULADA, DPT_TEMPO_MINIMO_PREFERENCIAL) " +
                                "VALUES (@DPT_SEQUENCIAL, @DPT_CODIGO, @DPT_NOME, @DPT_DATA, @DPT_LEGENDA_TECLADO, @DPT_LEGENDA_BALANCA, @DPT_PISCA_DEPTO, @DPT_PISCA_SENHA, @DPT_TEMPO_EXIBE_SENHA, @DPT_EXIBE_ENDERECO, @DPT_ULTIMA_SENHA_GERADA, @DPT_ULTIMA_SENHA_NORMAL, @DPT_ULTIMA_SENHA_PREFERENCIAL, @DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR, @DPT_MIDIA_VINCULADA, @DPT_TEMPO_MINIMO_PREFERENCIAL)";

                    Codigo = this.Entidade.Codigo;
                }

                // The save time always overwrites any Data the caller set, in all three modes.
                this.Entidade.Data = DateTime.Now;

                // Normalises the code to at least two digits: "7" becomes "07", while "123" stays
                // "123". An empty or non-numeric Codigo throws a FormatException here, which the
                // catch below turns into a rollback and false.
                Codigo = string.Format("{0:00}", Convert.ToInt32(Codigo));

                SqlCommand comando = new SqlCommand(novoQuery, this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.Transaction = tran;

                // Parameters are bound by name, so the order in which they are added does not
                // matter for either statement.
                comando.Parameters.AddWithValue("DPT_CODIGO", Codigo);
                comando.Parameters.AddWithValue("DPT_NOME", this.Entidade.Nome);
                comando.Parameters.AddWithValue("DPT_DATA", this.Entidade.Data);
                comando.Parameters.AddWithValue("DPT_PISCA_DEPTO", this.Entidade.PiscaDepto);
                comando.Parameters.AddWithValue("DPT_PISCA_SENHA", this.Entidade.PiscaSenha);
                comando.Parameters.AddWithValue("DPT_LEGENDA_TECLADO", this.Entidade.LegendaTeclado);
                comando.Parameters.AddWithValue("DPT_LEGENDA_BALANCA", this.Entidade.LegendaBalanca);
                comando.Parameters.AddWithValue("DPT_TEMPO_EXIBE_SENHA", this.Entidade.TempoExibirSenha);
                comando.Parameters.AddWithValue("DPT_EXIBE_ENDERECO", this.Entidade.ExibeEndereco);
                comando.Parameters.AddWithValue("DPT_ULTIMA_SENHA_GERADA", this.Entidade.UltimaSenhaGerada);
                comando.Parameters.AddWithValue("DPT_ULTIMA_SENHA_NORMAL", this.Entidade.UltimaSenhaNormal);
                comando.Parameters.AddWithValue("DPT_ULTIMA_SENHA_PREFERENCIAL", this.Entidade.UltimaSenhaPreferencial);
                comando.Parameters.AddWithValue("DPT_ULTIMA_SENHA_PREFERENCIAL_MAIS", this.Entidade.UltimaSenhaPreferencialMais);
                comando.Parameters.AddWithValue("DPT_EXIBE_SENHA_DISPLAY_CONSUMIDOR", this.Entidade.ExibeSenhaDisplayConsumidor);

                // A null nullable value is sent as DBNull.Value explicitly, so the column is
                // written as NULL rather than the parameter being left without a value.
                if (Entidade.MidiaVinculada.HasValue)
                    comando.Parameters.AddWithValue("DPT_MIDIA_VINCULADA", Entidade.MidiaVinculada);
                else
                    comando.Parameters.AddWithValue("DPT_MIDIA_VINCULADA", DBNull.Value);


                if (Entidade.TempoMinimoPreferencial.HasValue)
                    comando.Parameters.AddWithValue("DPT_TEMPO_MINIMO_PREFERENCIAL", Entidade.TempoMinimoPreferencial);
                else
                    comando.Parameters.AddWithValue("DPT_TEMPO_MINIMO_PREFERENCIAL", DBNull.Value);

                // Only an update needs the key in its WHERE clause. In mirroring
                // SalvaDepartamentos sets NovoRegistro to true, so the key is bound at the
                // identity-insert step instead.
                if (!this.NovoRegistro)
                    comando.Parameters.AddWithValue("DPT_SEQUENCIAL", this.Entidade.Sequencial);

                
                // With a positive sequence, the explicit key is inserted between IDENTITY_INSERT
                // ON and OFF. All three commands share the transaction, so a failure rolls back
                // the insert. A sequence of zero or less takes the plain execute path.
                if (espelhamento && Entidade.Sequencial > 0)
                {
                    SqlCommand habilitarIdentity = new SqlCommand("SET IDENTITY_INSERT tbDepartamento ON;", Conexao, tran);
                    habilitarIdentity.ExecuteNonQuery();

                    comando.Parameters.AddWithValue("DPT_SEQUENCIAL", Entidade.Sequencial);
                    comando.ExecuteNonQuery();

                    SqlCommand desabilitarIdentity = new SqlCommand("SET IDENTITY_INSERT tbDepartamento OFF;", Conexao, tran);
                    desabilitarIdentity.ExecuteNonQuery();
                }
                else
                {
                    comando.ExecuteNonQuery();
                }

                // After an ordinary insert, the same command is reused inside the transaction to
                // read the generated key, and its parameters are cleared first. The formatted code
                // is also stored back, so a department entered as code "5" ends up with
                // Entidade.Codigo "05" and the new Sequencial.
                if (this.NovoRegistro && !espelhamento)
                {
                    comando.CommandText = "SELECT @@IDENTITY";
                    comando.Parameters.Clear();
                    this.Entidade.Sequencial = Convert.ToInt32(comando.ExecuteScalar());
                    this.Entidade.Codigo = Codigo;
                }

                // Commits only after every statement has run, so an exception anywhere above
                // leaves none of them applied.
                tran.Commit();

                return true;
            }
            catch (Exception exp)
            {
                // The error goes only to the console; MensagemErroCadastro is not set here, so
                // callers see nothing but the false result.
                Console.WriteLine(exp.Message);
                if (tran != null)
                    tran.Rollback();
                return false;
            }
        }

        

        /// <summary>
        /// NovoRegistro is cleared only when SalvaRegistro succeeds, so a failed first save is
        /// retried as an insert.
        /// </summary>
        public override bool Salva()
        {
            bool retorno = false;
            try
            {
                // SalvaRegistro catches its own exceptions, so this catch mostly sees failures
                // from AbreConexao. A save that returns false raises no error event. FechaConexao
                // in finally closes the connection on every path.
                this.AbreConexao();
                retorno = SalvaRegistro();                
                if (retorno)
                    this.NovoRegistro = false;
            }
            catch (Exception e)
            {
                retorno = false;
                this.MensagemErroCadastro = e.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
            return retorno;
        }

        /// <summary>
        /// Runs its statements in dependency order without a transaction: it clears department
        /// references in tbMITPlayerLight and tbMit, empties tbListaSenha, and only then deletes
        /// every department. If a statement fails, the earlier ones stay applied and the error is
        /// reported through MensagemErroCadastro and the error event.
        /// </summary>
        public void ApagaTodosRegistros()
        {
            try
            {
                this.AbreConexao();
                string query = "UPDATE tbMITPlayerLight SET DPT_SEQUENCIAL = NULL";
                SqlCommand comando = new SqlCommand(query, this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.ExecuteNonQuery();

                query = "UPDATE tbMit SET DPT_SEQUENCIAL = NULL";
                comando = new SqlCommand(query, this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.ExecuteNonQuery();

                comando = new SqlCommand("DELETE FROM tbListaSenha;", this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.ExecuteNonQuery();

                query = "delete tbDepartamento";
                comando = new SqlCommand(query, this.Conexao);
                comando.CommandType = CommandType.Text;
                comando.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                this.MensagemErroCadastro = e.Message;
                this.InvocaErroCadastro();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Removes the rows in other tables that belong to the department in Entidade.Sequencial,
        /// so the department must be loaded first; the tbDepartamento row itself is not deleted.
        /// Item and scale rows are removed with shared query constants, then password-list and
        /// player rows with inline SQL. Only the last command is awaited asynchronously; the others
        /// block. There is no transaction, and errors are reported through the error event.
        /// </summary>
        public async Task DeletaRegistrosQueContemODepartamento()
        {
            try
            {
                AbreConexao();

                var comando = new SqlCommand(Meta.BD_SQL.Tabela.tbItem.QueryApagaDeAcordoComDepartamento, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Parameters.AddWithValue("DPT_SEQUENCIAL", Entidade.Sequencial);
                comando.ExecuteNonQuery();

                comando = new SqlCommand(Meta.BD_SQL.Tabela.tbBalanca.QueryApagaDeAcordoComDepartamento, Conexao);
                comando.CommandType = CommandType.Text;
                comando.Parameters.AddWithValue("DPT_SEQUENCIAL", Entidade.Sequencial);
                comando.ExecuteNonQuery();

                comando = new SqlCommand("DELETE FROM tbListaSenha WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL;", Conexao);
                comando.CommandType = CommandType.Text;
                comando.Parameters.AddWithValue("DPT_SEQUENCIAL", Entidade.Sequencial);
                comando.ExecuteNonQuery();

                comando = new SqlCommand("DELETE FROM tbMitPlayerLight WHERE DPT_SEQUENCIAL = @DPT_SEQUENCIAL", Conexao);
                comando.CommandType = CommandType.Text;
                comando.Parameters.AddWithValue("DPT_SEQUENCIAL", Entidade.Sequencial);

                await comando.ExecuteNonQueryAsync();
            }
            catch (Exception e)
            {
                MensagemErroCadastro = e.Message;
                InvocaErroCadastro();
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// TipoEnvioSenhaEnum.Compartilhado writes the same password to every department, ignoring
        /// depto; any other type updates only the row whose DPT_SEQUENCIAL equals depto. A null
        /// senha is stored as an empty string. Errors propagate to the caller, and the finally
        /// closes the connection.
        /// </summary>
        public void GravaSenha(Alnolor.MIT.Comuns.Enumerates.TipoEnvioSenhaEnum tipo, int depto, string senha)
        {
            this.AbreConexao();
            try
            {
                string query = string.Empty;
                if (tipo == TipoEnvioSenhaEnum.Compartilhado)
                    query = "update tbDepartamento set DPT_ULTIMA_SENHA_GERADA = @DPT_ULTIMA_SENHA_GERADA";
                else
                    query = "update tbDepartamento set DPT_ULTIMA_SENHA_GERADA = @DPT_ULTIMA_SENHA_GERADA where DPT_SEQUENCIAL = @DPT_SEQUENCIAL";

                SqlCommand comando = new SqlCommand(query, this.Conexao);
                comando.Parameters.AddWithValue("DPT_ULTIMA_SENHA_GERADA", senha ?? string.Empty);
                comando.Parameters.AddWithValue("DPT_SEQUENCIAL", depto);
                comando.ExecuteNonQuery();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Resets the password counters and both text fields for every department at once;
        /// exceptions reach the caller after the connection is closed.
        /// </summary>
        public void ZeraSenhas()
        {
            this.AbreConexao();
            try
            {
                String query = String.Format("update tbDepartamento set DPT_ULTIMA_SENHA_GERADA = 0, DPT_HISTORICO_SENHAS = '', DPT_ULTIMA_MSG_SENHA = ''");

                SqlCommand comando = new SqlCommand(query, this.Conexao);
                comando.ExecuteNonQuery();
            }
            finally
            {
                this.FechaConexao();
            }
        }

        /// <summary>
        /// Returns the raw column text, so DBNull becomes an empty string; no matching row also
        /// gives an empty string.
        /// </summary>
        public String GetSenha(int depto)
        {
            DataSet ds = this.ListaRegistros("DPT_ULTIMA_SENHA_GERADA", this.Tabela, "DPT_SEQUENCIAL = " + depto.ToString(), false);
            string senha = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        senha = ds.Tables[0].Rows[0]["DPT_ULTIMA_SENHA_GERADA"].ToString();
                    }
                    catch 
                    {
                        
                    }
                }
            }
            return senha;
        }

        /// <summary>
        /// Zero-pads the code the same way SalvaRegistro stores it and compares it as a quoted
        /// string, so 3 looks for '03'. The query runs inside the caller's transaction. The result
        /// is -1 when no row matches or the value cannot be converted.
        /// </summary>
        public int GetDptSequencialPeloDptCodigo(int dpt_codigo, SqlTransaction transacao)
        {
            string dptCod = string.Format("{0:00}", dpt_codigo);
            DataSet ds = this.ListaRegistros("DPT_SEQUENCIAL", this.Tabela, "DPT_CODIGO = '" + dptCod + "'", "DPT_CODIGO", transacao, false);
            int dptSeq = -1;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    try
                    {
                        dptSeq = Convert.ToInt32(ds.Tables[0].Rows[0]["DPT_SEQUENCIAL"].ToString());
                    }
                    catch
                    {
                    }
                }
            }
            return dptSeq;
        }

        /// <summary>
        /// Defaults to true when the department is not found, matching the ExibeEndereco default
        /// set by LimpaCampos.
        /// </summary>
        public Boolean SelecionaExibicaoEndereco(int codigoDepartamento)
        {
            DataSet ds = this.ListaRegistros("DPT_EXIBE_ENDERECO", this.Tabela, "DPT_SEQUENCIAL = " + codigoDepartamento.ToString(), false);
            Boolean endereco;
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                endereco = Convert.ToBoolean(ds.Tables[0].Rows[0]["DPT_EXIBE_ENDERECO"]);            
            else
                endereco = true;
            return endereco;
        }

        /// <summary>
        /// Pesquisa no banco e retorna o sequencial do arquivo de mídia(tbArquivos) que está vinculado a este departamento.
        /// Caso nenhuma mídia esteja vinculada retorna null.
        /// </summary>
        public int? SelecionaIdArquivoMidiaVinculada(int idDepartamento)
        {
            // Uses a bound parameter and a separate execution through StringConexao rather than
            // Conexao. The inner join returns no row for a department without linked media, so the
            // result is null both then and when ARQ_SEQUENCIAL is DBNull.
            var sqlParameter = new SqlParameter[] { new SqlParameter("DPT_SEQUENCIAL", idDepartamento) };

            DataRowCollection dadosMidia = FuncoesBanco.ExecutaComando("SELECT ARQ_SEQUENCIAL FROM tbDepartamento dep INNER JOIN tbMidia m ON m.MID_SEQUENCIAL = dep.DPT_MIDIA_VINCULADA WHERE dep.DPT_SEQUENCIAL = @DPT_SEQUENCIAL", sqlParameter, StringConexao);

            int? sequencialMidia = null;
            if (dadosMidia != null && dadosMidia.Count > 0)
                sequencialMidia = Alnolor.Componentes.Metodos.DBNullAsIntNullable(dadosMidia[0].Table.Rows[0]["ARQ_SEQUENCIAL"]);

            return sequencialMidia;
        }

        /// <summary>
        /// EnumTipoAtendimento.Preferencial reads the preferential counter; every other value falls
        /// to the normal counter. The chosen column name is used both in the select and to index
        /// the row.
        /// </summary>
        public string SelecionaUltimaSenha(int dep, EnumTipoAtendimento tipo)
        {
            String ultimaSenha = String.Empty;

            switch (tipo)
            {
                case EnumTipoAtendimento.Preferencial:
                    ultimaSenha = "DPT_ULTIMA_SENHA_PREFERENCIAL";
                    break;
                default:
                    ultimaSenha = "DPT_ULTIMA_SENHA_NORMAL";
                    break;
            }

            DataSet ds = this.ListaRegistros(ultimaSenha, this.Tabela, "DPT_SEQUENCIAL = " + dep.ToString(), false);
            string senha = string.Empty;
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    senha = Alnolor.Componentes.Metodos.DBNullAsString(ds.Tables[0].Rows[0][ultimaSenha]);
                }
            }
            return senha;
        }
        /// <summary>
        /// Same query and order as SelecionaListaDeptos, but each item's MidiaVinculada is cleared
        /// before it is returned.
        /// </summary>
        public List<d> SelecionaTodosDepartamentos()
        {
            List<d> listaDepartamentos = new List<d>();
            DataSet ds = this.ListaRegistros("*", this.Tabela, string.Empty, "DPT_SEQUENCIAL", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    var dpto = MontaVO(linha);
                    dpto.MidiaVinculada = null;
                    listaDepartamentos.Add(dpto);
                }
            }
            return listaDepartamentos;
        }
        /// <summary>
        /// Joins the integers into an IN list, so {1, 4} becomes "DPT_SEQUENCIAL in (1,4)".
        /// Repeated numbers do not repeat rows, and sequences that do not exist are simply absent
        /// from the result.
        /// </summary>
        public List<d> SelecionaDepartamentos(List<int> codigosDepartamentos)
        {
            List<d> listaDepartamentos = new List<d>();
            DataSet ds = this.ListaRegistros("*", this.Tabela, "DPT_SEQUENCIAL in (" + String.Join(",", codigosDepartamentos) + ")", false);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    listaDepartamentos.Add(MontaVO(linha));
                }
            }
            return listaDepartamentos;
        }

        /// <summary>
        /// Inserts each given department with its own DPT_SEQUENCIAL in mirroring mode. Each item
        /// becomes Entidade and runs in its own transaction, so the first failure stops the loop
        /// while earlier items stay committed. The exception is logged rather than rethrown, and
        /// afterwards Entidade refers to the last item processed and NovoRegistro stays true.
        /// </summary>
        public void SalvaDepartamentos(List<d> lista)
        {
            try
            {
                AbreConexao();

                NovoRegistro = true;
                foreach (var d in lista)
                {
                    Entidade = d;
                    if (!SalvaRegistro(true))
                    {
                        throw new Exception("Erro ao salvar registro.");
                    }
                }

                FechaConexao();
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(System.Reflection.MethodBase.GetCurrentMethod().Name, ex.ToString(), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Sistema);
            }
        }
    }
}
