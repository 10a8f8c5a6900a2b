/*
 * Manages department records in table tbDepartamento for one business unit. It loads a data row or
 * transfer object into its own properties, builds the four SQL parameters that every stored
 * command reuses, and validates before saving. It deletes a department together with its scale,
 * item and state inspection associations inside one transaction. Query methods turn result rows
 * into DepartamentoTO objects through MontaTO, and Exibe caches a formatted description per code.
 * ObtemParametros reads the current property values, so the delete helpers act on whatever Codigo
 * is loaded when they run.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DepartamentoNegocio : AbstractNegocio, IInformacoesEntidade
    {
        private string FDescricao = string.Empty;
        private DateTime FData = DateTime.Now;
        /// <summary>
        /// Cache for Exibe, keyed by the code string exactly as passed in. Nothing in this class
        /// removes or refreshes an entry, so a department edited later still shows its first cached
        /// text on this instance.
        /// </summary>
        private Dictionary<string, string> FDepartamentoInfDetalhada = new Dictionary<string, string>();

        public DepartamentoNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DepartamentoNegocio()
        {
            ConstroiClasse();
        }

        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Returns the cached text when present. Otherwise it converts the code to int, queries it
        /// and stores the formatted result. Keys are the raw strings, so "5" and "05" get separate
        /// entries even though both load department 5.
        /// </summary>
        public String Exibe(string codigo)
        {
            if (FDepartamentoInfDetalhada.ContainsKey(codigo))
            {
                return FDepartamentoInfDetalhada[codigo];
            }
            else
            {
                DepartamentoTO departamentoTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string informacaoDetalhada = String.Format(TraducaoAlnolor.TraduzTagCache(86501, "Código: {0}{1}Descrição: {2}"), departamentoTO.Codigo, Environment.NewLine, departamentoTO.Descricao);
                FDepartamentoInfDetalhada.Add(codigo, informacaoDetalhada);
                return informacaoDetalhada;
            }
        }

        /// <summary>
        /// Sets the table and key column that the base class uses for its generic queries and
        /// deletes. Both constructors call it.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbDepartamento";
            Chave = "DPT_CODIGO";
        }

        /// <summary>
        /// Only the first row of the first table is read. An empty table clears the fields instead,
        /// and LimpaCampos raises the empty-record event before the updated event fires below.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var linha = dados.Tables[0].Rows[0];
                Codigo = linha["DPT_CODIGO"].ToString();
                Descricao = linha["DPT_NOME"].ToString();
                // The date goes through its string form and is parsed back, so the result depends
                // on the current culture reading what ToString wrote.
                Data = DateTime.Parse(linha["DPT_DATA"].ToString());
                AtivaModoAuditoria = Metodos.DBNullAsBoolean(linha["DPT_ATIVA_MODO_AUDITORIA"].ToString());
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null object changes nothing and raises no event, unlike the DataSet overload, which
        /// clears the fields.
        /// </summary>
        public void AtualizaDados(DepartamentoTO departamentoTO)
        {
            if (departamentoTO != null)
            {
                Codigo = departamentoTO.Codigo;
                Descricao = departamentoTO.Descricao;
                Data = departamentoTO.Data;
                AtivaModoAuditoria = departamentoTO.AtivaModoAuditoria;

                ChamaEventoDadoAtualizado();
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Descricao = string.Empty;
            Data = DateTime.Now;
            AtivaModoAuditoria = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// A new array is built on each call from the current property values. SelecionaPorCodigo
        /// relies on the code being at index 0 when it replaces that entry.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@" + "DPT_CODIGO", Codigo);
            parametros[1] = new SqlParameter("@" + "DPT_NOME", Descricao);
            parametros[2] = new SqlParameter("@" + "DPT_DATA", Data);
            parametros[3] = new SqlParameter("@DPT_ATIVA_MODO_AUDITORIA", AtivaModoAuditoria);

            return parametros;
        }

        /// <summary>
        /// Code must pass ValidaCodigo(1, 99). On a remote load with an empty description, the
        /// error is 59508 and carries the code; in every other case it is 2500.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!ValidaCodigo(1, 99))
            {
                if (Funcoes.VerificaSeCargaRemota() && Descricao.Length < 1)
                    throw new DadosInvalidosException("59508", Codigo);
                else throw new DadosInvalidosException("2500");
            }

            // A whitespace-only description is rejected as missing. Anything outside 1 to 50
            // characters fails with 2501.
            if (Descricao.Trim() == string.Empty)
                throw new CampoObrigatorioException("998");
            if (!Validador.TamanhoMaximoPermitido(Descricao, 1, 50))
                throw new DadosInvalidosException("2501");

            // The date is stamped at validation time, so the saved date is when ValidaSalvar ran,
            // not any value set earlier.
            Data = DateTime.Now;
            base.ValidaSalvar();
        }

        public override bool Exclui()
        {
            bool loRetorno;

            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = transacao.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            // Copied before deletion so that the log written after the commit names the removed
            // department, whatever base.Exclui does to Codigo.
            string codigoDepartamentoTemp = Codigo;

            try
            {
                AbreConexao();
                transacao.BeginTransaction();

                // The dependent associations are removed before the department row and share the
                // transaction. A failure in any step rolls all of them back.
                ExcluiBalanca();
                ExcluiItem();
                ExcluirAssociacaoOrgaoInspecaoEstadual();

                loRetorno = base.Exclui();

                // A false result from the base delete rolls back the association deletes as well.
                if (!loRetorno)
                {
                    transacao.RollBackTransaction();
                    return false;
                }
                else
                {
                    transacao.CommitTransaction();

                    LoggerApp.GeraLog($"Departamento: {codigoDepartamentoTemp} apagado - Loja: {NumeroUnidadeNegocio}"
                    , CategoriaLogAplicacao.RegistroEliminado
                    , usuario: InformacoesMGV.CodigoUsuarioCorrente
                    , referencia: codigoDepartamentoTemp, periferico: null);
                }
            }
            catch (SqlException ex)
            {
                transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Each of these helpers sends all four current parameters to its named command. Called on
        /// their own, outside Exclui, they run without the transaction opened there.
        /// </summary>
        private void ExcluirAssociacaoOrgaoInspecaoEstadual()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirAssociacaoDeptOrgaoInspecaoEstadual", parametros, false);
        }

        public void ExcluiBalanca()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirBalancaPorDepartamento", parametros, false);
        }

        public void ExcluiItem()
        {
            SqlParameter[] parametros = ObtemParametros();
            Executa("excluirItemPorDepartamento", parametros, false);
        }

        /// <summary>
        /// The audit column is optional in the source table. When it is missing, the flag is false
        /// rather than an error.
        /// </summary>
        public DepartamentoTO MontaTO(DataRow drDados)
        {
            DepartamentoTO departamentoTO = new DepartamentoTO();
            departamentoTO.Codigo = drDados["DPT_CODIGO"].ToString();
            departamentoTO.Descricao = Convert.ToString(drDados["DPT_NOME"]);
            departamentoTO.Data = Convert.ToDateTime(drDados["DPT_DATA"]);
            if (drDados.Table.Columns.Contains("DPT_ATIVA_MODO_AUDITORIA"))
                departamentoTO.AtivaModoAuditoria = Metodos.DBNullAsBoolean(drDados["DPT_ATIVA_MODO_AUDITORIA"]);
            else
                departamentoTO.AtivaModoAuditoria = false;

            return departamentoTO;
        }

        /// <summary>
        /// Non-numeric codes leave codigoNumerico at 0, so "12" filters on "DPT_CODIGO = 12" but
        /// "AB" filters on "DPT_CODIGO = 0". Codigo itself keeps the original string.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            this.Codigo = dados["DPT_CODIGO"].ToString();
            int codigoNumerico;
            int.TryParse(this.Codigo, out codigoNumerico);
            DataSet ds = this.ListaRegistros(this.Chave, this.Tabela, "DPT_CODIGO = " + codigoNumerico, this.Chave, this.Transaction, false);

            // NovoRegistro tells Salva whether to insert or update, based on whether the code
            // already exists.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                this.NovoRegistro = false;
            }
            else
            {
                this.NovoRegistro = true;
            }

            this.Descricao = dados["DPT_NOME"].ToString();
            this.Data = DateTime.Now;
            this.Salva();
        }

        /// <summary>
        /// Returns an empty list when the command yields no tables.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet consulta = this.Seleciona("selecionarTodos");

            if (consulta.Tables.Count > 0)
            {
                foreach (DataRow linha in consulta.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(linha));
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Same row-to-TO conversion as SelecionaTOs, limited to departments linked to a scale.
        /// </summary>
        public List<AbstractTO> SelecionaDepartamentosAssociadosABalanca()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet consulta = this.Seleciona("selecionarAssociadosBalanca");

            if (consulta.Tables.Count > 0)
            {
                foreach (DataRow linha in consulta.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(linha));
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Same conversion, limited to departments linked to an item.
        /// </summary>
        public List<AbstractTO> SelecionaDepartamentosAssociadosAItem()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet consulta = this.Seleciona("selecionarAssociadosItem");

            if (consulta.Tables.Count > 0)
            {
                foreach (DataRow linha in consulta.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(linha));
                }
            }

            return listaRetorno;
        }

        public DepartamentoTO SelecionaPorCodigo(int codigo)
        {
            DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
            DepartamentoTO departamentoTO = new DepartamentoTO();

            // Reuses the full parameter set so the command receives the same four parameters, with
            // only the code replaced by the argument. The other three still come from this
            // instance.
            SqlParameter[] parametros = ObtemParametros();
            parametros[0] = new SqlParameter("@" + "DPT_CODIGO", codigo);
            DataSet resultado = Seleciona("selecionarPorCodigo", parametros);
            // An empty first table returns null. A result with no tables at all returns a blank
            // DepartamentoTO instead.
            if (resultado.Tables.Count > 0)
            {
                if (resultado.Tables[0].Rows.Count > 0)
                {
                    DataRow linha = resultado.Tables[0].Rows[0];
                    departamentoTO = MontaTO(linha);
                }
                else
                    return null;
            }

            return departamentoTO;
        }

        /// <summary>
        /// método criado para retornar o código de TODOS os departamentos associados as balanças da familia 2090 ou PRIX
        /// </summary>
        public List<int> ConsultaCodigosDepartamentosDasBalancasMGVIII(int tipoBalanca)
        {
            // -1 selects the 2090 family and -2 selects the Prix family. Any other value leaves
            // the DataSet without tables, so the list comes back empty.
            List<int> listaRetorno = new List<int>();
            DataSet dadosConsulta = new DataSet();
            if (tipoBalanca == -1)
            {
                dadosConsulta = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamilia2090");
            }
            else if (tipoBalanca == -2)
            {
                dadosConsulta = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamiliaPrix");
            }

            if (dadosConsulta.Tables.Count > 0)
            {
                foreach (DataRow linha in dadosConsulta.Tables[0].Rows)
                {
                    listaRetorno.Add(Convert.ToInt32(linha["DPT_CODIGO"]));
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Keys are the code strings. Dictionary.Add throws ArgumentException if two rows share a
        /// code.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            DepartamentoTO departamentoTO;
            IDictionary<string, AbstractTO> listaRetorno = new Dictionary<string, AbstractTO>();
            DataSet consulta = this.Seleciona("selecionarTodos");

            if (consulta.Tables.Count > 0)
            {
                foreach (DataRow linha in consulta.Tables[0].Rows)
                {
                    departamentoTO = MontaTO(linha);
                    listaRetorno.Add(departamentoTO.Codigo, departamentoTO);
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Exports every department returned by selecionarTodos, using the department layout for
        /// this unit.
        /// </summary>
        public void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO)
        {
            LayoutArquivoDepartamento layoutArquivoDepartamento = new LayoutArquivoDepartamento();
            ExportacaoDepartamento exportacaoDepartamento = new ExportacaoDepartamento(exportaArquivoTO, layoutArquivoDepartamento, NumeroUnidadeNegocio);
            List<AbstractTO> dadosExportar = SelecionaTOs();
            exportacaoDepartamento.Exporta(dadosExportar);
        }

        /// <summary>
        /// Mapped to column DPT_ATIVA_MODO_AUDITORIA. It is false after LimpaCampos and when a row
        /// lacks that column.
        /// </summary>
        public bool AtivaModoAuditoria { get; set; }
    }
}
