/*
 * Stores and reads department records in tbDepartamento, keyed by DPT_CODIGO, through the
 * inherited data-access base, and maps rows both onto this object's fields and onto DepartamentoTO
 * objects. Data is loaded by AtualizaDados, checked by ValidaSalvar before writes, and sent as the
 * four parameters from ObtemParametros, which the deletes and the lookup by code also reuse.
 * Updates and deletes run inside a TransactionFacade: an update renames the department in
 * promotions and price history before saving, and a delete removes scales, items and the
 * inspection-body association before the row itself. Display text is cached per code for the life
 * of the instance. Explicit ICadastro and IAcessoBanco members at the end forward straight to the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DepartamentoNegocio : AbstractNegocio, IDepartamentoNegocio
    {
        #region Declaração de Variáveis

        /// <summary>
        /// Display text built by Exibe, keyed by the code string as passed in. Only Exibe adds
        /// entries and nothing in this class removes them, so an entry keeps the description it had
        /// when it was first built.
        /// </summary>
        private Dictionary<string, string> FDepartamentoInfDetalhada = new Dictionary<string, string>();
        private string FDescricao = String.Empty;
        /// <summary>
        /// Starts as the construction time. LimpaCampos resets it to now, and ValidaSalvar
        /// overwrites it before every save.
        /// </summary>
        private DateTime FData = DateTime.Now;

        #endregion Declaração de Variáveis

        #region Propriedades

        public string Descricao
        {
            set { FDescricao = value; }
            get { return FDescricao; }
        }

        public DateTime Data
        {
            set { FData = value; }
            get { return FData; }
        }

        #endregion Propriedades

        /// <summary>
        /// Returns cached text when the code was seen before. Otherwise it loads the department
        /// from the database and caches the formatted result. The code must be numeric, or
        /// Convert.ToInt32 throws. It must also name an existing department, because
        /// SelecionaPorCodigo returns null when the query finds no row.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FDepartamentoInfDetalhada.ContainsKey(codigo))
            {
                return FDepartamentoInfDetalhada[codigo];
            }

            DepartamentoTO TO = SelecionaPorCodigo(Convert.ToInt32(codigo));
            string Retorno;

            // {1} puts a line break between the code line and the description line.
            Retorno = string.Format(TraducaoAlnolor.TraduzTagCache(86501, "Departamento: {0}{1}Descrição: {2}XX"), TO.Codigo, Environment.NewLine, TO.Descricao);
            FDepartamentoInfDetalhada.Add(codigo, Retorno);
            return Retorno;
        }

        /// <summary>
        /// Sets the table and key column that the base class uses for its generic queries. Both
        /// constructors call it, so every instance points at tbDepartamento.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbDepartamento";
            Chave = "DPT_CODIGO";
        }

        public DepartamentoNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public DepartamentoNegocio()
        {
            ConstroiClasse();
        }

        #region INegocio

        /// <summary>
        /// Reads only the first row of the first table. An empty table clears the fields through
        /// LimpaCampos, which raises the empty-record event. The data-updated event is raised in
        /// both cases, so an empty result fires both events. DPT_DATA must hold a parsable date,
        /// since a DBNull turns into an empty string and DateTime.Parse throws on it.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow Dados = dados.Tables[0].Rows[0];

                Codigo = Dados["DPT_CODIGO"].ToString();
                Descricao = Dados["DPT_NOME"].ToString();
                Data = DateTime.Parse(Dados["DPT_DATA"].ToString());
                AtivaModoAuditoria = Dados["DPT_ATIVA_MODO_AUDITORIA"].ToString().DBNullAsBoolean();
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null TO is ignored. Unlike the DataSet overload, this one raises no event in any case.
        /// </summary>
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

        /// <summary>
        /// Clears every mapped field back to its default and raises the empty-record event. Data
        /// becomes the current time, not a blank value.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            Descricao = String.Empty;
            Data = DateTime.Now;
            AtivaModoAuditoria = false;

            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            return new SqlParameter[] { 
				new SqlParameter("@DPT_CODIGO", Codigo),
				new SqlParameter("@DPT_NOME", Descricao),
                new SqlParameter("@DPT_DATA", Data),
                new SqlParameter("@DPT_ATIVA_MODO_AUDITORIA", AtivaModoAuditoria)
            };
        }

        /// <summary>
        /// Checks run in this order: code range 1–99, then a non-blank description, then length
        /// within 1–50. Data is stamped only after all checks pass, and the base checks run last.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!ValidaCodigo(1, 99))
            {
                // During a remote load, a bad code with an empty description is reported as error
                // 59508 for that code instead of the generic code error 2500.
                if (Funcoes.VerificaSeCargaRemota() && Descricao.Length < 1)
                {
                    throw new DadosInvalidosException("59508", new Object[] { Codigo });
                }

                throw new DadosInvalidosException("2500");
            }

            // Trim catches descriptions made only of spaces, which the Length check above lets
            // through.
            if (Descricao.Trim() == String.Empty)
            {
                throw new DadosInvalidosException("59508", new Object[] { Codigo });
            }

            if (!Validador.TamanhoMaximoPermitido(Descricao, 1, 50))
            {
                throw new DadosInvalidosException("2501");
            }
            // Any date that came from AtualizaDados or a TO is discarded here, so the saved date
            // is always the validation time.
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Inserts on a connection this method opens itself, and closes it in finally. Validation
        /// runs inside the try, so validation exceptions are also logged, raise the error event and
        /// give false instead of reaching the caller. The result is true only when at least one row
        /// was affected.
        /// </summary>
        public bool InsereDepartamentoSemModoSupervisao()
        {
            bool Ret = false;
            try
            {
                ValidaSalvar();
                if (!NovoRegistro)
                {
                    // An existing record is not updated here and gives false. The finally block
                    // still runs FinalizaConexao, even though this method has not opened a
                    // connection yet.
                    return false;
                }

                ValidaInserir();

                SqlParameter[] parameters = ObtemParametros();
                AbreConexaoParaMetodo();

                string comando = ObtemNomeConstanteInserir();
                // The constant name is resolved to the SQL text stored for this object's Tipo.
                comando = LeitorQuery.ObtemInstancia().ObtemQuery(comando, Tipo);

                int retornoExecucao = 0;
                using (SqlCommand cmd = new SqlCommand(comando, Conexao))
                {
                    cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                    cmd.Parameters.AddRange(parameters);
                    retornoExecucao = cmd.ExecuteNonQuery();
                }


                Ret = retornoExecucao > 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }
            return Ret;
        }

        /// <summary>
        /// Runs the update as one transaction. When the stored description differs from the new
        /// one, the dependent promotion and price-history records are renamed first, so the
        /// department and its copies change together. If the code is not found in the database,
        /// nothing is written and nothing is committed. TrabalharDesconectado is switched off for
        /// the work and set back to true in finally.
        /// </summary>
        internal override void Atualiza()
        {
            TransactionFacade traction = TransactionFacade.ObtemInstancia(this);

            try
            {
                AbreConexao();
                TrabalharDesconectado = false;

                traction.BeginTransaction();

                // A non-numeric Codigo throws here and is handled by the catch below, which rolls
                // back.
                DepartamentoTO departamentoNoBanco = SelecionaPorCodigo(Convert.ToInt32(Codigo));
                if (departamentoNoBanco != null)
                {
                    if (departamentoNoBanco.Descricao != Descricao)
                    {
                        // Each helper is linked to this object before the rename call and is
                        // disposed right after it.
                        using (PromocoesInteligentesNegocio promocoesInteligentes = new PromocoesInteligentesNegocio(NumeroUnidadeNegocio))
                        {
                            promocoesInteligentes.Link(this);
                            promocoesInteligentes.AlterarDescricaoDepto(Convert.ToInt32(Codigo), Descricao);
                        }

                        using (HistPrecoNegocio historico = new HistPrecoNegocio(NumeroUnidadeNegocio))
                        {
                            historico.Link(this);
                            historico.AlterarDescricaoDepto(Convert.ToInt32(Codigo), Descricao);
                        }
                    }

                    base.Atualiza();
                    traction.CommitTransaction();
                }
            }
            catch (Exception ex)
            {
                // Rolls back and logs, then stores a user message for the caller. SQL errors are
                // translated by TransformaErroSGBD, and other errors keep their own message. The
                // exception is then thrown again, unlike in Exclui, which returns false.
                traction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);

                if (ex is SqlException)
                {
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                }
                else
                {
                    MensagemErroCadastro = ex.Message;
                }

                throw ex;
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Deletes dependents before the department row inside one transaction: scales, then items,
        /// then the inspection-body association. If base.Exclui reports failure, everything is
        /// rolled back and false is returned. SQL errors go through TrataErro, other errors set
        /// MensagemErroCadastro and raise the error event, and both return false without throwing.
        /// </summary>
        public override bool Exclui()
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);

            //Instancia item para executar uma NumeroUnidadeNegocio vez a TransactionFacade.Fabrica
            transaction.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            // The code is read once before the deletes so the success log uses the value the
            // delete began with.
            string codigoDepartamento = this.Codigo;
            try
            {
                AbreConexao();
                transaction.BeginTransaction();
                ExcluiBalanca();
                ExcluiItem();
                ExcluirAssociacaoOrgaoInspecaoEstadual();

                if (!base.Exclui())
                {
                    transaction.RollBackTransaction();
                    return false;
                }
                transaction.CommitTransaction();


                // For example, code "12" in unit 3 gives "Departamento: 12 apagado - Loja: 3".
                string mensagem = "Departamento: " + codigoDepartamento + " apagado - Loja: " + NumeroUnidadeNegocio;
                LoggerApp.GeraLog(mensagem, CategoriaLogAplicacao.DETALHE, null, codigoDepartamento, InformacoesMGV.CodigoUsuarioCorrente, true, true);


                return true;
            }
            catch (SqlException ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Reuses the full parameter set from ObtemParametros, so the association removed is the
        /// one for the current Codigo.
        /// </summary>
        private void ExcluirAssociacaoOrgaoInspecaoEstadual()
        {
            SqlParameter[] Parametros = ObtemParametros();
            Executa("excluirAssociacaoDeptOrgaoInspecaoEstadual", Parametros, false);
        }

        /// <summary>
        /// Lists the department's scales only so their codes can be logged, then deletes them with
        /// one query. For example, scales 1 and 4 under department 7 are logged as "1, 4". The log
        /// is written before the delete runs, so it is written even if the delete later fails.
        /// Codigo must be numeric.
        /// </summary>
        public void ExcluiBalanca()
        {
            using (BalancaNegocio negocio = new BalancaNegocio(NumeroUnidadeNegocio))
            {
                var codigosBalancasApagadas = negocio.ConsultaBalancaPorCodDepartamento(Convert.ToInt32(this.Codigo)).Select(b => b.Codigo).ToList();

                LoggerApp.GeraLog(
                    string.Format(TraducaoAlnolor.TraduzTagCache(2002236, "As balanças {0} foram excluidas por que o departamento {1} foi excluido - Loja {2}XX"), string.Join(", ", codigosBalancasApagadas), this.Codigo, NumeroUnidadeNegocio),
                    CategoriaLogAplicacao.DETALHE, null, this.Codigo.ToString(), InformacoesMGV.CodigoUsuarioCorrente, true, true);
            }

            SqlParameter[] Parametros = ObtemParametros();
            Executa("excluirBalancaPorDepartamento", Parametros, false);
        }

        /// <summary>
        /// Deletes every item of the current department with a single query. Exclui calls it inside
        /// its transaction. A direct call is not wrapped in a transaction by this method.
        /// </summary>
        public void ExcluiItem()
        {
            SqlParameter[] Parametros = ObtemParametros();
            Executa("excluirItemPorDepartamento", Parametros, false);
        }

        /// <summary>
        /// Maps one row to a TO. DPT_ATIVA_MODO_AUDITORIA is optional, so queries that do not
        /// return it map to false. A DBNull name becomes an empty string through Convert.ToString,
        /// but a DBNull date makes Convert.ToDateTime throw.
        /// </summary>
        public DepartamentoTO MontaTO(DataRow drDados)
        {
            DepartamentoTO dptoRetorno = new DepartamentoTO();
            dptoRetorno.Codigo = drDados["DPT_CODIGO"].ToString();
            dptoRetorno.Descricao = Convert.ToString(drDados["DPT_NOME"]);
            dptoRetorno.Data = Convert.ToDateTime(drDados["DPT_DATA"]);

            if (drDados.Table.Columns.Contains("DPT_ATIVA_MODO_AUDITORIA"))
            {
                dptoRetorno.AtivaModoAuditoria = drDados["DPT_ATIVA_MODO_AUDITORIA"].DBNullAsBoolean();
            }
            else
            {
                dptoRetorno.AtivaModoAuditoria = false;
            }

            return dptoRetorno;
        }

        /// <summary>
        /// Decides between insert and update by checking whether the code already exists, then
        /// saves through Salva. The filter is built from the parsed integer, for example "15" gives
        /// "DPT_CODIGO = 15". A non-numeric code parses to 0 and is looked up as "DPT_CODIGO = 0".
        /// AtivaModoAuditoria is not read from the row, so it keeps this object's current value.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            Codigo = dados["DPT_CODIGO"].ToString();
            int codigoFiltro;
            int.TryParse(Codigo, out codigoFiltro);
            DataSet ds = ListaRegistros(Chave, Tabela, String.Concat("DPT_CODIGO = ", codigoFiltro), Chave, Transaction);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                NovoRegistro = false;
            else
                NovoRegistro = true;

            Descricao = dados["DPT_NOME"].ToString();
            Data = DateTime.Now;

            Salva();
        }

        /// <summary>
        /// Returns every department as TOs, or an empty list when the query returns no table.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaComRetorno = new List<AbstractTO>();

            DataSet dsDados = Seleciona("selecionarTodos");

            if (dsDados.Tables.Count > 0)
                foreach (DataRow Dados in dsDados.Tables[0].Rows)
                {
                    listaComRetorno.Add(MontaTO(Dados));
                }

            return listaComRetorno;
        }

        /// <summary>
        /// Uses its own connection, like InsereDepartamentoSemModoSupervisao. If the query text is
        /// empty, no command runs and the list stays empty. On error, the exception is logged, the
        /// error event is raised and the list built so far is returned instead of throwing.
        /// </summary>
        public List<AbstractTO> SelecionaTodosDepartamentosSemModoSupervisao()
        {
            List<AbstractTO> listaComRetorno = new List<AbstractTO>();
            try
            {

                using (DataSet dsDados = new DataSet())
                {
                    AbreConexaoParaMetodo();

                    string comando = LeitorQuery.ObtemInstancia().ObtemQuery("selecionarTodosDepartamentosSemSupervisao", Tipo);

                    if (comando != string.Empty)
                    {
                        using (SqlCommand cmd = new SqlCommand(comando, base.Conexao))
                        {
                            cmd.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                            {
                                da.Fill(dsDados);
                            }
                        }


                        if (dsDados.Tables.Count > 0)
                            foreach (DataRow Dados in dsDados.Tables[0].Rows)
                            {
                                listaComRetorno.Add(MontaTO(Dados));
                            }
                    }
                }

            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(CategoriaLogAplicacao.ERRO, ex, this.GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                FinalizaConexao();
            }

            return listaComRetorno;
        }

        /// <summary>
        /// Same row-to-TO mapping as SelecionaTOs, using the query for departments associated with
        /// a scale.
        /// </summary>
        public List<AbstractTO> SelecionaDepartamentosAssociadosABalanca()
        {
            List<AbstractTO> listaComRetorno = new List<AbstractTO>();

            DataSet dsDados = Seleciona("selecionarAssociadosBalanca");

            if (dsDados.Tables.Count > 0)
                foreach (DataRow Dados in dsDados.Tables[0].Rows)
                {
                    listaComRetorno.Add(MontaTO(Dados));
                }

            return listaComRetorno;
        }

        /// <summary>
        /// Same mapping again, using the query for departments associated with an item.
        /// </summary>
        public List<AbstractTO> SelecionaDepartamentosAssociadosAItem()
        {
            List<AbstractTO> listaComRetorno = new List<AbstractTO>();

            DataSet dsDados = Seleciona("selecionarAssociadosItem");

            if (dsDados.Tables.Count > 0)
                foreach (DataRow Dados in dsDados.Tables[0].Rows)
                {
                    listaComRetorno.Add(MontaTO(Dados));
                }

            return listaComRetorno;
        }

        /// <summary>
        /// Builds its parameters from this object's current fields and swaps only the code slot, so
        /// the other three parameters carry this instance's values. It returns null when the result
        /// table has no rows. When the DataSet has no table at all, it returns an empty new TO
        /// instead of null.
        /// </summary>
        public DepartamentoTO SelecionaPorCodigo(int codigo)
        {
            DepartamentoNegocio negocio = new DepartamentoNegocio(base.NumeroUnidadeNegocio);

            DepartamentoTO TO = new DepartamentoTO();

            SqlParameter[] parameters = ObtemParametros();
            parameters[0] = new SqlParameter("@DPT_CODIGO", codigo);
            DataSet dsDados = Seleciona("selecionarPorCodigo", parameters);

            if (dsDados.Tables.Count > 0)
                if (dsDados.Tables[0].Rows.Count > 0)
                {
                    DataRow Dados = dsDados.Tables[0].Rows[0];
                    TO = MontaTO(Dados);
                }
                else
                {
                    return null;
                }

            return TO;
        }

        /// <summary>
        /// Only -1 and -2 choose a query. Any other value leaves the DataSet empty, so the method
        /// returns an empty list. DPT_CODIGO must be non-null in every returned row, because
        /// Convert.ToInt32 throws on DBNull.
        /// </summary>
        public List<int> ConsultaCodigosDepartamentosDasBalancasMGVIII(int tipoBalanca)
        {
            List<int> listaRetorno = new List<int>();

            DataSet dsDados = new DataSet();

            if (tipoBalanca == -1)
            {
                dsDados = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamilia2090");
            }
            else if (tipoBalanca == -2)
            {
                dsDados = Seleciona("consultaCodigoDepatarmentosDasBalancasMGVIIIFamiliaPrix");
            }

            if (dsDados.Tables.Count > 0)
                foreach (DataRow Dados in dsDados.Tables[0].Rows)
                {
                    listaRetorno.Add(Convert.ToInt32(Dados["DPT_CODIGO"]));
                }

            return listaRetorno;
        }

        /// <summary>
        /// Keys the result by each TO's Codigo. A duplicate code in the result makes Dictionary.Add
        /// throw ArgumentException.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            IDictionary<string, AbstractTO> dicionarioComRetorno = new Dictionary<string, AbstractTO>();
            DataSet dsDados = Seleciona("selecionarTodos");
            DepartamentoTO objTO;
            if (dsDados.Tables.Count > 0)
            {
                foreach (DataRow Dados in dsDados.Tables[0].Rows)
                {
                    objTO = MontaTO(Dados);
                    dicionarioComRetorno.Add(objTO.Codigo, objTO);
                }
            }
            return dicionarioComRetorno;
        }

        /// <summary>
        /// Exports every department by loading them all with SelecionaTOs and passing them to the
        /// list overload.
        /// </summary>
        public void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            List<AbstractTO> todosOsDepartamentos = SelecionaTOs();
            ExportaDepartamento(todosOsDepartamentos, exportaArquivoTO, tipoExportacao);
        }

        /// <summary>
        /// Builds an exporter for this business unit with a new department layout and hands the
        /// list to the generic export in the base class.
        /// </summary>
        public void ExportaDepartamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            var exportacao = new ExportacaoDepartamento(exportaArquivoTO, new LayoutArquivoDepartamento(), this.NumeroUnidadeNegocio);
            ExportaEntidade<DepartamentoTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        #endregion Métodos Públicos

        #region Propriedades Adicionais

        /// <summary>
        /// Maps to DPT_ATIVA_MODO_AUDITORIA. It is read in AtualizaDados and MontaTO, and sent by
        /// ObtemParametros.
        /// </summary>
        public bool AtivaModoAuditoria { get; set; }

        #endregion Propriedades Adicionais

        /// <summary>
        /// Explicit interface members, reachable only through an ICadastro reference, that read and
        /// write the matching base members unchanged.
        /// </summary>
        int ICadastro.ValorCampoSequencial { get { return base.ValorCampoSequencial; } set { base.ValorCampoSequencial = value; } }
        string ICadastro.IndiceAtual { get { return base.IndiceAtual; } set { base.IndiceAtual = value; } }
        bool ICadastro.NovoRegistro { get { return base.NovoRegistro; } set { base.NovoRegistro = value; } }
        string ICadastro.Chave { get { return base.Chave; } set { base.Chave = value; } }
        string ICadastro.MensagemErroCadastro { get { return base.MensagemErroCadastro; } set { base.MensagemErroCadastro = value; } }
        Exception ICadastro.UltimaExcecao { get { return base.UltimaExcecao; } set { base.UltimaExcecao = value; } }
        string ICadastro.Ordem { get { return base.Ordem; } set { base.Ordem = value; } }
        string ICadastro.CamposCadastro { get { return base.CamposCadastro; } set { base.CamposCadastro = value; } }
        string ICadastro.Join { get { return base.Join; } set { base.Join = value; } }
        string ICadastro.GroupBy { get { return base.GroupBy; } set { base.GroupBy = value; } }
        bool ICadastro.UtilizaSP { get { return base.UtilizaSP; } set { base.UtilizaSP = value; } }
        bool ICadastro.RealizaAuditoria { get { return base.RealizaAuditoria; } set { base.RealizaAuditoria = value; } }
        string ICadastro.NomeCampoSequencial { get { return base.NomeCampoSequencial; } set { base.NomeCampoSequencial = value; } }

        /// <summary>
        /// Callers can reach this only through the interface, so any default value for transacao
        /// comes from the ICadastro declaration.
        /// </summary>
        void ICadastro.Anterior(SqlTransaction transacao = null)
        {
            base.Anterior(transacao);
        }

        DataSet ICadastro.ListaRegistros(bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(SqlTransaction transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(transacao, baixarNivelIsolamento);
        }
        DataSet ICadastro.ListaRegistros(string Campos, string Tabela, string Filtro, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, baixarNivelIsolamento);
        }
        void ICadastro.Primeiro(SqlTransaction transacao = null)
        {
            base.Primeiro(transacao);
        }
        void ICadastro.Proximo(SqlTransaction transacao = null)
        {
            base.Proximo(transacao);
        }
        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction = null, bool campoInteiro = false)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }
        int ICadastro.QuantidadeRegistros(SqlTransaction transacao = null)
        {
            return base.QuantidadeRegistros(transacao);
        }
        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao = null)
        {
            return base.RetornaChecksumTabela(transacao);
        }
        void ICadastro.Ultimo(SqlTransaction transacao = null)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }

        /// <summary>
        /// IAcessoBanco members likewise forward to the base. Setting Conexao or StringConexao here
        /// changes the connection used by every query in this class.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado { get { return base.TrabalharDesconectado; } set { base.TrabalharDesconectado = value; } }
        string IAcessoBanco.StringConexao { get { return base.StringConexao; } set { base.StringConexao = value; } }
        SqlConnection IAcessoBanco.Conexao { get { return base.Conexao; } set { base.Conexao = value; } }
        string IAcessoBanco.CamposListaRegistro { get { return base.CamposListaRegistro; } set { base.CamposListaRegistro = value; } }
        bool IAcessoBanco.ControleTransacionalViaSQLTransaction { get { return base.ControleTransacionalViaSQLTransaction; } set { base.ControleTransacionalViaSQLTransaction = value; } }
        bool IAcessoBanco.UtilizaConexaoMatriz { get { return base.UtilizaConexaoMatriz; } set { base.UtilizaConexaoMatriz = value; } }
        int IAcessoBanco.NumeroUnidadeNegocio { get { return base.NumeroUnidadeNegocio; } set { base.NumeroUnidadeNegocio = value; } }

        void IAcessoBanco.AbreConexao()
        {
            base.AbreConexao();
        }

        void IAcessoBanco.CarregaCamposListaRegistro(DataSet dsTraduzido)
        {
            base.CarregaCamposListaRegistro(dsTraduzido);
        }

        DateTime IAcessoBanco.DataEHoraServidor()
        {
            return base.DataEHoraServidor();
        }

        /// <summary>
        /// Runs the given SQL through the base with no transaction or query-key lookup added in
        /// this class.
        /// </summary>
        int IAcessoBanco.ExecutaComando(string comandoSQL, List<SqlParameter> parametros)
        {
            return base.ExecutaComando(comandoSQL, parametros);
        }

        object IAcessoBanco.ExecutaQueryScalar(string Query, bool baixarNivelIsolamento)
        {
            return base.ExecutaQueryScalar(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, SqlParameter[] parametros, bool utilizaSP, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, utilizaSP, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string nomeProcedure, string parametros, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(nomeProcedure, parametros, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Query, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Query, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, SqlTransaction Transacao, bool baixarNivelIsolamento)
        {
            return base.ListaRegistros(Campos, Tabela, Filtro, Ordem, Transacao, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosGroupBy(string Tabela, string Join, string Campos, string Filtro, string GroupBy, string Ordem, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosGroupBy(Tabela, Join, Campos, Filtro, GroupBy, Ordem, baixarNivelIsolamento);
        }

        DataSet IAcessoBanco.ListaRegistrosPaginacao(string Tabela, string Campos, string Filtro, string Ordem, int IndiceInicial, int IndiceFinal, bool baixarNivelIsolamento)
        {
            return base.ListaRegistrosPaginacao(Tabela, Campos, Filtro, Ordem, IndiceInicial, IndiceFinal, baixarNivelIsolamento);
        }

        string IAcessoBanco.RetornaStringConexaoAtual()
        {
            return base.RetornaStringConexaoAtual();
        }
    }
}
