/*
 * Reads and writes the rows that place content items into the zones of a totem grid. Rows are
 * keyed by CTT_SEQUENCIAL and tied to a grid by GRT_SEQUENCIAL, on top of the CadastroMIT base,
 * which supplies the connection, ListaRegistros and the shared state Codigo, IndiceAtual,
 * NovoRegistro and MensagemErroCadastro. Writes go from a GradeLight.Modelo through
 * SalvaDadosConteudoTotem, which fills Entidade one item at a time and passes each to Salva, then
 * SalvaRegistro and ObtemParametros. Reads go through ListaRegistros and one of two row mappers,
 * which differ in how a department entry's media id is resolved. Save failures are reported
 * through OnErroCadastro and MensagemErroCadastro instead of being thrown.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Data.SqlClient;
using System.Data;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.VO;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.Implementation;
using System.Transactions;

namespace Alnolor.MIT.Comuns
{
    public class ConteudoTotem : CadastroMIT
    {
        #region Construtores

        /// <summary>
        /// Entidade starts as an empty VO, so it is not null before the first load. GridTotem
        /// replaces Chave with GRT_SEQUENCIAL on the instances it creates.
        /// </summary>
        public ConteudoTotem()
        {
            Entidade = new ConteudoTotemVO();
            Tabela = new tbConteudoTotem().Nome;
            Chave = "CTT_SEQUENCIAL";
        }

        #endregion

        #region Propriedades

        /// <summary>
        /// Holds the single record being loaded or saved. SalvaDadosConteudoTotem replaces it for
        /// every item it writes, so after that call it holds the last item handled.
        /// </summary>
        public ConteudoTotemVO Entidade { get; set; }

        #endregion

        #region Eventos

        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Implementação Métodos Abstrata

        /// <summary>
        /// Fetches all columns for this key and maps the first row with GetConteudoTotemByDataRow,
        /// which also looks up the media file name. The key is formatted into the filter, e.g. 12
        /// gives CTT_SEQUENCIAL = 12. Returns null when no row matches.
        /// </summary>
        public ConteudoTotemVO GetConteudoTotem(int sequencial)
        {            
            DataSet dados = ListaRegistros("*", Tabela, $"CTT_SEQUENCIAL = {sequencial}", false);
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow linha = dados.Tables[0].Rows[0];
                ConteudoTotemVO conteudoTotem = GetConteudoTotemByDataRow(linha);
                return conteudoTotem;
            }
            return null;
        }

        /// <summary>
        /// Does not map the given row; it reloads the record from the database by its key. It then
        /// records that key as Codigo and IndiceAtual and marks the record as existing. A DBNull or
        /// non-integer key makes the cast throw, which is caught and turned into false.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                Entidade = GetConteudoTotem((Int32)linha["CTT_SEQUENCIAL"]);
                Codigo = linha["CTT_SEQUENCIAL"].ToString();
                IndiceAtual = Codigo;

                NovoRegistro = false;

                if (!string.IsNullOrEmpty(linha["CTT_SEQUENCIAL"].ToString()))
                    return true;
                else
                    return false;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// Only a result with exactly one row loads a record, raising OnDadoAtualizado, or
        /// OnErroCadastro when GetData fails. An empty result, or one with several rows, goes to
        /// LimpaCampos and raises OnCadastroVazio instead.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1)
            {
                DataRow linha = dados.Tables[0].Rows[0];

                if (GetData(linha))
                {
                    if (OnDadoAtualizado != null)
                        OnDadoAtualizado(this, new EventArgs());
                }
                else
                {
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                }

            }
            else
            {
                LimpaCampos();
            }
        }

        /// <summary>
        /// Clears the current key but leaves Entidade as it is, then signals the empty state.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// SalvaRegistro catches its own errors and returns false, so this catch handles failures
        /// raised outside it, such as from AbreConexao. NovoRegistro is cleared whatever
        /// SalvaRegistro returns.
        /// </summary>
        public override bool Salva()
        {
            bool salvouOk = false;

            try
            {
                AbreConexao();
                salvouOk = SalvaRegistro();
                NovoRegistro = false;
            }
            catch (Exception erro)
            {
                salvouOk = false;
                MensagemErroCadastro = erro.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }

            return salvouOk;
        }

        /// <summary>
        /// Inserts every custom content item of the model's regions as new rows of grid idGrid,
        /// each as a fresh Entidade with NovoRegistro set. Each item goes through its own Salva
        /// call, which opens and closes the connection, so a failed item is reported through
        /// OnErroCadastro without stopping the loop. An exception while walking the model ends the
        /// loop, and items saved before it are not undone here.
        /// </summary>
        public void SalvaDadosConteudoTotem(int idGrid, GradeLight.Modelo modelo)
        {
            try
            {
                AbreConexao();

                foreach(GradeLight.Regiao regiao in modelo.Regioes)
                {
                    // Regions whose first permitted content type is Cabecalho are not saved. A
                    // region with an empty ConteudosPermitidos list throws here and ends the whole
                    // loop.
                    if (regiao.ConteudosPermitidos[0] == TipoConteudoLight.Cabecalho)
                        continue;

                    foreach (ConteudoCustomizado cc in regiao.DadosConteudoAssociado.ConteudoCustomizado)
                    {
                        Entidade = new ConteudoTotemVO();

                        NovoRegistro = true;

                        Entidade.IdGrid = idGrid;
                        Entidade.TipoConteudo = (TipoConteudoLight)cc.TipoConteudo;
                        // The zone is the region's IdentificadorArea, the value GridTotem later
                        // matches when it rebuilds the model.
                        Entidade.IdZona = regiao.DadosConteudoAssociado.IdentificadorArea;                        
                        Entidade.ConteudoCustomizado = cc.DescricaoConteudo;
                        Entidade.Ordem = cc.Ordem;
                        Entidade.TempoApresentacao = cc.Tempo;

                        // The media reference depends on the type. Text and video items store the
                        // media file id resolved from the content's sequence, and department items
                        // store the department's own sequence unchanged. Other types keep the
                        // IdMidia the new VO starts with, sent as DBNull when null.
                        if (Entidade.TipoConteudo == TipoConteudoLight.TextoDescritivo || Entidade.TipoConteudo == TipoConteudoLight.Video)
                            Entidade.IdMidia = FuncoesGerais.ObtemIdArquivoMidia(cc.SequencialConteudo, StringConexao);
                        else if (Entidade.TipoConteudo == TipoConteudoLight.DepartamentosTotem)
                            Entidade.IdMidia = cc.SequencialConteudo;

                        // The boolean result is not checked; a failed item shows only through
                        // OnErroCadastro and MensagemErroCadastro.
                        Salva();
                    }
                }
            }
            catch (Exception erro)
            {
                MensagemErroCadastro = erro.Message;
                if (OnErroCadastro != null)
                    OnErroCadastro(this, new EventArgs());
            }
            finally
            {
                FechaConexao();
            }
        }

        /// <summary>
        /// Returns every content row of one grid, e.g. idGrid 7 filters on GRT_SEQUENCIAL = 7.
        /// Returns null, not an empty list, when the grid has none.
        /// </summary>
        public List<ConteudoTotemVO> SelecionaConteudosPorIdGrid(int idGrid)
        {
            string filtro = $@"GRT_SEQUENCIAL = {idGrid}";
            return SelecionaConteudosTotem(filtro);
        }

        /// <summary>
        /// Same filter as SelecionaConteudosPorIdGrid, but department entries come back with the id
        /// of the department's linked media file instead of the department sequence.
        /// </summary>
        public List<ConteudoTotemVO> SelecionaConteudosPorIdGridParaTotemRequest(int idGrid)
        {
            string filtro = $@"GRT_SEQUENCIAL = {idGrid}";
            return SelecionaConteudosTotemParaTotemRequest(filtro);
        }

        /// <summary>
        /// Uses SelecionaConteudosTotem with no filter text and returns null when nothing is
        /// listed.
        /// </summary>
        public List<ConteudoTotemVO> SelecionaTodosConteudos()
        {
            return SelecionaConteudosTotem(string.Empty);
        }

        /// <summary>
        /// Deletes every content row of the grid. The connection is opened first because
        /// ApagaConteudos runs its command on Conexao.
        /// </summary>
        public void ApagaConteudosFromGrid(int idGrid)
        {
            AbreConexao();
            ApagaConteudos(idGrid);
        }

        #endregion

        #region Métodos locais

        /// <summary>
        /// Runs the insert or update inside a TransactionScope, choosing the query by NovoRegistro.
        /// For an insert it reads the new key back so that Entidade.Sequencial holds it afterwards.
        /// Errors are caught here, reported through MensagemErroCadastro and OnErroCadastro, and
        /// returned as false without completing the scope.
        /// </summary>
        private bool SalvaRegistro()
        {
            using (TransactionScope transacao = new TransactionScope())
            {
                // diretiva utilizada para apenas para executar o metodo ExecuteScalar do objeto SQLCommand para poder 
                //recuperar o sequencial recem criado
                TrabalharDesconectado = false;

                tbConteudoTotem tb = new tbConteudoTotem();
                try
                {
                    string comando = string.Empty;

                    if (NovoRegistro)
                        comando = tb.QueryInsere;
                    else
                        comando = tb.QueryAtualiza;

                    // The timestamp is set on the entity on every attempt, whether inserting or
                    // updating.
                    Entidade.Data = DateTime.Now;

                    SqlCommand cmd = new SqlCommand(comando, Conexao)
                    { CommandType = CommandType.Text };

                    cmd.Parameters.AddRange(ObtemParametros());

                    cmd.ExecuteNonQuery();

                    if (NovoRegistro)
                    {
                        // The identity query takes no parameters, so they are cleared. It runs on
                        // the same command and connection that just ran the insert, so the
                        // identity comes from that insert's session.
                        cmd.CommandText = "SELECT @@IDENTITY";
                        cmd.Parameters.Clear();
                        Entidade.Sequencial = Convert.ToInt32(cmd.ExecuteScalar());
                    }

                    transacao.Complete();

                    return true;
                }
                catch (Exception erro)
                {
                    MensagemErroCadastro = erro.Message;
                    if (OnErroCadastro != null)
                        OnErroCadastro(this, new EventArgs());
                    return false;
                }
                finally
                {
                    // Restores disconnected mode on every path and closes the connection, so each
                    // Salva call leaves it closed.
                    TrabalharDesconectado = true;
                    if (Conexao != null)
                        FechaConexao();
                }
            }             
        }

        /// <summary>
        /// Builds the eight parameters in a fixed order; any new entry needs a larger array or the
        /// i++ index overruns it. Names come from TabelaBase.GetParametro, and a null IdMidia is
        /// sent as DBNull through Metodos.NullIntAsDBNull. The key is sent for inserts too.
        /// </summary>
        private SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[8];

            int i = 0;

            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_SEQUENCIAL"), Entidade.Sequencial);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("GRT_SEQUENCIAL"), Entidade.IdGrid);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_ZONA_SEQUENCIAL"), Entidade.IdZona);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_TIPO_CONTEUDO"), (int)Entidade.TipoConteudo);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_CONTEUDO_CUSTOMIZADO"), Entidade.ConteudoCustomizado);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_ORDEM"), Entidade.Ordem);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("CTT_TEMPO_APRESENTACAO"), Entidade.TempoApresentacao);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("ARQ_SEQUENCIAL"), Metodos.NullIntAsDBNull(Entidade.IdMidia));

            return parametros;
        }

        /// <summary>
        /// Maps every listed row with the full mapper, which adds one name lookup per row that has
        /// a media id. Returns null rather than an empty list when no rows come back.
        /// </summary>
        private List<ConteudoTotemVO> SelecionaConteudosTotem(string filtro)
        {
            DataSet conteudosTotem = ListaRegistros(Tabela, filtro, false);

            if (conteudosTotem.Tables.Count > 0 && conteudosTotem.Tables[0].Rows.Count > 0)
            {
                List<ConteudoTotemVO> conteudos = new List<ConteudoTotemVO>();

                foreach (DataRow linha in conteudosTotem.Tables[0].Rows)
                {                    
                    conteudos.Add(GetConteudoTotemByDataRow(linha));
                }

                return conteudos;
            }

            return null;
        }

        /// <summary>
        /// Same listing as SelecionaConteudosTotem, differing only in the mapper used for each row.
        /// </summary>
        private List<ConteudoTotemVO> SelecionaConteudosTotemParaTotemRequest(string filtro)
        {
            DataSet conteudosTotem = ListaRegistros(Tabela, filtro, false);

            if (conteudosTotem.Tables.Count > 0 && conteudosTotem.Tables[0].Rows.Count > 0)
            {
                List<ConteudoTotemVO> conteudos = new List<ConteudoTotemVO>();

                foreach (DataRow linha in conteudosTotem.Tables[0].Rows)
                {                    
                    conteudos.Add(GetConteudoTotemByDataRowParaTotemRequest(linha));
                }

                return conteudos;
            }

            return null;
        }

        /// <summary>
        /// Deletes all rows of the grid with the table's static delete query; the caller must have
        /// opened Conexao.
        /// </summary>
        private void ApagaConteudos(int idGrid)
        {
            SqlCommand cmd = new SqlCommand(tbConteudoTotem.QueryApagaConteudoFromGrid, Conexao)
            {
                CommandType = CommandType.Text
            };

            cmd.Parameters.AddWithValue("GRT_SEQUENCIAL", idGrid);

            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Copies one row into a new VO. The key, grid, zone, order and time columns are cast
        /// directly, so a DBNull in any of them throws InvalidCastException. A null content type
        /// becomes 0, and a null ARQ_SEQUENCIAL becomes a null IdMidia.
        /// </summary>
        private ConteudoTotemVO GetConteudoTotemByDataRow(DataRow linha)
        {
            ConteudoTotemVO conteudoTotem = new ConteudoTotemVO();

            conteudoTotem.Sequencial = (Int32)linha["CTT_SEQUENCIAL"];
            conteudoTotem.IdGrid = (Int32)linha["GRT_SEQUENCIAL"];
            conteudoTotem.IdZona = (Int32)linha["CTT_ZONA_SEQUENCIAL"];
            conteudoTotem.TipoConteudo = (TipoConteudoLight)Metodos.DBNullAsInt(linha["CTT_TIPO_CONTEUDO"],0);
            conteudoTotem.ConteudoCustomizado = linha["CTT_CONTEUDO_CUSTOMIZADO"].ToString();           
            conteudoTotem.Ordem = (Int32)linha["CTT_ORDEM"];
            conteudoTotem.TempoApresentacao = (Int32)linha["CTT_TEMPO_APRESENTACAO"];            
            conteudoTotem.IdMidia = linha["ARQ_SEQUENCIAL"] == DBNull.Value ? default(int?) : (int?)linha["ARQ_SEQUENCIAL"];

            // NomeMidia is filled only when a media id exists, with one query per row through the
            // shared helper.
            if (conteudoTotem.IdMidia != null)
                conteudoTotem.NomeMidia = Helper.MetodosShared.ObtemNomeArquivoMidia(conteudoTotem.IdMidia.Value, StringConexao);

            return conteudoTotem;
        }

        /// <summary>
        /// Maps a row like GetConteudoTotemByDataRow, differing only for department entries.
        /// </summary>
        private ConteudoTotemVO GetConteudoTotemByDataRowParaTotemRequest(DataRow linha)
        {
            ConteudoTotemVO conteudoTotem = new ConteudoTotemVO();

            conteudoTotem.Sequencial = (Int32)linha["CTT_SEQUENCIAL"];
            conteudoTotem.IdGrid = (Int32)linha["GRT_SEQUENCIAL"];
            conteudoTotem.IdZona = (Int32)linha["CTT_ZONA_SEQUENCIAL"];
            conteudoTotem.TipoConteudo = (TipoConteudoLight)Metodos.DBNullAsInt(linha["CTT_TIPO_CONTEUDO"],0);
            conteudoTotem.ConteudoCustomizado = linha["CTT_CONTEUDO_CUSTOMIZADO"].ToString();
            conteudoTotem.Ordem = (Int32)linha["CTT_ORDEM"];
            conteudoTotem.TempoApresentacao = (Int32)linha["CTT_TEMPO_APRESENTACAO"];

            // Non-department rows keep ARQ_SEQUENCIAL as the media id. Department rows hold the
            // department sequence there, as written by SalvaDadosConteudoTotem, so it is cast
            // directly, and DBNull would throw. It is then exchanged for the id of the media file
            // linked to that department, queried with this instance's connection string.
            if (conteudoTotem.TipoConteudo != TipoConteudoLight.DepartamentosTotem)            
                conteudoTotem.IdMidia = linha["ARQ_SEQUENCIAL"] == DBNull.Value ? default(int?) : (int?)linha["ARQ_SEQUENCIAL"];
            else
            {
                int sequencial = (int)linha["ARQ_SEQUENCIAL"];

                using (Departamento depto = new Departamento() { StringConexao = StringConexao })
                    conteudoTotem.IdMidia = depto.SelecionaIdArquivoMidiaVinculada(sequencial);
            }
           
            if (conteudoTotem.IdMidia != null)
                conteudoTotem.NomeMidia = Helper.MetodosShared.ObtemNomeArquivoMidia(conteudoTotem.IdMidia.Value, StringConexao);

            return conteudoTotem;
        }

        #endregion
    }
}
