/*
 * Manages the lifecycle of comandas tied to a scale (balança) against the tbComanda table,
 * converting between DataRow values and ComandaTO and sending the current Entidade to the database
 * through the inherited save path. RegistraComandaBalanca either reuses the number the scale
 * already holds or reserves the next free number and saves a new open comanda. FechaComanda and
 * CancelaComanda only act on a comanda that is still open for that scale; they save the new status
 * and then hand the comanda code to a linked TransacaoBalancaNegocio. Entidade is shared state:
 * every save reads its fields through ObtemParametros, so it must be assigned before Salva is
 * called.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ComandaNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current comanda being edited or saved; ObtemParametros reads from it, and AtualizaDados,
        /// LimpaCampos and the comanda operations replace it.
        /// </summary>
        public ComandaTO Entidade;

        /// <summary>
        /// Shared by both constructors so the table name and key always come from tbComanda,
        /// whichever base constructor ran.
        /// </summary>
        private void ConstroiClasse()
        {
            Entidade = new ComandaTO();
            SQLObj = new tbComanda();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public ComandaNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public ComandaNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Atualiza os campos de acordo com os dados carregados do Banco de Dados.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used; an empty result clears the state instead. The
            // dado-atualizado event fires in both branches, after the clear-state event when there
            // was no row.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["COM_CODIGO"].ToString();
                Entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa os campos da área de edição.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade = new ComandaTO();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Função para obtenção dos parâmetros relativos ao DataSet.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] arParam = new SqlParameter[7];

            // The order and names here must match the columns MontaTO reads back; the nullable
            // dates become DBNull when unset, and Status is sent as its integer value.
            arParam[0] = new SqlParameter(TabelaBase.GetParametro("COM_CODIGO"), Entidade.Codigo);
            arParam[1] = new SqlParameter(TabelaBase.GetParametro("BAL_CODIGO"), Entidade.Balanca);
            arParam[2] = new SqlParameter(TabelaBase.GetParametro("COM_DATA_ABERTURA"), Entidade.DataAbertura);
            arParam[3] = new SqlParameter(TabelaBase.GetParametro("COM_DATA_FECHAMENTO"), Entidade.DataFechamento.NullAsDBNull());
            arParam[4] = new SqlParameter(TabelaBase.GetParametro("COM_NUM_COMANDA_BAL"), Entidade.NumeroComandaBalanca);
            arParam[5] = new SqlParameter(TabelaBase.GetParametro("COM_STATUS"), (int)Entidade.Status);
            arParam[6] = new SqlParameter(TabelaBase.GetParametro("COM_DATA_EXPORTACAO"), Entidade.DataExportacao.NullAsDBNull());

            return arParam;
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTOs = new List<AbstractTO>();

            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(drAtual));
                }
            }

            return listaTOs;
        }

        /// <summary>
        /// filtro and ordem are appended verbatim after " where " and " order by ", so both must be
        /// non-empty SQL fragments or the query text is invalid.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string filtro, string ordem)
        {
            List<AbstractTO> listaTOs = new List<AbstractTO>();

            DataSet ds = Seleciona(SQLObj.QuerySelecionaTodos + " where " + filtro + " order by " + ordem);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(drAtual));
                }
            }

            return listaTOs;
        }

        /// <summary>
        /// Only the two date columns tolerate DBNull here; Convert.ToInt32 and Convert.ToDateTime
        /// throw on DBNull for the other columns. StatusInt is kept equal to the integer value of
        /// Status.
        /// </summary>
        internal ComandaTO MontaTO(DataRow drAtual)
        {
            ComandaTO to = new ComandaTO();
            to.Codigo = drAtual["COM_CODIGO"].ToString();
            to.NumeroComandaBalanca = Convert.ToInt32(drAtual["COM_NUM_COMANDA_BAL"]);
            to.Balanca = Convert.ToInt32(drAtual["BAL_CODIGO"]);
            to.DataAbertura = Convert.ToDateTime(drAtual["COM_DATA_ABERTURA"]);
            to.DataFechamento = drAtual["COM_DATA_FECHAMENTO"].DBNullAsDateTimeNullable();
            to.DataExportacao = drAtual["COM_DATA_EXPORTACAO"].DBNullAsDateTimeNullable();
            to.Status = (EnumStatusComanda)Convert.ToInt32(drAtual["COM_STATUS"]);
            to.StatusInt = (int)to.Status;
            return to;
        }

        public ComandaTO SelecionaPorCodigo(long codigo)
        {
            // The parameter name is used directly rather than through TabelaBase.GetParametro as
            // in ObtemParametros.
            SqlParameter[] parms = { new SqlParameter("COM_CODIGO", codigo) };
            DataSet ds = Seleciona(SQLObj.QuerySelecionaPorCodigo, parms);
            ComandaTO to = null;
            // Returns null when the query yields no table or no row.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                to = MontaTO(ds.Tables[0].Rows[0]);

            return to;
        }

        public int? ObtemProximacomanda()
        {
            // Builds a string of '9' characters whose length is
            // MgvIni.GW_TamanhoCodigoComandaZalvenex and passes its integer value into the
            // next-comanda query; a length beyond the int range would make Convert.ToInt32 throw.
            string zeros = "".CompletaStr('9', MgvIni.GW_TamanhoCodigoComandaZalvenex);
            string sql = string.Format(tbComanda.COMANDOS.Query_next_comanda,Convert.ToInt32(zeros));

            object resultado = ExecutaEscalar(sql, null, false, true);
            // Null or DBNull from the query means no number is available, which
            // RegistraComandaBalanca reports as ErroNenhumaComandaDisponivel.
            if (resultado == null || resultado == DBNull.Value)
                return null;

            return (int)resultado;
        }

        public EnumRetornoComanda RegistraComandaBalanca(int balanca, out int? comandaBalanca)
        {
            comandaBalanca = null;

            string sqlConsultaComanda = string.Format(tbComanda.COMANDOS.Query_consulta_comanda_balanca, balanca);
            object resultado = ExecutaEscalar(sqlConsultaComanda, null, false, true);
            
            // If the scale query returns a value, that number is handed back as a successful
            // opening and no new row is saved.
            if (resultado != null && resultado != DBNull.Value)
            {
                comandaBalanca = Convert.ToInt32(resultado);
                return EnumRetornoComanda.AberturaOK;
            }
            
            resultado = ObtemProximacomanda();

            if (resultado == null)
                return EnumRetornoComanda.ErroNenhumaComandaDisponivel;

            // Codigo is left unset on the new comanda; NovoRegistro is set to true below so the
            // save is treated as an insert.
            ComandaTO comanda = new ComandaTO()
            {
                Balanca = balanca,
                DataAbertura = DateTime.Now,
                NumeroComandaBalanca = Convert.ToInt32(resultado.ToString()),
                Status = EnumStatusComanda.Aberta,
            };

            // Must be assigned before Salva, because the save reads its parameters from Entidade.
            Entidade = comanda;
            NovoRegistro = true;
            if (Salva())
            {
                // The out value is set only after a successful save; on failure it stays null and
                // ErroInternoDoSistema is returned.
                comandaBalanca = Convert.ToInt32(resultado.ToString());
                return EnumRetornoComanda.AberturaOK;
            }

            return EnumRetornoComanda.ErroInternoDoSistema;
        }

        public EnumRetornoComanda FechaComanda(int balanca, int comanda)
        {
            // The query is filtered by scale, comanda number and the Aberta status, so a comanda
            // that is already closed or cancelled is reported as ErroComandaNaoConsta.
            string sqlConsultaComanda = string.Format(tbComanda.COMANDOS.Query_verifica_comanda_balanca, balanca, comanda, (int)EnumStatusComanda.Aberta);
            var ds = Seleciona(sqlConsultaComanda, (SqlParameter[])null, false, true);

            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return EnumRetornoComanda.ErroComandaNaoConsta;

            Entidade = MontaTO(ds.Tables[0].Rows[0]);
            Entidade.DataFechamento = DateTime.Now;
            Entidade.Status = EnumStatusComanda.Fechada;

            // Transactions are checked only after the closing is saved; the result tells whether
            // any transactions exist for this comanda code, not whether closing worked.
            if (Salva())
            {
                using (TransacaoBalancaNegocio tbn = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
                {
                    tbn.Link(this);
                    if (tbn.VerificaSeHaTransacoesParaComanda(Convert.ToInt64(Entidade.Codigo))) 
                        return EnumRetornoComanda.FechamentoOK;
                    else
                        return EnumRetornoComanda.FechamentoOk_SemTransacoo;
                }
            }

            return EnumRetornoComanda.ErroInternoDoSistema;
        }

        public EnumRetornoComanda CancelaComanda(int balanca, int comanda)
        {
            string sqlConsultaComanda = string.Format(tbComanda.COMANDOS.Query_verifica_comanda_balanca, balanca, comanda, (int)EnumStatusComanda.Aberta);
            var ds = Seleciona(sqlConsultaComanda, (SqlParameter[])null, false, true);

            if (ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                return EnumRetornoComanda.ErroComandaNaoConsta;

            Entidade = MontaTO(ds.Tables[0].Rows[0]);
            // Unlike closing, cancelling leaves DataFechamento unchanged.
            Entidade.Status = EnumStatusComanda.Cancelada;

            if (Salva())
            {
                using (TransacaoBalancaNegocio tbn = new TransacaoBalancaNegocio(NumeroUnidadeNegocio))
                {
                    tbn.Link(this);
                    // CancelamentoOk is returned once the status is saved; this call's own result
                    // is not checked.
                    tbn.CancelaTransacoesComanda(Convert.ToInt64(Entidade.Codigo));
                    return EnumRetornoComanda.CancelamentoOk;
                }
            }

            return EnumRetornoComanda.ErroInternoDoSistema;
        }

        public bool MarcaComandaComoExportada(int comandaBal)
        {
            string sqlConsultaComanda = string.Format(tbComanda.COMANDOS.Query_marca_comanda_como_exportada, comandaBal);
            int qtd = Executa(sqlConsultaComanda, (SqlParameter[])null, true);
            // True only when at least one row was affected by the update.
            return qtd > 0;
        }
    }
}
