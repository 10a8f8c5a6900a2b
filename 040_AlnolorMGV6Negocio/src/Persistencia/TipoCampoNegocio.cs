using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia {
    /// <summary>
    /// Negociocio da tabela tbTipoCampo
    /// </summary>
    public class TipoCampoNegocio : AbstractNegocio {
        /// <summary>
        /// Entidade da classe TipoCampoNegocio
        /// </summary>
        public TipoCampoTO tipoCampoTO;

        /// <summary>
        /// The table and key are set as literals rather than from a table object, so renames in the
        /// schema must be mirrored here.
        /// </summary>
        private void ConstroiClasse() {
            Tabela = "tbTipoCampo";
            Chave = "TCP_CODIGO";
            tipoCampoTO = new TipoCampoTO();
        }

        /// <summary>
        /// Construtor da classe TipoCampoNegocio com informação do número da unidade do negócio
        /// </summary>
        /// <param name="numeroUnidadeNegocio"></param>
        public TipoCampoNegocio(int numeroUnidadeNegocio)
            : base(numeroUnidadeNegocio) {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe TipoCampoNegocio
        /// </summary>
        public TipoCampoNegocio() {
            ConstroiClasse();
        }

        /// <summary>
        /// Atribui os valores padrões para as informações da entidade
        /// TipoCampoNegocio.tipoCampoTO
        /// </summary>
        /// <returns></returns>
        public TipoCampoTO ValorPadrao() {
            tipoCampoTO.Codigo = String.Empty;
            tipoCampoTO.Campo = String.Empty;
            // DateTime.Now is taken on each call, so a cleared record gets the time of the clear,
            // not of the save.
            tipoCampoTO.Data = DateTime.Now;
            tipoCampoTO.Observacao = String.Empty;
            return tipoCampoTO;
        }

        /// <summary>
        /// Recebe a situação do parametro de acordo com a consulta, 
        /// realiza a atualização da situação do banco.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados) {
            if (dados.Tables[0].Rows.Count > 0) {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["TCP_CODIGO"].ToString();
                tipoCampoTO = MontaTo(drAtual);
                // NovoRegistro decides whether the base class inserts or updates on save.
                NovoRegistro = false;
            } else {
                ValorPadrao();
                NovoRegistro = true;
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Converte o DataRow passado como parametro.
        /// </summary>
        /// <param name="drAtual"></param>
        private TipoCampoTO MontaTo(DataRow drAtual) {
            TipoCampoTO tipoCampoTO = new TipoCampoTO();
            tipoCampoTO.Codigo = drAtual["TCP_CODIGO"].ToString();
            tipoCampoTO.Campo = drAtual["TCP_CAMPO"].ToString();
            tipoCampoTO.Observacao = drAtual["TCP_OBSERVACAO"].NullAsString();
            // Convert.ToDateTime throws on a DBNull TCP_DATA, so the column must never be null.
            tipoCampoTO.Data = Convert.ToDateTime(drAtual["TCP_DATA"]);
            return tipoCampoTO;
        }

        /// <summary>
        /// Limpa os campos, para deixar o formulario com os valores default.
        /// </summary>
        public override void LimpaCampos() {
            Codigo = String.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Retorna array de parametros de acordo com a entidade atual
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros() {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@TCP_CODIGO", tipoCampoTO.Codigo);
            parametros[1] = new SqlParameter("@TCP_CAMPO", tipoCampoTO.Campo);
            parametros[2] = new SqlParameter("@TCP_OBSERVACAO", tipoCampoTO.Observacao);
            parametros[3] = new SqlParameter("@TCP_DATA", tipoCampoTO.Data);
            return parametros;
        }

        /// <summary>
        /// Seleciona os TO da tabela tbTipoCampo
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs() {
            List<AbstractTO> lstTo = new List<AbstractTO>();

            // The "selecionarTodos" name selects a query the base class resolves, rather than SQL
            // text.
            DataSet dados = base.Seleciona("selecionarTodos");
            if (dados.Tables.Count > 0) {
                foreach (DataRow drAtual in dados.Tables[0].Rows) {
                    lstTo.Add(MontaTo(drAtual));
                }
            }

            return lstTo;
        }

        /// <summary>
        /// Seleciona as informações da tabela tbTipoCampo pelo codigo informado
        /// </summary>
        /// <param name="codigo"></param>
        /// <returns></returns>
        public TipoCampoTO SelecionaPorCodigo(int codigo) {
            TipoCampoTO tipoCampoTO = null;
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@TCP_CODIGO", codigo);
            DataSet dados = base.Seleciona("selecionarPorCodigo", parametros);
            // Exactly one row is required; zero or several matches both return null.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count == 1) {
                tipoCampoTO = MontaTo(dados.Tables[0].Rows[0]);
            }
            return tipoCampoTO;
        }
    }
}
