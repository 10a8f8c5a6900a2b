/*
 * Maps rows of tbCompatEtiqTipoBal, each pairing an ETQ_CODIGO with a TPB_CODIGO under the key
 * CTB_CODIGO, to EtiquetaTipoBalTO objects for the AbstractNegocio persistence base. The single
 * etiquetaTipoBalTO instance is shared state: AtualizaDados, LimpaCampos and ValorPadrao fill it,
 * and ObtemParametros reads it to build the SQL parameters. SalvaLista works on whole sets
 * instead, syncing in one transaction the stored pairs of one ETQ_CODIGO with a requested list of
 * TipoBalancaTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class EtiquetaTipoBalNegocio : AbstractNegocio, IEtiquetaTipoBalNegocio
    {
        public EtiquetaTipoBalTO etiquetaTipoBalTO { get; set; }

        /// <summary>
        /// Both constructors call this so Tabela and Chave are set and etiquetaTipoBalTO is not
        /// null before ValorPadrao or ObtemParametros use it.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbCompatEtiqTipoBal";
            Chave = "CTB_CODIGO";
            etiquetaTipoBalTO = new EtiquetaTipoBalTO();
        }

        Dictionary<string, int> FTipoBalDicionario = new Dictionary<string, int>();

        public EtiquetaTipoBalNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public EtiquetaTipoBalNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Resets the shared instance in place and returns that same object rather than a new one.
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
            // Only the first row of the first table is read; an empty result instead resets the
            // fields and marks the object as a new record.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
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
        /// Values pass through ToString before Convert.ToInt32, so a null column (DBNull gives an
        /// empty string) or non-numeric text throws FormatException.
        /// </summary>
        private EtiquetaTipoBalTO MontaTo(DataRow drAtual)
        {
            EtiquetaTipoBalTO to = new EtiquetaTipoBalTO();
            to.Codigo = drAtual["CTB_CODIGO"].ToString();
            to.EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"].ToString());
            to.TipoBalCodigo = Convert.ToInt32(drAtual["TPB_CODIGO"].ToString());
            return to;
        }

        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Parameter values come from etiquetaTipoBalTO, so it must be filled before the base class
        /// saves.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] ParametrosCampos = new SqlParameter[]
            {
                new SqlParameter("@CTB_CODIGO", etiquetaTipoBalTO.Codigo),
                new SqlParameter("@ETQ_CODIGO", etiquetaTipoBalTO.EtiquetaCodigo),
                new SqlParameter("@TPB_CODIGO", etiquetaTipoBalTO.TipoBalCodigo)
            };
            return ParametrosCampos;
        }

        internal override void Insere()
        {
            InsereComAutoincremento();
        }

        public List<EtiquetaTipoBalTO> SelecionaPorEtiqueta(int codigoEtiqueta)
        {
            List<EtiquetaTipoBalTO> listaEtiqTipoBalTO = new List<EtiquetaTipoBalTO>();

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
            DataSet ds = Seleciona("selecionarTipoBalancaPorEtiqueta", parametros);

            // With no result table an empty list is returned, not null.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaEtiqTipoBalTO.Add(MontaTo(dr));
                }
            }
            return listaEtiqTipoBalTO;
        }

        public bool SalvaLista(List<TipoBalancaTO> lista, int codigoEtiqueta)
        {
            // Example: stored TPB_CODIGO {1, 2} and lista codes {2, 3} delete the row for 1,
            // insert 3 and leave 2 untouched. An empty lista deletes every stored pair. Both
            // passes compare against the snapshot read at the start, so a code repeated in lista
            // and not stored is inserted once per repetition.
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            try
            {
                // The connection is opened and the transaction begun before the snapshot is read,
                // so the read, deletes and inserts all happen between begin and commit.
                AbreConexao();
                transaction.BeginTransaction();
                transaction.Adiciona(this);
                bool contem;
                List<EtiquetaTipoBalTO> listaEtiqTipoBal = SelecionaPorEtiqueta(codigoEtiqueta);

                // <<<< REMOVIDOS > > > >
                foreach (EtiquetaTipoBalTO to in listaEtiqTipoBal)
                {
                    contem = false;

                    foreach (TipoBalancaTO tbTo in lista)
                    {
                        // A non-numeric tbTo.Codigo makes Convert.ToInt32 throw, which lands in
                        // the general catch and rolls back every delete and insert made so far.
                        if (to.TipoBalCodigo == Convert.ToInt32(tbTo.Codigo))
                        {
                            contem = true;
                            break;
                        }
                    }

                    if (!contem)
                    {
                        SqlParameter[] parametros = new SqlParameter[1];
                        parametros[0] = new SqlParameter("@CTB_CODIGO", to.Codigo);
                        ExecutaEscalar("excluir", parametros, false, false);
                    }
                }

                // <<<< ADICIONADOS > > > >
                foreach (TipoBalancaTO tbTo in lista)
                {
                    contem = false;

                    foreach (EtiquetaTipoBalTO to in listaEtiqTipoBal)
                    {
                        if (to.TipoBalCodigo == Convert.ToInt32(tbTo.Codigo))
                        {
                            contem = true;
                            break;
                        }
                    }

                    if (!contem)
                    {
                        // No CTB_CODIGO is passed for new rows, only the pair itself.
                        SqlParameter[] parametros = new SqlParameter[2];
                        parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
                        parametros[1] = new SqlParameter("@TPB_CODIGO", tbTo.Codigo);
                        ExecutaEscalar("inserir", parametros, false, false);
                    }
                }

                transaction.CommitTransaction();
                return true;
            }
            catch (SqlException ex)
            {
                // SQL errors are rolled back, handed to TrataErro, logged and reported as false
                // without rethrowing.
                transaction.RollBackTransaction();
                TrataErro(ex);
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                return false;
            }
            catch (Exception ex)
            {
                // Other errors are rolled back, logged and stored in MensagemErroCadastro; false
                // is returned when ChamaErroEvento returns true, otherwise the exception is
                // rethrown.
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
                if (ChamaErroEvento())
                {
                    return false;
                }
                else
                {
                    throw (ex);
                }
            }
            finally
            {
                // Runs on success, on a false return and on rethrow alike, so the connection
                // opened at the start is finalized.
                FinalizaConexao();
            }
        }
    }
}
