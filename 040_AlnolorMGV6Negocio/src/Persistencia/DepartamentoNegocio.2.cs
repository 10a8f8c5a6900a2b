using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class DepartamentoNegocio : AbstractNegocio, IInformacoesEntidade
    {
        public DepartamentoNegocio(int numeroUnidade)
            : base(numeroUnidade) { ConstroiClasse(); }

        public DepartamentoNegocio() { ConstroiClasse(); }

        private void ConstroiClasse()
        {
            Tabela = "tbDepartamento";
            Chave = "DPT_CODIGO";
        }

        private string FDescricao = string.Empty;
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        private System.DateTime FData = System.DateTime.Now;
        public System.DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        private Dictionary<string, string> FDepartamentoInfDetalhada = new Dictionary<string, string>();
        /// <summary>
        /// Descriptions are cached per code string for the life of this instance. Later changes to
        /// a department are not reflected, and "5" and "05" are cached as separate entries.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (!FDepartamentoInfDetalhada.ContainsKey(codigo))
            {
                // This throws if the code is not numeric. SelecionaPorCodigo returns null when no
                // row exists, so reading the null result's fields also throws.
                DepartamentoTO departamentoTO = SelecionaPorCodigo(Convert.ToInt32(codigo));
                string descricao = string.Format(TraducaoAlnolor.TraduzTagCache(86501, string.Empty), departamentoTO.Codigo, Environment.NewLine, departamentoTO.Descricao);
                FDepartamentoInfDetalhada.Add(codigo, descricao);
                return descricao;
            }
            else
                return FDepartamentoInfDetalhada[codigo];
        }

        public override void AtualizaDados(DataSet dados)
        {
            // With no row present, the fields are cleared, which raises the empty-record event
            // before the data-updated event.
            if (dados.Tables[0].Rows.Count > 0)
            {
                System.Data.DataRow linha = dados.Tables[0].Rows[0];
                Codigo = linha[Chave].ToString();
                Descricao = linha["DPT_NOME"].ToString();
                Data = DateTime.Parse(linha["DPT_DATA"].ToString());
                AtivaModoAuditoria = linha["DPT_ATIVA_MODO_AUDITORIA"].ToString().DBNullAsBoolean();
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(DepartamentoTO departamentoTO)
        {
            if (departamentoTO != null)
            {
                Codigo = departamentoTO.Codigo;
                Descricao = departamentoTO.Descricao;
                Data = departamentoTO.Data;
                AtivaModoAuditoria = departamentoTO.AtivaModoAuditoria;
            }
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Descricao = string.Empty;
            Data = System.DateTime.Now;
            AtivaModoAuditoria = false;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] objetoParametro = new SqlParameter[]
                        {
                          new SqlParameter("@DPT_CODIGO", Codigo),
                          new SqlParameter("@DPT_NOME", Descricao),
                          new SqlParameter("@DPT_DATA", Data),
                          new SqlParameter("@DPT_ATIVA_MODO_AUDITORIA", AtivaModoAuditoria)
                        };
            return objetoParametro;
        }

        public override void ValidaSalvar()
        {
            // Valid codes are 1 to 99. In a remote load an empty name is reported with its own
            // message carrying the code. Otherwise only the code error is raised, even when the
            // name is also empty.
            if (!ValidaCodigo(1, 99))
            {
                if (Funcoes.VerificaSeCargaRemota() && Descricao.Length < 1)
                    //Carga remota deve lançar erro para departamento sem nome
                    throw new DadosInvalidosException("59508", new object[] { Codigo });
                //sistema desktop deve lançar erro somente se código for inválido
                throw new DadosInvalidosException("2500");
            }
            // Whitespace-only names are rejected here. The length check below measures the
            // untrimmed text, so it counts leading and trailing spaces.
            if (Descricao.Trim() == string.Empty)
                throw new CampoObrigatorioException("998");

            if (!Validador.TamanhoMaximoPermitido(Descricao, 1, 50))
                throw new DadosInvalidosException("2501");

            // The date is always overwritten with the current time on save, so any date set by the
            // caller is discarded.
            Data = System.DateTime.Now;
            base.ValidaSalvar();
        }

        public override bool Exclui()
        {
            TransactionFacade facade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocioExclusao = facade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            // The code is captured before deletion so the log entry after commit can still name
            // the department.
            string descricao = Codigo;

            try
            {
                AbreConexao();
                facade.BeginTransaction();
                ExcluiBalanca();
                ExcluiItem();
                ExcluirAssociacaoOrgaoInspecaoEstadual();
                // A false result from the base deletion rolls back the child deletions already
                // executed, so scales and items are never left removed while the department
                // remains.
                if (!base.Exclui())
                {
                    facade.RollBackTransaction();
                    return false;
                }
                else
                {
                    facade.CommitTransaction();
                    LoggerApp.GeraLog("Departamento: " + descricao + " apagado - Loja: " + NumeroUnidadeNegocio.ToString(),
                        Alnolor.Componentes.Logger.CategoriaLogAplicacao.Informacao, null, descricao,
                        InformacoesMGV.CodigoUsuarioCorrente);
                }
            }
            catch (SqlException sqle)
            {
                facade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, sqle,
                    GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqle);
                return false;
            }
            catch (Exception ex)
            {
                facade.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Erro, ex,
                    GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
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
        /// The same full parameter set used for saving is passed here, so every field of this
        /// instance goes to the procedure, not just the code.
        /// </summary>
        private void ExcluirAssociacaoOrgaoInspecaoEstadual()
        {
            SqlParameter[] objetoParametro = ObtemParametros();
            Executa("excluirAssociacaoDeptOrgaoInspecaoEstadual", objetoParametro, false);
        }

        public void ExcluiBalanca()
        {
            SqlParameter[] objetoParametro = ObtemParametros();
            Executa("excluirBalancaPorDepartamento", objetoParametro, false);
        }

        public void ExcluiItem()
        {
            SqlParameter[] objetoParametro = ObtemParametros();
            Executa("excluirItemPorDepartamento", objetoParametro, false);
        }

        public DepartamentoTO MontaTO(DataRow drDados)
        {
            DepartamentoTO departamentoTO = new DepartamentoTO
            {
                Codigo = drDados[Chave].ToString(),
                Descricao = Convert.ToString(drDados["DPT_NOME"]),
                Data = Convert.ToDateTime(drDados["DPT_DATA"])
            };

            // Not every query returns the audit column. When it is absent, the flag defaults to
            // false instead of throwing.
            if (drDados.Table.Columns.Contains("DPT_ATIVA_MODO_AUDITORIA"))
                departamentoTO.AtivaModoAuditoria = drDados["DPT_ATIVA_MODO_AUDITORIA"].DBNullAsBoolean();
            else
                departamentoTO.AtivaModoAuditoria = false;

            return departamentoTO;
        }

        /// <summary>
        /// A non-numeric code parses to 0, so the existence check then looks for code 0 and the
        /// record is treated as new.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            Codigo = dados[Chave].ToString();
            int codigoNumerico;
            int.TryParse(Codigo, out codigoNumerico);
            // The filter is built from the parsed integer rather than the raw text, so only a
            // number ever reaches the WHERE clause.
            DataSet dataSet = ListaRegistros(Chave, Tabela, Chave + " = " + codigoNumerico.ToString(), Chave, Transaction);
            if (dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count > 0)
                NovoRegistro = false;
            else
                NovoRegistro = true;
            Descricao = dados["DPT_NOME"].ToString();
            // Only the name is taken from the imported row. The date is reset, and the audit flag
            // keeps whatever value this instance already held.
            Data = DateTime.Now;
            Salva();
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet dsRetorno = Seleciona("selecionarTodos");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(drLinha));
                }
            }
            return listaRetorno;
        }

        public List<AbstractTO> SelecionaDepartamentosAssociadosABalanca()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet dsRetorno = Seleciona("selecionarAssociadosBalanca");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(drLinha));
                }
            }
            return listaRetorno;
        }

        public List<AbstractTO> SelecionaDepartamentosAssociadosAItem()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();
            DataSet dsRetorno = Seleciona("selecionarAssociadosItem");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(drLinha));
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// The first parameter is replaced with the requested code. The other parameters carry this
        /// instance's current field values.
        /// </summary>
        public DepartamentoTO SelecionaPorCodigo(int codigo)
        {
            DepartamentoNegocio negocioDepartamento = new DepartamentoNegocio(NumeroUnidadeNegocio);
            DepartamentoTO retorno = new DepartamentoTO();

            SqlParameter[] paramSqlBuscaDados = ObtemParametros();
            paramSqlBuscaDados[0] = new SqlParameter("@DPT_CODIGO", codigo);
            DataSet dsRetorno = Seleciona("selecionarPorCodigo", paramSqlBuscaDados);
            if (dsRetorno.Tables.Count > 0)
            {
                if (dsRetorno.Tables[0].Rows.Count > 0)
                {
                    System.Data.DataRow linha = dsRetorno.Tables[0].Rows[0];
                    retorno = MontaTO(linha);
                }
                else
                    return null;
            }
            return retorno;
        }

        /// <summary>
        /// Only the two MGVIII types are queried. Any other type yields an empty list.
        /// </summary>
        public List<int> ConsultaCodigosDepartamentosDasBalancasMGVIII(int tipoBalanca)
        {
            List<int> listaRetorno = new List<int>();
            DataSet dsRetorno = new DataSet();

            if (tipoBalanca == (int)TipoBalanca.MGVIII_Padrao)
                dsRetorno = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamilia2090");
            else if (tipoBalanca == (int)TipoBalanca.MGVIII_PRIX)
                dsRetorno = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamiliaPrix");

            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
                {
                    listaRetorno.Add(Convert.ToInt32(drLinha["DPT_CODIGO"]));
                }
            }
            return listaRetorno;
        }

        /// <summary>
        /// Codigo is the key, so duplicate codes in the result set throw on Add.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            DepartamentoTO departamentoTO;
            IDictionary<string, AbstractTO> dicionarioRetorno = new Dictionary<string, AbstractTO>();
            DataSet dsRetorno = Seleciona("selecionarTodos");
            if (dsRetorno.Tables.Count > 0)
            {
                foreach (DataRow drLinha in dsRetorno.Tables[0].Rows)
                {
                    departamentoTO = MontaTO(drLinha);
                    dicionarioRetorno.Add(departamentoTO.Codigo, departamentoTO);
                }
            }
            return dicionarioRetorno;
        }

        public void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoDepartamento exportacaoDepartamento =
                new ExportacaoDepartamento(exportaArquivoTO, new LayoutArquivoDepartamento(), NumeroUnidadeNegocio);
            List<AbstractTO> listaDepartamentos = SelecionaTOs();
            exportacaoDepartamento.Exporta(listaDepartamentos);
        }

        public bool AtivaModoAuditoria { get; set; }
    }
}
