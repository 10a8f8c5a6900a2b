/*
 * Loads, saves and deletes the rows of tbGridTotem, which hold a totem grid's key and layout
 * model. It also rebuilds a GradeLight.Modelo from the grid's content rows, read through
 * ConteudoTotem. ObtemModeloTotem locates the grid on a separate instance, fetches its contents
 * and passes both to MontaModeloFromConteudos. That method clears the model's regions, assigns
 * each distinct zone to a free region and adds the content items to it.
 * ObtemGridComConteudoParaTotemRequest returns the grid VO with its contents attached, and saving
 * goes through Salva and SalvaRegistro in an explicit SqlTransaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using Alnolor.Componentes;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.GradeLight;
using Alnolor.MIT.Comuns.Implementation;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class GridTotem : CadastroMIT
    {
        #region Construtores

        /// <summary>
        /// Unlike ConteudoTotem, the table name is a literal here and the entity lives in the
        /// _Entidade field.
        /// </summary>
        public GridTotem()
        {
            _Entidade = new GridTotemVO();
            this.Tabela = "tbGridTotem";
            Chave = "GRT_SEQUENCIAL";
        }

        #endregion

        #region Variaveis Locais

        private GridTotemVO _Entidade;

        #endregion

        #region Propriedades

        public GridTotemVO Entidade
        {
            get { return this._Entidade; }
            set { this._Entidade = value; }
        }

        #endregion

        #region Eventos

        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        #endregion

        #region Implementação Métodos Abstrata

        /// <summary>
        /// Fills the caller's model in place and returns that same instance. A null idGrid, a grid
        /// that cannot be located or has key 0, or a grid with no content rows all end the same
        /// way. Every region's associated data is set to null, and the model comes back with no
        /// content.
        /// </summary>
        public GradeLight.Modelo ObtemModeloTotem(int? idGrid, GradeLight.Modelo modeloCarregado)
        {
            GridTotemVO grid = null;
            
            if (!idGrid.HasValue)
            {
                ResetaDadosAssociadosAoModelo(modeloCarregado);
                return modeloCarregado;
            }

            // A separate GridTotem does the lookup, so this instance's Entidade and Chave are not
            // changed.
            using (GridTotem grdTotem = new GridTotem())
            {
                grdTotem.Chave = "GRT_SEQUENCIAL";

                if (grdTotem.Localiza(idGrid.Value))
                    grid = grdTotem.Entidade;
            }

            if (grid == null || grid.Sequencial == 0)
            {
                ResetaDadosAssociadosAoModelo(modeloCarregado);
                return modeloCarregado;
            }

            List<ConteudoTotemVO> conteudos;

            using (ConteudoTotem conteudoTotem = new ConteudoTotem())
            {
                conteudoTotem.Chave = "GRT_SEQUENCIAL";
                conteudos = conteudoTotem.SelecionaConteudosPorIdGrid(idGrid.Value);
            }

            if (conteudos == null || conteudos.Count == 0)
            {
                ResetaDadosAssociadosAoModelo(modeloCarregado);
                return modeloCarregado;
            }

            return MontaModeloFromConteudos(grid, conteudos, modeloCarregado);
        }

        /// <summary>
        /// Obtém GridTotemVO completo com conteúdos mapeados para envio ao TotemRequest
        /// </summary>
        public GridTotemVO ObtemGridComConteudoParaTotemRequest(int idGrid)
        {
            // Unlike ObtemModeloTotem, this locates on the current instance, so the returned grid
            // is this instance's Entidade and Chave stays GRT_SEQUENCIAL. A missing grid throws
            // instead of giving an empty result.
            GridTotemVO grid = null;

            Chave = "GRT_SEQUENCIAL";
            
            if (Localiza(idGrid))
                grid = Entidade;

            if (grid == null || grid.Sequencial == 0)
                throw new Exception("Grade não encontrada.");

            List<ConteudoTotemVO> conteudos;

            using (ConteudoTotem conteudoTotem = new ConteudoTotem())
            {
                // The connection string is copied so the content queries, including the department
                // lookups, use the same database.
                conteudoTotem.StringConexao = StringConexao;
                conteudoTotem.Chave = "GRT_SEQUENCIAL";
                conteudos = conteudoTotem.SelecionaConteudosPorIdGridParaTotemRequest(idGrid);
            }

            // Conteudos is null when the grid has no content rows, since the selection returns
            // null rather than an empty list.
            grid.Conteudos = conteudos;

            return grid;
        }

        /// <summary>
        /// Checks whether any grid row points to the totem, listing only the key column for rows
        /// with that TTS_SEQUENCIAL.
        /// </summary>
        public bool VerificaSeHaGrid(int totemSequencial)
        {
            DataSet gridsAssociadasTotem = ListaRegistros(Chave, Tabela,
                $"TTS_SEQUENCIAL = {totemSequencial}", false);
            if (gridsAssociadasTotem.Tables.Count > 0 && gridsAssociadasTotem.Tables[0].Rows.Count > 0)
                return true;
            return false;
        }

        /// <summary>
        /// Updates the existing Entidade in place with the key and model. A null GRT_MODELO becomes
        /// model 0, and a DBNull key throws, is caught and returns false.
        /// </summary>
        public bool GetData(DataRow linha)
        {
            try
            {
                Entidade.Sequencial = (Int32)linha["GRT_SEQUENCIAL"];
                Entidade.Modelo = (ModeloGrade)Metodos.DBNullAsInt(linha["GRT_MODELO"], 0);

                Codigo = Entidade.Sequencial.ToString();
                IndiceAtual = Codigo;

                NovoRegistro = false;

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes only the grid row. Content rows for the grid are not touched here;
        /// ConteudoTotem.ApagaConteudosFromGrid deletes those.
        /// </summary>
        public void ApagaGrid(int idGrid)
        {
            AbreConexao();

            SqlCommand cmd = new SqlCommand("DELETE tbGridTotem WHERE GRT_SEQUENCIAL = @GRT_SEQUENCIAL", Conexao)
            { CommandType = CommandType.Text };

            cmd.Parameters.AddWithValue("GRT_SEQUENCIAL", idGrid);

            cmd.ExecuteNonQuery();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // SÓ tem 1 registro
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
        /// Resets the entity to the ModeloT1 layout and stamps the current time, while its
        /// Sequencial keeps the previous value.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            IndiceAtual = string.Empty;

            Entidade.Modelo = ModeloGrade.ModeloT1;
            Entidade.Data = DateTime.Now;

            if (OnCadastroVazio != null)
                OnCadastroVazio(this, new EventArgs());
        }

        /// <summary>
        /// SalvaRegistro rethrows after rolling back, so this catch turns a failed save into false,
        /// MensagemErroCadastro and OnErroCadastro.
        /// </summary>
        public override bool Salva()
        {
            bool salvouOk = false;

            try
            {
                // The connection is closed in finally, and NovoRegistro is reset only when
                // SalvaRegistro returned true.
                AbreConexao();
                salvouOk = SalvaRegistro();
                if (salvouOk)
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

        #endregion

        #region Métodos locais

        /// <summary>
        /// Sets the model's layout from the grid, clears all regions, then places each content
        /// item. ChecaExistenciaZonaNaRegiao gives a zone the first free region unless an earlier
        /// region already has it, so filled regions form a prefix of the list. The lookup below
        /// therefore meets a match before any null region. Example with three regions and zones 5,
        /// 5, 9: item one claims region 0 for zone 5, item two finds it, item three claims region 1
        /// for zone 9, and region 2 stays null.
        /// </summary>
        private GradeLight.Modelo MontaModeloFromConteudos(GridTotemVO grid, List<ConteudoTotemVO> conteudos, GradeLight.Modelo modeloCarregado)
        {
            modeloCarregado.EnumModelo = grid.Modelo;
            ResetaDadosAssociadosAoModelo(modeloCarregado);

            foreach (var conteudo in conteudos)
            {
                ChecaExistenciaZonaNaRegiao(modeloCarregado.Regioes, conteudo.IdZona);

                var cc = new ConteudoCustomizado();

                // Department items carry the department sequence straight through. Other items
                // translate the stored media id with FuncoesGerais.ObtemIdMidia against the
                // logged-in store's connection string. A null result becomes 0 in both branches.
                if (conteudo.TipoConteudo == TipoConteudoLight.DepartamentosTotem)
                    cc.SequencialConteudo = conteudo.IdMidia.GetValueOrDefault();
                else
                    cc.SequencialConteudo = FuncoesGerais.ObtemIdMidia(conteudo.IdMidia, InformacoesMIT.LojaLogadaConnectionString).GetValueOrDefault();

                cc.TipoConteudo = (int)conteudo.TipoConteudo;
                cc.DescricaoConteudo = conteudo.ConteudoCustomizado;
                cc.Ordem = conteudo.Ordem;
                cc.Tempo = conteudo.TempoApresentacao;

                // When there are more distinct zones than regions, no region matches an extra zone
                // and its items are dropped.
                var regiao = modeloCarregado.Regioes.Where(c => c.DadosConteudoAssociado.IdentificadorArea == conteudo.IdZona).FirstOrDefault();
                if (regiao != null)
                    regiao.DadosConteudoAssociado.ConteudoCustomizado.Add(cc);
            }

            return modeloCarregado;
        }

        /// <summary>
        /// Setting DadosConteudoAssociado to null marks every region as free for
        /// ChecaExistenciaZonaNaRegiao.
        /// </summary>
        private void ResetaDadosAssociadosAoModelo(GradeLight.Modelo modelo)
        {
            foreach (GradeLight.Regiao regiao in modelo.Regioes)
            {
                regiao.DadosConteudoAssociado = null;
            }

        }

        /// <summary>
        /// Only the key and the layout model are sent; the model passes through Metodos.DBNullAsInt
        /// with default 0 before being cast back.
        /// </summary>
        private SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[2];

            int i = 0;

            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("GRT_SEQUENCIAL"), Entidade.Sequencial);
            parametros[i++] = new SqlParameter(TabelaBase.GetParametro("GRT_MODELO"), (ModeloGrade)Metodos.DBNullAsInt(Entidade.Modelo, 0));

            return parametros;
        }

        /// <summary>
        /// The insert or update and the identity read run in one SqlTransaction. Any exception
        /// rolls it back and is passed on to Salva, which records the error message.
        /// </summary>
        private bool SalvaRegistro()
        {
            SqlTransaction trans = Conexao.BeginTransaction();

            tbGridTotem tb = new tbGridTotem();

            try
            {
                if (trans == null)
                    return false;

                string comando;

                if (NovoRegistro)
                    comando = tb.QueryInsere;
                else
                    comando = tb.QueryAtualiza;

                // The command is bound to trans explicitly because SqlClient refuses to run a
                // command without it on a connection with an open local transaction.
                SqlCommand cmd = new SqlCommand(comando, Conexao)
                { CommandType = CommandType.Text, Transaction = trans };

                cmd.Parameters.AddRange(ObtemParametros());

                cmd.ExecuteNonQuery();

                // For an insert the identity is read on the same command inside the transaction,
                // so Entidade.Sequencial holds the new key once the commit succeeds.
                if (NovoRegistro)
                {
                    cmd.CommandText = "SELECT @@IDENTITY";
                    cmd.Parameters.Clear();
                    Entidade.Sequencial = Convert.ToInt32(cmd.ExecuteScalar());
                }

                trans.Commit();

                return true;

            }
            catch (Exception)
            {
                if (trans != null) trans.Rollback();

                throw;
            }
        }

        /// <summary>
        /// Scans regions in order and returns true as soon as one already holds idZona. Otherwise
        /// it claims the first free region for the zone with an empty content list and returns
        /// false. It also returns false, changing nothing, when every region belongs to another
        /// zone.
        /// </summary>
        private bool ChecaExistenciaZonaNaRegiao(List<GradeLight.Regiao> regioes, int idZona)
        {
            foreach (GradeLight.Regiao regiao in regioes)
            {
                if (regiao.DadosConteudoAssociado == null)
                {
                    regiao.DadosConteudoAssociado = new DadosAssociadosRegiao();
                    regiao.DadosConteudoAssociado.IdentificadorArea = idZona;
                    regiao.DadosConteudoAssociado.ConteudoCustomizado = new List<ConteudoCustomizado>();
                    return false;
                }

                if (regiao.DadosConteudoAssociado.IdentificadorArea == idZona)
                    return true;
            }

            return false;
        }

        #endregion
    }
}
