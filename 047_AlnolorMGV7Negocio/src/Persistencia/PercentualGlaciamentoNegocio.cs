/*
 * Business logic for glaciation percentage records. It builds PercentualGlaciamentoTO objects from
 * rows of the table named by tbPercentualGlaciamento, keyed on PGL_CODIGO. It keeps the record
 * currently loaded in FPercentualGlaciamentoTO and turns it back into SQL parameters when saving.
 * Both constructors call ConstroiClasse, and the query and save methods rely on that setup.
 * Deletion detaches referencing items and deletes the record inside one transaction, and
 * validation checks code, percentage and description before the base checks run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Importacao;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class PercentualGlaciamentoNegocio : AbstractNegocio, IPercentualGlaciamentoNegocio
    {
        /// <summary>
        /// Current record: filled by AtualizaDados, reset by ValorPadrao, and read by
        /// ObtemParametros and ValidaSalvar.
        /// </summary>
        public PercentualGlaciamentoTO FPercentualGlaciamentoTO { get; set; }

        #region Constroi
        private void ConstroiClasse()
        {
            // In design mode none of this setup runs, so SQLObj, table, key and the current TO
            // stay unset for this instance.
            if (!DesignMode)
            {
                SQLObj = new tbPercentualGlaciamento();
                base.Tabela = SQLObj.Nome;
                base.Chave = "PGL_CODIGO";
                FPercentualGlaciamentoTO = new PercentualGlaciamentoTO();
            }
        }

        public PercentualGlaciamentoNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The business unit number passed to the base is later read as NumeroUnidadeNegocio by
        /// Exclui and by the export.
        /// </summary>
        public PercentualGlaciamentoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Selecao dos dados
        public PercentualGlaciamentoTO SelecionaPorCodigo(int codigo)
        {
            var strSQL = SQLObj.QuerySelecionaPorCodigo;
            var sqlParam = new SqlParameter[1];
            sqlParam[0] = new SqlParameter("PGL_CODIGO", codigo);
            var ds = Seleciona(strSQL, sqlParam, true, false);
            // A TO is returned only when there is exactly one table holding exactly one row; zero
            // or several matching rows give null.
            if (ds.Tables.Count == 1 && ds.Tables[0].Rows.Count == 1)
                return MontaTO(ds.Tables[0].Rows[0]);
            return null;
        }

        /// <summary>
        /// Convert.ToDecimal and Convert.ToDateTime throw on a DBNull column, while
        /// Convert.ToString turns DBNull into an empty string.
        /// </summary>
        private PercentualGlaciamentoTO MontaTO(DataRow drAtual)
        {
            var percentualGlaciamentoTO = new PercentualGlaciamentoTO();
            percentualGlaciamentoTO.Codigo = Convert.ToString(drAtual["PGL_CODIGO"]);
            percentualGlaciamentoTO.Descricao = Convert.ToString(drAtual["PGL_DESCRICAO"]);
            percentualGlaciamentoTO.Percentual = Convert.ToDecimal(drAtual["PGL_PERCENTUAL"]);
            percentualGlaciamentoTO.Data = Convert.ToDateTime(drAtual["PGL_DATA"]);

            return percentualGlaciamentoTO;
        }
        #endregion

        #region Metodos Auxiliares

        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is used. An empty table clears the fields
            // instead, and the data-updated event is raised in both cases.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];

                FPercentualGlaciamentoTO = MontaTO(dr);
                Codigo = Convert.ToString(dr["PGL_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        public PercentualGlaciamentoTO ValorPadrao()
        {
            // This mutates and returns the same shared instance rather than a new one, and Data
            // keeps whatever value it had before.
            FPercentualGlaciamentoTO.Codigo = string.Empty;
            FPercentualGlaciamentoTO.Descricao = string.Empty;
            FPercentualGlaciamentoTO.Percentual = 0;

            return FPercentualGlaciamentoTO;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name is built by TabelaBase.GetParametro from its column name, and
            // every value comes from the current record.
            return new SqlParameter[] {
                new SqlParameter(Componentes.TabelaBase.GetParametro("PGL_CODIGO"), FPercentualGlaciamentoTO.Codigo),
                new SqlParameter(Componentes.TabelaBase.GetParametro("PGL_DESCRICAO"), FPercentualGlaciamentoTO.Descricao),
                new SqlParameter(Componentes.TabelaBase.GetParametro("PGL_PERCENTUAL"), FPercentualGlaciamentoTO.Percentual),
                new SqlParameter(Componentes.TabelaBase.GetParametro("PGL_DATA"), FPercentualGlaciamentoTO.Data)
            };
        }

        #region Seleciona TOs
        public override List<AbstractTO> SelecionaTOs()
        {
            var toReturn = new List<AbstractTO>();
            // A fresh tbPercentualGlaciamento is used here instead of the SQLObj field set up by
            // ConstroiClasse.
            Componentes.TabelaBase sqlObj = new tbPercentualGlaciamento();
            var ds = Seleciona(sqlObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    toReturn.Add(MontaTO(dr));
                }
            }
            return toReturn;
        }

        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            var toReturn = new Dictionary<string, AbstractTO>();
            var ds = Seleciona(SQLObj.QuerySelecionaTodos);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var to = MontaTO(dr);
                    // Dictionary.Add throws ArgumentException if two rows share the same Codigo.
                    toReturn.Add(to.Codigo, to);
                }
            }
            return toReturn;
        }

        #endregion
        #endregion

        #region Validações de Negócio
        public override bool Exclui()
        {
            TransactionFacade transacao = TransactionFacade.ObtemInstancia(this);
            var itemNegocio = transacao.Fabrica<ItemNegocio>(base.NumeroUnidadeNegocio);
            // Connected mode is forced during the delete and the caller's setting is restored in
            // finally, whatever the outcome.
            var bolTrabDesconectado = TrabalharDesconectado;
            try
            {
                AbreConexao();
                TrabalharDesconectado = false;
                transacao.BeginTransaction();
                // An empty or non-numeric Codigo makes Convert.ToInt32 throw FormatException,
                // which the general catch turns into an error message and a false result.
                itemNegocio.CodGlaciamento = Convert.ToInt32(Codigo);
                var TOs = itemNegocio.SelecionaTOsPorGlaciamento();
                // Items are detached before the record is deleted and inside the same transaction,
                // so a failed delete also undoes the detachment.
                itemNegocio.DesassociaGlaciamento(TOs, Codigo);
                if (!base.Exclui())
                {
                    transacao.RollBackTransaction();
                    return false;
                }
                else
                    transacao.CommitTransaction();
            }
            catch (SqlException ex)
            {
                transacao.RollBackTransaction();
                // A SqlException is logged and passed to TrataErro, while any other exception only
                // sets MensagemErroCadastro and raises the error event.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodInfo.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                transacao.RollBackTransaction();
                MensagemErroCadastro = ex.Message;
                ChamaErroEvento();
                return false;
            }
            finally
            {
                this.TrabalharDesconectado = bolTrabDesconectado;
                FinalizaConexao();
            }
            return true;
        }

        public override void ValidaSalvar()
        {
            int codigo;
            if (!int.TryParse(FPercentualGlaciamentoTO.Codigo, out codigo))
            {
                // When parsing fails, codigo is 0, and that 0 is what the exception carries.
                throw new DadosInvalidosException(MSG.MSG116788.ToString(), codigo);
            }
            // Valid codes run from 1 to 999999. "1000000" fails here, and "0" or "-5" fail at the
            // next check.
            if (codigo > 999999)
            {
                throw new DadosInvalidosException(MSG.MSG116793.ToString(), codigo);
            }
            if (codigo <= 0)
            {
                throw new DadosInvalidosException(MSG.MSG116794.ToString(), codigo);
            }
            // The allowed range is 0.01 to 99.99 inclusive, so 100 and 0.005 are both rejected.
            if (FPercentualGlaciamentoTO.Percentual < 0.01M || FPercentualGlaciamentoTO.Percentual > 99.99M)
            {
                throw new DadosInvalidosException(MSG.MSG116790.ToString(), codigo);
            }
            if (string.IsNullOrWhiteSpace(FPercentualGlaciamentoTO.Descricao))
            {
                throw new DadosInvalidosException(MSG.MSG116791.ToString(), codigo);
            }
            if (FPercentualGlaciamentoTO.Descricao != null && FPercentualGlaciamentoTO.Descricao.Length > 20)
            {
                // At most 20 characters are allowed, so a 21-character description is rejected.
                throw new DadosInvalidosException(MSG.MSG116792.ToString(), codigo);
            }
            // The base validation runs only after every local check has passed.
            base.ValidaSalvar();
        }

        #endregion


        #region Metodos Exportacao
        public void ExportaGlaciamento(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // This overload exports every record in the table.
            var lstItens = SelecionaTOs();
            this.ExportaGlaciamento(lstItens, exportaArquivoTO, tipoExportacao);
        }

        public void ExportaGlaciamento(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao)
        {
            // Each call builds a new exporter and layout tied to this instance's business unit,
            // then passes them to the generic ExportaEntidade.
            var exportacao = new ExportacaoGlaciamento(exportaArquivoTO, new LayoutArquivoGlaciamento(), base.NumeroUnidadeNegocio);
            this.ExportaEntidade<PercentualGlaciamentoTO>(tipoExportacao, exportacao, itensParaExportar);
        }
        #endregion
    }
}
