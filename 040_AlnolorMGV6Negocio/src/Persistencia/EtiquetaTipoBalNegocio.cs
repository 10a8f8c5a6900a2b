/*
 * Stores pairs of ETQ_CODIGO and TPB_CODIGO in tbCompatEtiqTipoBal, keyed by CTB_CODIGO, with new
 * rows inserted through the base auto-increment path. The public etiquetaTipoBalTO holds the
 * current pair: AtualizaDados and ValorPadrao fill it, and ObtemParametros turns it into
 * parameters. SalvaLista makes the stored pairs for one ETQ_CODIGO match a given list of
 * TipoBalancaTO inside one transaction, deleting rows whose type is not in the list and inserting
 * list entries that have no row yet.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using System.Reflection;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class EtiquetaTipoBalNegocio : AbstractNegocio
    {
        /// <summary>
        /// Current pair. ValorPadrao resets this same instance in place, so anyone holding a
        /// reference to it sees the reset.
        /// </summary>
        public EtiquetaTipoBalTO etiquetaTipoBalTO;

        private void ConstroiClasse()
        {
            Tabela = "tbCompatEtiqTipoBal";
            Chave = "CTB_CODIGO";
            etiquetaTipoBalTO = new EtiquetaTipoBalTO();
        }

        Dictionary<string, int> FTipoBalDicionario = new Dictionary<string, int>();

        public EtiquetaTipoBalNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public EtiquetaTipoBalNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Changes and returns the existing field instance rather than making a new one.
        /// </summary>
        public EtiquetaTipoBalTO ValorPadrao()
        {
            etiquetaTipoBalTO.Codigo = string.Empty;
            etiquetaTipoBalTO.EtiquetaCodigo = 0;
            etiquetaTipoBalTO.TipoBalCodigo = 0;
            return etiquetaTipoBalTO;
        }

        public override void AtualizaDados(DataSet dados)
        {
            // A found row sets Codigo, the object and NovoRegistro = false. No row puts defaults
            // in place and sets NovoRegistro = true, marking the next save as a new record.
            if (dados.Tables[0].Rows.Count > 0)
            {
                var dr = dados.Tables[0].Rows[0];
                Codigo = dr["CTB_CODIGO"].ToString();
                etiquetaTipoBalTO = MontaTo(dr);
                NovoRegistro = false;
            }
            else
            {
                ValorPadrao();
                NovoRegistro = true;
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Each code is read with ToString and then Convert.ToInt32, so a DBNull column becomes ""
        /// and throws a FormatException.
        /// </summary>
        private EtiquetaTipoBalTO MontaTo(DataRow drAtual)
        {
            var spc = new EtiquetaTipoBalTO();
            spc.Codigo = drAtual["CTB_CODIGO"].ToString();
            spc.EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"].ToString());
            spc.TipoBalCodigo = Convert.ToInt32(drAtual["TPB_CODIGO"].ToString());
            return spc;
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] pms = new SqlParameter[3];
            pms[0] = new SqlParameter("@CTB_CODIGO", etiquetaTipoBalTO.Codigo);
            pms[1] = new SqlParameter("@ETQ_CODIGO", etiquetaTipoBalTO.EtiquetaCodigo);
            pms[2] = new SqlParameter("@TPB_CODIGO", etiquetaTipoBalTO.TipoBalCodigo);
            return pms;
        }
        
        /// <summary>
        /// Inserts go through the base auto-increment insert instead of the default Insere.
        /// </summary>
        internal override void Insere()
        {
            base.InsereComAutoincremento();
        }

        public List<EtiquetaTipoBalTO> SelecionaPorEtiqueta(int codigoEtiqueta)
        {
            var retorno = new List<EtiquetaTipoBalTO>();

            SqlParameter[] pms = new SqlParameter[1];
            pms[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);

            // Every returned row is mapped in order. If the call yields no tables, an empty list
            // comes back.
            DataSet ds = Seleciona("selecionarTipoBalancaPorEtiqueta", pms);

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow row in ds.Tables[0].Rows)
                    retorno.Add(MontaTo(row));
            }

            return retorno;
        }

        public bool SalvaLista(List<TipoBalancaTO> lista, int codigoEtiqueta)
        {
            // The connection is opened and this object joins the transaction before any query
            // runs. That puts the lookup, the deletes and the inserts in one transaction,
            // committed only after both loops.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                transactionFacade.BeginTransaction();
                transactionFacade.Adiciona(this);

                bool flgEncontrou;
                // The stored rows are read once, and both loops compare against this snapshot. A
                // code repeated in lista that is not yet stored is therefore inserted once for
                // each time it appears. Example: stored {1,2} and list {2,3} delete the row for 1,
                // keep 2 and insert 3.
                List<EtiquetaTipoBalTO> etiquetas = SelecionaPorEtiqueta(codigoEtiqueta);
                foreach (EtiquetaTipoBalTO etb in etiquetas)
                {
                    flgEncontrou = false;
                    foreach (TipoBalancaTO tb in lista)
                    {
                        // tb.Codigo is converted with Convert.ToInt32, so a code that is not a
                        // number throws and goes to the general catch, which rolls back.
                        if (etb.TipoBalCodigo == Convert.ToInt32(tb.Codigo))
                        {
                            flgEncontrou = true;
                            break;
                        }
                    }
                    if (!flgEncontrou)
                    {
                        // Deleta etiquetas e tipos de balanca no banco de dados
                        SqlParameter[] pms = new SqlParameter[1];
                        pms[0] = new SqlParameter("@CTB_CODIGO", etb.Codigo);
                        ExecutaEscalar("excluir", pms, false);
                    }
                }

                // Grava etiquetas e tipos de balanca no banco de dados
                foreach (TipoBalancaTO tb in lista)
                {
                    flgEncontrou = false;
                    foreach (EtiquetaTipoBalTO etb in etiquetas)
                    {
                        if (etb.TipoBalCodigo == Convert.ToInt32(tb.Codigo))
                        {
                            flgEncontrou = true;
                            break;
                        }
                    }
                    if (!flgEncontrou)
                    {
                        SqlParameter[] pms = new SqlParameter[2];
                            pms[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
                            pms[1] = new SqlParameter("@TPB_CODIGO", tb.Codigo);
                        ExecutaEscalar("inserir", pms, false);
                    }
                }
                transactionFacade.CommitTransaction();
            }
            catch (SqlException sqexc)
            {
                // Realiza o Rollback caso ocorra alguma exceçãoo.
                transactionFacade.RollBackTransaction();
                // After a SqlException the transaction is rolled back, the error goes to TrataErro
                // and is logged, and false is returned.
                TrataErro(sqexc);
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro,
                    sqexc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception exc)
            {
                // Realiza o Rollback caso ocorra alguma exceçãoo.
                transactionFacade.RollBackTransaction();
                // For any other exception: roll back, log and store the message. The exception is
                // rethrown unless ChamaErroEvento returns true, in which case false is returned.
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro,
                    exc, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name,
                    InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = exc.Message;
                if (!ChamaErroEvento())
                    throw exc;
                return false;
            }
            finally
            {
                // Runs on every path, including the rethrow, so the connection opened above is
                // always released.
                FinalizaConexao();
            }

            return true;
        }
    }
}
