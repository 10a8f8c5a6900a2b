/*
 * Keeps the links between a communication configuration and departments in tbCfgComunicacaoDepto
 * (key CCD_CODIGO). State lives in the base Codigo plus CodComunicacao and CodDepartamento, and
 * ObtemParametros reads all three. ExcluirPorCodigoConfComunicacao sets CodComunicacao and then
 * sends those parameters. ConsultaCodigosDepartamentos reads department codes either from the
 * database or from an already loaded DataSet. ExportaCfgAgendamento appends this table's data to
 * an export DataSet under the same table name.
 */
using System;
using System.Data;
using Alnolor.Componentes;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfComunicacaoDeptoNegocio : AbstractNegocio
    {
        private void ConstroiClasse()
        {
            Tabela = "tbCfgComunicacaoDepto";
            Chave = "CCD_CODIGO";
        }

        /// <summary>
        /// Both codes start at 0, the same value LimpaCampos restores.
        /// </summary>
        private int FCodComunicacao = 0;
        private int FCodDepartamento = 0;

        #region Construtores

        public ConfComunicacaoDeptoNegocio()
        {
            ConstroiClasse();
        }

        public ConfComunicacaoDeptoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region Propriedades
        public int CodComunicacao
        {
            get { return FCodComunicacao; }
            set { FCodComunicacao = value; }
        }

        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }
        #endregion

        #region Métodos
        /// <summary>
        /// Only the first row is read. With no row, LimpaCampos raises the empty-record event, and
        /// the data-updated event follows in either case.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CCD_CODIGO"].ToString();
                CodComunicacao = Convert.ToInt32(drAtual["CCO_CODIGO"]);
                CodDepartamento = Convert.ToInt32(drAtual["DPT_CODIGO"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodComunicacao = 0;
            CodDepartamento = 0;
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@"+this.Chave, this.Codigo);
            parametros[1] = new SqlParameter("@CCO_CODIGO", this.CodComunicacao);
            parametros[2] = new SqlParameter("@DPT_CODIGO", this.CodDepartamento);

            return parametros;
        }

        /// <summary>
        /// Método que exclue as configurações de departamentos a partir do código de configução de comunicação
        /// </summary>
        public void ExcluirPorCodigoConfComunicacao(ConfiguracaoComunicacaoTO configuracaoComunicacaoTO)
        {
            // The configuration's Codigo string is parsed as an int, so a non-numeric value
            // throws. The parameters sent also carry the current Codigo and CodDepartamento.
            this.CodComunicacao = Convert.ToInt32(configuracaoComunicacaoTO.Codigo);
            this.Executa("excluirPorCodigoConfComunicacao", this.ObtemParametros(), false);
        }

        /// <summary>
        /// Método que retorna lista com os codigos de departamento para a configuração de comunicação informada.
        /// </summary>
        /// <param name="codigoConfComunicacao">Codigo da configuração de comunicação onde esta a lista de departamentos</param>
        public List<int> ConsultaCodigosDepartamentos(int codigoConfComunicacao, DataSet dsDadosCfg = null)
        {
            DataSet dsCodigosDepartamentos = null;
            // Without a supplied DataSet the database is queried. Otherwise the table named after
            // Tabela is merged into a new DataSet, and if that table is missing the result is an
            // empty list.
            if (dsDadosCfg == null)
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@CCO_CODIGO", codigoConfComunicacao);
                dsCodigosDepartamentos = Seleciona("consultaCodigosDepartamentos", parametros);
            }
            else
            {
                if (dsDadosCfg.Tables.Contains(base.Tabela))
                {
                    dsCodigosDepartamentos = new DataSet();
                    dsCodigosDepartamentos.Merge(dsDadosCfg.Tables[base.Tabela]);
                }
            }

            List<int> listaCodigosDepartamentos = new List<int>();
            if (dsCodigosDepartamentos != null && dsCodigosDepartamentos.Tables.Count > 0 && dsCodigosDepartamentos.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in dsCodigosDepartamentos.Tables[0].Rows)
                {
                    bool leDado = true;
                    // Rows are filtered by CCO_CODIGO only when that column exists; otherwise
                    // every row is kept. For example, supplied rows (CCO 3, DPT 10) and (CCO 4,
                    // DPT 11) with code 3 give [10].
                    if(dr.Table.Columns.Contains("CCO_CODIGO"))
                        leDado = Convert.ToInt32(dr["CCO_CODIGO"]) == codigoConfComunicacao;

                    if (leDado)
                        listaCodigosDepartamentos.Add(Convert.ToInt32(dr["DPT_CODIGO"]));
                }
            }

            return listaCodigosDepartamentos;
        }
        /// <summary>
        /// Método só para copiar o método de seleção desta tabela para a Exportação de Configuração
        /// </summary>
        public void ExportaCfgAgendamento(DataSet ds)
        {
            // Tables.Add creates a table named like Tabela, which ConsultaCodigosDepartamentos
            // later looks for. It throws if ds already has a table with that name.
            DataSet _ds = Seleciona("consultaDadosParaExportarNoWizard", (SqlParameter[])null);
            ds.Tables.Add(Tabela).Merge(_ds.Tables[0]);
        }
        #endregion
    }
}
