/*
 * Stores, loads and validates automatic-promotion detection settings in table tbDeteccaoPromoAut
 * through the AbstractNegocio base. Column values are mapped into this instance's properties
 * (AtualizaDados, ObtemParametros) or into DeteccaoPromoAutTO objects (MontaTO), which the list,
 * dictionary and lookup methods return. Saving runs ValidaSalvar and then Salva, and for an
 * existing record Salva pairs the base update with removal of QtdPromocoesASeremExcluidas
 * promotions in one transaction. Several queries and deletes take their SQL parameters from the
 * instance's current fields, so Codigo and the other properties must be loaded first. The class
 * also turns a maximum period into minutes or an end date, imports and exports rows, and forwards
 * its explicit ICadastro and IAcessoBanco members to the base class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class DeteccaoPromoAutNegocio : AbstractNegocio, IDeteccaoPromoAutNegocio
    {
        /// <summary>
        /// Column names of the record, used both to read DataRow values and, with an "@" prefix, as
        /// SQL parameter names, so each constant must match the column and the parameter name in
        /// the query text exactly.
        /// </summary>
        private struct CamposEntidade
        {
            public const string DPA_CODIGO = "DPA_CODIGO";
            public const string DPA_DATA_ALTERACAO = "DPA_DATA_ALTERACAO";
            public const string DPA_DESCRICAO = "DPA_DESCRICAO";
            public const string DPA_PERCENTUAL_MINIMO = "DPA_PERCENTUAL_MINIMO";
            public const string DPA_PERIODO_MAXIMO = "DPA_PERIODO_MAXIMO";
            public const string DPA_QTD_MAX_ITENS = "DPA_QTD_MAX_ITENS";
            public const string DPA_TIPO_PERIODO_MAXIMO = "DPA_TIPO_PERIODO_MAXIMO";
            public const string DPT_CODIGO = "DPT_CODIGO";
            public const string DPT_NOME = "DPT_NOME";
        }

        /// <summary>
        /// Names of stored SQL processes, passed to Seleciona, Executa or the query reader instead
        /// of SQL text; the query reader turns such a name into the command text that is run.
        /// </summary>
        private struct CamposProcessoSQL
        {
            public const string ExcluirAssociacaoDeptOrgaoInspecaoEstadual = "excluirAssociacaoDeptOrgaoInspecaoEstadual";
            public const string ExcluirBalancaPorDepartamento = "excluirBalancaPorDepartamento";
            public const string ExcluirItemPorDepartamento = "excluirItemPorDepartamento";
            public const string SelecionarAssociadosBalanca = "selecionarAssociadosBalanca";
            public const string SelecionarAssociadosItem = "selecionarAssociadosItem";
            public const string SelecionarPorCodigo = "selecionarPorCodigo";
            public const string SelecionarPorDepartamento = "selecionarPorDepartamento";
            public const string SelecionarTodos = "selecionarTodos";
            public const string SelecionarTodosDepartamentosSemSupervisao = "selecionarTodosDepartamentosSemSupervisao";
        }

        /// <summary>
        /// Backing fields with their defaults for a new instance; LimpaCampos later resets
        /// PercentualMinimo and PeriodoMaximo to 0 rather than to these initial values of 1.
        /// </summary>
        private string FDescricao = String.Empty;
        private DateTime FDataAlteracao = DateTime.Now;
        private int FPercentualMinimo = 1;
        private EnumGranularidadeConfPromoAutomatica FGranularidadePeriodoMaximo = EnumGranularidadeConfPromoAutomatica.Hora;
        private int FPeriodoMaximo = 1;
        private int FQtdMaximaItens = 1;
        /// <summary>
        /// Not loaded from the database or sent as a parameter; it only tells Salva how many
        /// promotions to delete after updating an existing record.
        /// </summary>
        private int FQtdPromocoesASeremExcluidas = 0;
        /// <summary>
        /// Per-instance cache of the texts built by Exibe, keyed by the code string exactly as
        /// passed in.
        /// </summary>
        private Dictionary<string, string> FDeteccaoPromoAutInfDetalhada = new Dictionary<string, string>();

        /// <summary>
        /// Descrição.
        /// </summary>
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Data alteração.
        /// </summary>
        public DateTime DataAlteracao
        {
            get { return FDataAlteracao; }
            set { FDataAlteracao = value; }
        }

        /// <summary>
        /// Percentual Mínimo de desconto de uma promoção para ser considerada pelo JOB
        /// </summary>
        public int PercentualMinimo
        {
            get { return FPercentualMinimo; }
            set { FPercentualMinimo = value; }
        }

        /// <summary>
        /// Forma como está sendo medido o Período Máximo (Dias, Horas)
        /// </summary>
        public EnumGranularidadeConfPromoAutomatica GranularidadePeriodoMaximo
        {
            get { return FGranularidadePeriodoMaximo; }
            set { FGranularidadePeriodoMaximo = value; }
        }

        /// <summary>
        /// Quanto tempo a promoção durou antes de desabilitar
        /// </summary>
        public int PeriodoMaximo
        {
            get { return FPeriodoMaximo; }
            set { FPeriodoMaximo = value; }
        }

        /// <summary>
        /// Maximum item count, stored in DPA_QTD_MAX_ITENS; LimpaCampos resets it to 1, unlike the
        /// other numeric settings, which it resets to 0.
        /// </summary>
        public int QtdMaximaItens
        {
            get { return FQtdMaximaItens; }
            set { FQtdMaximaItens = value; }
        }

        /// <summary>
        /// Quantidade de promocoes a serem exlcuídas atraves da nova configuracao de promocoes automaticas
        /// </summary>
        public int QtdPromocoesASeremExcluidas
        {
            get { return FQtdPromocoesASeremExcluidas; }
            set { FQtdPromocoesASeremExcluidas = value; }
        }

        /// <summary>
        /// Obtém as informações detalhadas da configuração.
        /// </summary>
        /// <returns>Retorna o texto com código e descrição da configuração.</returns>
        public string Exibe(string codigo)
        {
            // Only found codes are cached, so a missing code queries the database again on every
            // call. Keys are compared as strings, so "5" and "05" get separate cache entries even
            // though both look up record 5.
            if (FDeteccaoPromoAutInfDetalhada.ContainsKey(codigo))
                return FDeteccaoPromoAutInfDetalhada[codigo];

            else
            {
                // The code must parse as an integer, or Convert.ToInt32 throws. SelecionaPorCodigo
                // returns null when no row matches, so an empty text is returned for a
                // missing code.
                DeteccaoPromoAutTO DeteccaoPromoAutTO = this.SelecionaPorCodigo(Convert.ToInt32(codigo));
                if (DeteccaoPromoAutTO == null)
                    return String.Empty;

                // The layout comes from translated tag 86501 and is filled with the code, a line
                // break and the description, in that order.
                string infosCode = String.Format(TraducaoAlnolor.TraduzTagCache(86501, ""), DeteccaoPromoAutTO.Codigo, Environment.NewLine, DeteccaoPromoAutTO.Descricao);
                FDeteccaoPromoAutInfDetalhada.Add(codigo, infosCode);

                return infosCode;
            }
        }

        /// <summary>
        /// Constroi a classe Persistente
        /// </summary>
        private void ConstroiClasse()
        {
            // Both constructors call this, so every instance works on tbDeteccaoPromoAut with
            // DPA_CODIGO as its key.
            this.Tabela = "tbDeteccaoPromoAut";
            this.Chave = "DPA_CODIGO";
        }

        public DeteccaoPromoAutNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            this.ConstroiClasse();
        }

        public DeteccaoPromoAutNegocio()
            : base()
        {
            this.ConstroiClasse();
        }

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read; an empty result clears the fields through LimpaCampos,
            // which raises the empty-record event before the data-updated event below.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow row = dados.Tables[0].Rows[0];
                this.Codigo = row[CamposEntidade.DPA_CODIGO].ToString();
                // The date is turned into text and parsed back, so the parse follows the current
                // culture's date format.
                this.DataAlteracao = DateTime.Parse(row[CamposEntidade.DPA_DATA_ALTERACAO].ToString());
                this.Descricao = row[CamposEntidade.DPA_DESCRICAO].ToString();
                this.PercentualMinimo = Convert.ToInt32(row[CamposEntidade.DPA_PERCENTUAL_MINIMO]);
                // The stored integer is cast straight to the enum, and a value outside its members
                // is kept as is; the calculation methods then treat it through their default
                // branches.
                this.GranularidadePeriodoMaximo = (EnumGranularidadeConfPromoAutomatica)Convert.ToInt32(row[CamposEntidade.DPA_TIPO_PERIODO_MAXIMO]);
                this.PeriodoMaximo = Convert.ToInt32(row[CamposEntidade.DPA_PERIODO_MAXIMO]);
                this.QtdMaximaItens = Convert.ToInt32(row[CamposEntidade.DPA_QTD_MAX_ITENS]);
            }
            else
            {
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies code, description, date and audit flag from a department TO and leaves the
        /// promotion settings untouched. A null argument does nothing, and unlike the DataSet
        /// overload no event is raised.
        /// </summary>
        public void AtualizaDados(DepartamentoTO departamentoTO)
        {
            if (departamentoTO != null)
            {
                this.Codigo = departamentoTO.Codigo;
                this.Descricao = departamentoTO.Descricao;
                this.DataAlteracao = departamentoTO.Data;
                this.AtivaModoAuditoria = departamentoTO.AtivaModoAuditoria;
            }
        }

        public override void LimpaCampos()
        {
            // Resets every persisted property and the pending deletion count, then raises the
            // empty-record event so listeners can react.
            this.Codigo = String.Empty;
            this.Descricao = String.Empty;
            this.DataAlteracao = DateTime.Now;
            this.AtivaModoAuditoria = false;

            this.PercentualMinimo = 0;
            this.GranularidadePeriodoMaximo = EnumGranularidadeConfPromoAutomatica.Hora;
            this.PeriodoMaximo = 0;
            this.QtdMaximaItens = 1;
            this.QtdPromocoesASeremExcluidas = 0;

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Builds the seven parameters from the current property values in a fixed order.
        /// SelecionaPorCodigo and SelecionaPorDepartamento overwrite index 0, so DPA_CODIGO must
        /// stay first.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[7];
            int i = 0;
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_CODIGO, this.Codigo);
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_DATA_ALTERACAO, this.DataAlteracao);
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_DESCRICAO, this.Descricao);
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_PERCENTUAL_MINIMO, this.PercentualMinimo);
            // The enum goes to the database as its integer value, matching the cast used when
            // reading DPA_TIPO_PERIODO_MAXIMO.
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_TIPO_PERIODO_MAXIMO, (int)this.GranularidadePeriodoMaximo);
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_PERIODO_MAXIMO, this.PeriodoMaximo);
            parametros[i++] = new SqlParameter("@" + CamposEntidade.DPA_QTD_MAX_ITENS, this.QtdMaximaItens);
            return parametros;
        }

        public override bool Salva()
        {
            // A new record is saved by the base alone with no promotion deletion; only an update
            // takes the transactional path below.
            if (!this.NovoRegistro)
            {
                // If the scope is disposed without Complete, the base save and any deletions
                // inside it are rolled back together, so each false return below also undoes the
                // update.
                using (TransactionScope transacao = new TransactionScope())
                {
                    if (base.Salva())
                    {
                        // With no deletions pending (0 or less) the update alone is committed.
                        if (this.QtdPromocoesASeremExcluidas <= 0)
                        {
                            transacao.Complete();
                            return true;
                        }
                        using (PromocoesInteligentesNegocio promocoesInteligentesNegocio = new PromocoesInteligentesNegocio(NumeroUnidadeNegocio))
                        {
                            // Example: Codigo "5" and QtdPromocoesASeremExcluidas 3 call
                            // ExcluirNPromocoesMenorDesconto(5, 3); the update is committed only
                            // if that call returns true. Codigo must parse as an integer or
                            // Convert.ToInt32 throws.
                            if (promocoesInteligentesNegocio.ExcluirNPromocoesMenorDesconto(Convert.ToInt32(this.Codigo), this.QtdPromocoesASeremExcluidas))
                            {
                                transacao.Complete();
                                return true;
                            }
                            return false;
                        }
                    }
                    return false;
                }
            }
            return base.Salva();
        }

        public override void ValidaSalvar()
        {
            // The code is checked against the bounds 1 and 99. On failure, a remote load with an
            // empty description reports the missing-description error 59508 with the code; every
            // other failure reports ERRO_2500.
            if (!this.ValidaCodigo(1, 99))
            {
                if (Funcoes.VerificaSeCargaRemota() && this.Descricao.Length < 1)
                    throw new DadosInvalidosException("59508", new string[1] { this.Codigo });
                
                throw new DadosInvalidosException(CodigosErro.ERRO_2500);
            }

            // A description made only of spaces is rejected the same way as an empty one.
            if (this.Descricao.Trim() == string.Empty)
                throw new DadosInvalidosException("59508", new string[1] { this.Codigo });

            // The untrimmed description must be between 1 and 50 characters.
            if (!Validador.TamanhoMaximoPermitido(this.Descricao, 1, 50))
                throw new DadosInvalidosException(CodigosErro.ERRO_2501);


            // The change date is stamped here, before the base validation, so every validated save
            // carries the current time.
            this.DataAlteracao = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// Inserts the record directly with the query reader's insert command instead of the base
        /// Salva. It returns true only if at least one row was affected; validation errors, SQL
        /// errors and an existing record all give false.
        /// </summary>
        public bool InsereDepartamentoSemModoSupervisao()
        {
            bool sucesso = false;
            try
            {

                this.ValidaSalvar();

                // Only new records are inserted; for an existing record it returns false with no
                // database call.
                if (!this.NovoRegistro)
                    return false;

                this.ValidaInserir();

                SqlParameter[] parametros = ObtemParametros();

                this.AbreConexaoParaMetodo();

                // The insert constant name is resolved by the query reader into the SQL text for
                // this instance's Tipo, and that text becomes the command text below.
                string nomeMetodo = this.ObtemNomeConstanteInserir();

                nomeMetodo = LeitorQuery.ObtemInstancia().ObtemQuery(nomeMetodo,this.Tipo);

                int resultado;
                using (SqlCommand comando = new SqlCommand(nomeMetodo, this.Conexao))
                {
                    comando.CommandTimeout = TIME_OUT_CMD_SQL;
                    comando.Parameters.AddRange(parametros);
                    resultado = comando.ExecuteNonQuery();
                }

                sucesso = resultado > 0;
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Negocio, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                // The connection opened for this method is released on every path, including the
                // early return and the error path.
                this.FinalizaConexao();
            }
            return sucesso;
        }
        public override bool Exclui()
        {
            // Deletion is left entirely to the base class.
            return base.Exclui();
        }
        private void ExcluirAssociacaoOrgaoInspecaoEstadual()
        {
            // The delete query gets the full parameter set built from the current fields, so
            // Codigo must hold the target record.
            SqlParameter[] parametros = this.ObtemParametros();
            this.Executa(CamposProcessoSQL.ExcluirAssociacaoDeptOrgaoInspecaoEstadual, parametros, false);
        }

        public void ExcluiBalanca()
        {
            using (BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
            {
                // The scale codes are read before the delete runs, so the log entry can name them;
                // Codigo must parse as an integer for this lookup.
                List<string> lstBalancas = balancaNegocio.ConsultaBalancaPorCodDepartamento(Convert.ToInt32(this.Codigo)).Select(b => b.Codigo).ToList();
                LoggerApp.GeraLog(string.Format(TraducaoAlnolor.TraduzTagCache(2002236, "As balanças {0} foram excluidas por que o departamento {1} foi excluido - Loja {2}XX"), string.Join(", ", lstBalancas), this.Codigo, this.NumeroUnidadeNegocio), Alnolor.Componentes.Logger.CategoriaLogAplicacao.Exclusao, (int?)null, this.Codigo, InformacoesMGV.CodigoUsuarioCorrente, true, true);
            }

            SqlParameter[] parametros = this.ObtemParametros();
            // The scale delete is keyed by the current fields' parameters, as in ExcluiItem.
            this.Executa(CamposProcessoSQL.ExcluirBalancaPorDepartamento, parametros, false);
        }

        public void ExcluiItem()
        {
            // Removes items tied to the current Codigo, using the same parameter set built by
            // ObtemParametros.
            SqlParameter[] parametros = this.ObtemParametros();
            this.Executa(CamposProcessoSQL.ExcluirItemPorDepartamento, parametros, false);
        }

        /// <summary>
        /// Builds a TO from one row of any query that returns all seven DPA columns. A DBNull in a
        /// numeric or date column makes Convert throw InvalidCastException.
        /// </summary>
        public DeteccaoPromoAutTO MontaTO(DataRow drDados)
        {
            DeteccaoPromoAutTO nDeteccaoPromoAutTO = new DeteccaoPromoAutTO();

            nDeteccaoPromoAutTO.Codigo = drDados[CamposEntidade.DPA_CODIGO].ToString();
            nDeteccaoPromoAutTO.DataAlteracao = Convert.ToDateTime(drDados[CamposEntidade.DPA_DATA_ALTERACAO]);
            nDeteccaoPromoAutTO.Descricao = Convert.ToString(drDados[CamposEntidade.DPA_DESCRICAO]);
            nDeteccaoPromoAutTO.PercentualMinimo = Convert.ToInt32(drDados[CamposEntidade.DPA_PERCENTUAL_MINIMO]);
            nDeteccaoPromoAutTO.GranularidadePeriodoMaximo = (EnumGranularidadeConfPromoAutomatica)Convert.ToInt32(drDados[CamposEntidade.DPA_TIPO_PERIODO_MAXIMO]);
            nDeteccaoPromoAutTO.PeriodoMaximo = Convert.ToInt32(drDados[CamposEntidade.DPA_PERIODO_MAXIMO]);
            nDeteccaoPromoAutTO.QtdMaximaItens = Convert.ToInt32(drDados[CamposEntidade.DPA_QTD_MAX_ITENS]);

            return nDeteccaoPromoAutTO;
        }

        /// <summary>
        /// Imports one row from a department layout, taking the code from DPT_CODIGO and the
        /// description from DPT_NOME, then inserts or updates it through Salva.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            //Define campos
            this.Codigo = dados[CamposEntidade.DPT_CODIGO].ToString();

            int codigoFiltro;
            // A code that does not parse leaves codigoFiltro at 0, so the existence check filters
            // on "DPA_CODIGO = 0".
            int.TryParse(this.Codigo, out codigoFiltro);
            DataSet dados2 = base.ListaRegistros(this.Chave, this.Tabela, this.Chave + " = " + codigoFiltro, this.Chave, this.Transaction);
            // The record is treated as existing only when the key query returns at least one row,
            // and that decides whether Salva inserts or updates.
            if (dados2.Tables.Count > 0 && dados2.Tables[0].Rows.Count > 0)
                this.NovoRegistro = false;
            else
                this.NovoRegistro = true;

            this.Descricao = dados[CamposEntidade.DPT_NOME].ToString();
            // Settings other than description and date keep whatever values the instance already
            // holds when Salva runs.
            this.DataAlteracao = DateTime.Now;
            this.Salva();
        }

        /// <summary>
        /// Carrega uma lista de TOs com todos os DeteccaoPromoAut's cadastrado nesta Unidade.
        /// </summary>
        /// <returns>Retorna uma lista de TOs.</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> nLista = new List<AbstractTO>();
            // A result with no tables yields an empty list instead of an error.
            DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarTodos);
            if (dsRegistros.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                {
                    nLista.Add(MontaTO(dr));
                }
            }
            return nLista;
        }

        /// <summary>
        /// Seleciona todos os registros de departamentos do fecth sem associação de supervisão - para atualizar. 
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> SelecionaTodosDepartamentosSemModoSupervisao()
        {
            List<AbstractTO> nLista = new List<AbstractTO>();

            try
            {
                // Unlike the other list methods, this one opens its own connection and runs the
                // query reader's SQL text directly through a data adapter.
                using (DataSet dsRegistros = new DataSet())
                {
                    this.AbreConexaoParaMetodo();

                    string nomeMetodo = LeitorQuery.ObtemInstancia().ObtemQuery(CamposProcessoSQL.SelecionarTodosDepartamentosSemSupervisao, this.Tipo);
                    // If the query reader has no text for this name, nothing runs and an empty
                    // list is returned.
                    if (nomeMetodo != string.Empty)
                    {
                        using (SqlCommand comando = new SqlCommand(nomeMetodo, this.Conexao))
                        {
                            comando.CommandTimeout = TIME_OUT_CMD_SQL;
                            using (SqlDataAdapter adaptador = new SqlDataAdapter(comando))
                            {
                                adaptador.Fill(dsRegistros);
                            }
                        }
                        
                        if (dsRegistros.Tables.Count > 0)
                        {
                            foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                            {
                                nLista.Add(MontaTO(dr));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.Negocio, ex, GetType().ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                ChamaErroEvento();
            }
            finally
            {
                this.FinalizaConexao();
            }

            return nLista;
        }

        /// <summary>
        /// Seleciona os departamentos que estão aassociados a uma balança.
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> SelecionaDepartamentosAssociadosABalanca()
        {
            List<AbstractTO> nLista = new List<AbstractTO>();
            // Same mapping as SelecionaTOs, applied to the rows of the scale-association query.
            DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarAssociadosBalanca);
            if (dsRegistros.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                {
                    nLista.Add(MontaTO(dr));
                }
            }
            return nLista;
        }

        /// <summary>
        /// Seleciona os departamentos associados a um item.
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> SelecionaDepartamentosAssociadosAItem()
        {
            List<AbstractTO> nLista = new List<AbstractTO>();
            // Same mapping as SelecionaTOs, applied to the rows of the item-association query.
            DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarAssociadosItem);
            if (dsRegistros.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                {
                    nLista.Add(MontaTO(dr));
                }
            }
            return nLista;
        }

        /// <summary>
        /// Converts a period to minutes by its unit: 2 in Hora gives 120, and 2 in Dia gives 2 * 60
        /// * 24 = 2880. Any other enum value returns the period unchanged, which treats it as
        /// minutes; large day counts can overflow int.
        /// </summary>
        public int CalculaMinutosPeriodo(int periodo, EnumGranularidadeConfPromoAutomatica granularidade)
        {
            switch (granularidade)
            {
                case EnumGranularidadeConfPromoAutomatica.Minuto:
                    return periodo;
                case EnumGranularidadeConfPromoAutomatica.Hora:
                    return periodo * 60;
                case EnumGranularidadeConfPromoAutomatica.Dia:
                    return periodo * 60 * 24;
                default:
                    return periodo;
            }
        }

        /// <summary>
        /// Moves dataInicial forward by the configured maximum period, or backward when subtrair is
        /// true. Example: PeriodoMaximo 3 with Dia and subtrair true gives AddDays(-3). An unknown
        /// unit falls back to hours.
        /// </summary>
        public DateTime CalculaDatavigenciaPromocao(DateTime dataInicial, DeteccaoPromoAutTO configuracao, bool subtrair = false)
        {
            var multiplicador = subtrair ? -1 : 1;
            switch (configuracao.GranularidadePeriodoMaximo)
            {
                case EnumGranularidadeConfPromoAutomatica.Minuto:
                    return dataInicial.AddMinutes(configuracao.PeriodoMaximo * multiplicador);
                case EnumGranularidadeConfPromoAutomatica.Hora:
                    return dataInicial.AddHours(configuracao.PeriodoMaximo * multiplicador);
                case EnumGranularidadeConfPromoAutomatica.Dia:
                    return dataInicial.AddDays(configuracao.PeriodoMaximo * multiplicador);
                default:
                    return dataInicial.AddHours(configuracao.PeriodoMaximo * multiplicador);
            }
        }

        /// <summary>
        /// Looks up one configuration by code and returns null when the query returns no table or
        /// no row; otherwise only the first row is mapped.
        /// </summary>
        public DeteccaoPromoAutTO SelecionaPorCodigo(int codigo)
        {
            DeteccaoPromoAutTO nDeteccaoPromoAutTO = null;
            using (DeteccaoPromoAutNegocio deteccaoPromoAutNegocio = new DeteccaoPromoAutNegocio(NumeroUnidadeNegocio))
            {
                nDeteccaoPromoAutTO = new DeteccaoPromoAutTO();
                SqlParameter[] parametros = this.ObtemParametros();
                // The other six parameters still come from this instance's current fields; only
                // the code parameter is replaced with the requested value.
                parametros[0] = new SqlParameter("@" + CamposEntidade.DPA_CODIGO, codigo);
                DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarPorCodigo, parametros);
                if (dsRegistros.Tables.Count > 0)
                {
                    if (dsRegistros.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = dsRegistros.Tables[0].Rows[0];
                        nDeteccaoPromoAutTO = MontaTO(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            return nDeteccaoPromoAutTO;
        }

        public DeteccaoPromoAutTO SelecionaPorDepartamento(int codigoDepartamento)
        {
            DeteccaoPromoAutTO nDeteccaoPromoAutTO = null;
            using (DeteccaoPromoAutNegocio deteccaoPromoAutNegocio = new DeteccaoPromoAutNegocio(NumeroUnidadeNegocio))
            {
                nDeteccaoPromoAutTO = new DeteccaoPromoAutTO();
                SqlParameter[] parametros = this.ObtemParametros();
                // Index 0 is replaced by a DPT_CODIGO parameter holding the department code, so
                // this query receives that value plus the six non-key parameters from the current
                // fields.
                parametros[0] = new SqlParameter("@" + CamposEntidade.DPT_CODIGO, codigoDepartamento);
                DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarPorDepartamento, parametros);
                if (dsRegistros.Tables.Count > 0)
                {
                    if (dsRegistros.Tables[0].Rows.Count > 0)
                    {
                        DataRow dr = dsRegistros.Tables[0].Rows[0];
                        nDeteccaoPromoAutTO = MontaTO(dr);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
            }
            return nDeteccaoPromoAutTO;
        }

        /// <summary>
        /// Keys each TO by its code. Dictionary.Add throws ArgumentException if the query returns
        /// the same code twice.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            DeteccaoPromoAutTO nDeteccaoPromoAutTO;
            IDictionary<string, AbstractTO> nDicionario = new Dictionary<string, AbstractTO>();

            DataSet dsRegistros = this.Seleciona(CamposProcessoSQL.SelecionarTodos);
            if (dsRegistros.Tables.Count > 0)
            {
                foreach (DataRow dr in dsRegistros.Tables[0].Rows)
                {
                    // Monta TO.
                    nDeteccaoPromoAutTO = this.MontaTO(dr);

                    // Adiciona Objeto no Dicionario.
                    nDicionario.Add(nDeteccaoPromoAutTO.Codigo, nDeteccaoPromoAutTO);
                }
            }
            return nDicionario;
        }

        public void ExportaDepartamento(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Exports every record returned by SelecionaTOs.
            List<AbstractTO> itensParaExportar = SelecionaTOs();
            ExportaDepartamento(itensParaExportar, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaDepartamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // The export goes through the department exporter and department file layout for this
            // business unit, with the type chosen by tipoExportacao.
            Negocio.Exportacao.ExportacaoDepartamento exportacao = new Negocio.Exportacao.ExportacaoDepartamento(exportaArquivoTO, new Negocio.Importacao.LayoutArquivoDepartamento(), this.NumeroUnidadeNegocio);
            ExportaEntidade<DepartamentoTO>(tipoExportacao, exportacao, itensParaExportar);
        }

        /// <summary>
        /// Controla se o sistema está operando em modo de adição de funcionalidades do sistema no "modo Auditoria" ou não.
        /// </summary>
        public bool AtivaModoAuditoria { get; set; }

        // Implementação apenas para as propriedades do ICadastro que o AbstractNegocio não contém.
        #region ICadastro Members

        int ICadastro.ValorCampoSequencial
        {
            // This and the following explicit ICadastro members only pass reads, writes and calls
            // through to the matching AbstractNegocio members, so behavior is the same whether the
            // object is used through the interface or the base class.
            get
            {
                return base.ValorCampoSequencial;
            }
            set
            {
                base.ValorCampoSequencial = value;
            }
        }

        string ICadastro.IndiceAtual
        {
            get
            {
                return base.IndiceAtual;
            }
            set
            {
                base.IndiceAtual = value;
            }
        }

        bool ICadastro.NovoRegistro
        {
            get
            {
                return base.NovoRegistro;
            }
            set
            {
                base.NovoRegistro = value;
            }
        }

        string ICadastro.Chave
        {
            get
            {
                return base.Chave;
            }
            set
            {
                base.Chave = value;
            }
        }

        string ICadastro.MensagemErroCadastro
        {
            get
            {
                return base.MensagemErroCadastro;
            }
            set
            {
                base.MensagemErroCadastro = value;
            }
        }

        Exception ICadastro.UltimaExcecao
        {
            get
            {
                return base.UltimaExcecao;
            }
            set
            {
                base.UltimaExcecao = value;
            }
        }

        string ICadastro.Ordem
        {
            get
            {
                return base.Ordem;
            }
            set
            {
                base.Ordem = value;
            }
        }

        string ICadastro.CamposCadastro
        {
            get
            {
                return base.CamposCadastro;
            }
            set
            {
                base.CamposCadastro = value;
            }
        }

        string ICadastro.Join
        {
            get
            {
                return base.Join;
            }
            set
            {
                base.Join = value;
            }
        }

        string ICadastro.GroupBy
        {
            get
            {
                return base.GroupBy;
            }
            set
            {
                base.GroupBy = value;
            }
        }

        bool ICadastro.UtilizaSP
        {
            get
            {
                return base.UtilizaSP;
            }
            set
            {
                base.UtilizaSP = value;
            }
        }

        bool ICadastro.RealizaAuditoria
        {
            get
            {
                return base.RealizaAuditoria;
            }
            set
            {
                base.RealizaAuditoria = value;
            }
        }

        string ICadastro.NomeCampoSequencial
        {
            get
            {
                return base.NomeCampoSequencial;
            }
            set
            {
                base.NomeCampoSequencial = value;
            }
        }

        void ICadastro.Anterior(SqlTransaction transacao)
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

        void ICadastro.Primeiro(SqlTransaction transacao)
        {
            base.Primeiro(transacao);
        }

        void ICadastro.Proximo(SqlTransaction transacao)
        {
            base.Proximo(transacao);
        }

        string ICadastro.ProximoCodigoParaCadastro(SqlTransaction transaction, bool campoInteiro)
        {
            return base.ProximoCodigoParaCadastro(transaction, campoInteiro);
        }

        int ICadastro.QuantidadeRegistros(SqlTransaction transacao)
        {
            return base.QuantidadeRegistros(transacao);
        }

        int ICadastro.RetornaChecksumTabela(SqlTransaction transacao)
        {
            return base.RetornaChecksumTabela(transacao);
        }

        void ICadastro.Ultimo(SqlTransaction transacao)
        {
            base.Ultimo(transacao);
        }

        bool ICadastro.ValidaChave(int Codigo)
        {
            return base.ValidaChave(Codigo);
        }



        #endregion

        #region IAcessoBanco Members

        /// <summary>
        /// Like the ICadastro region, each explicit IAcessoBanco member forwards unchanged to
        /// AbstractNegocio, covering connection settings, command execution and the ListaRegistros
        /// overloads.
        /// </summary>
        bool IAcessoBanco.TrabalharDesconectado
        {
            get
            {
                return base.TrabalharDesconectado;
            }
            set
            {
                base.TrabalharDesconectado = value;
            }
        }

        string IAcessoBanco.StringConexao
        {
            get
            {
                return base.StringConexao;
            }
            set
            {
                base.StringConexao = value;
            }
        }

        SqlConnection IAcessoBanco.Conexao
        {
            get
            {
                return base.Conexao;
            }
            set
            {
                base.Conexao = value;
            }
        }

        string IAcessoBanco.CamposListaRegistro
        {
            get
            {
                return base.CamposListaRegistro;
            }
            set
            {
                base.CamposListaRegistro = value;
            }
        }

        bool IAcessoBanco.ControleTransacionalViaSQLTransaction
        {
            get
            {
                return base.ControleTransacionalViaSQLTransaction;
            }
            set
            {
                base.ControleTransacionalViaSQLTransaction = value;
            }
        }

        bool IAcessoBanco.UtilizaConexaoMatriz
        {
            get
            {
                return base.UtilizaConexaoMatriz;
            }
            set
            {
                base.UtilizaConexaoMatriz = value;
            }
        }

        int IAcessoBanco.NumeroUnidadeNegocio
        {
            get
            {
                return base.NumeroUnidadeNegocio;
            }
            set
            {
                base.NumeroUnidadeNegocio = value;
            }
        }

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

        DataSet IAcessoBanco.ListaRegistros(string Campos, string Tabela, string Filtro, string Ordem, bool baixarNivelIsolamento = false)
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

        #endregion

        /// <summary>
        /// Classe utilizada para armazenar todas as constantes associadas a TI.PEI.4024-AE - Promoções automáticas
        /// </summary>
        public static class CONSTANTES
        {
            /// <summary>
            /// Bounds for the settings: percentage 1 to 100, item count 1 to 20, and maximum period
            /// 1 to 24 when measured in hours or 1 to 10 when measured in days.
            /// </summary>
            public const int PercentualMinimo = 1;
            public const int PercentualMaximo = 100;
            public const int QtdItensMinima = 1;
            public const int QtdItensMaxima = 20;
            public readonly static decimal PeridoMaximo_MinimoEmHoras = 1;
            public readonly static decimal PeridoMaximo_MaximoEmHoras = 24;
            public readonly static decimal PeridoMaximo_MinimoEmDias = 1;
            public readonly static decimal PeridoMaximo_MaximoEmDias = 10;
        }
    }
}
