using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Keeps which scale types (TPB_CODIGO) each label (ETQ_CODIGO) is compatible with, one row per
    /// pair in tbCompatEtiqTipoBal.
    /// </summary>
    public class EtiquetaTipoBalNegocio : AbstractNegocio
    {

        #region Atributos
        /// <summary>
        /// Public and shared by AtualizaDados, ValorPadrao and ObtemParametros; replacing it from
        /// outside changes what gets saved.
        /// </summary>
        public EtiquetaTipoBalTO etiquetaTipoBalTO;
        #endregion

        #region Metodos

        #region Construtor
        private void ConstroiClasse()
        {
            Tabela = "tbCompatEtiqTipoBal";
            Chave = "CTB_CODIGO";

            etiquetaTipoBalTO = new EtiquetaTipoBalTO();
        }

        public EtiquetaTipoBalNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();

        }

        public EtiquetaTipoBalNegocio()
        {
            ConstroiClasse();
        }
        #endregion

        #region TO
        private Dictionary<string, int> FTipoBalDicionario = new Dictionary<string,int>();
        
        public EtiquetaTipoBalTO ValorPadrao()
        {
            // Unlike the import-state version, this resets the current TO in place.
            etiquetaTipoBalTO.Codigo = string.Empty;
            etiquetaTipoBalTO.EtiquetaCodigo = 0;
            etiquetaTipoBalTO.TipoBalCodigo = 0;
            return etiquetaTipoBalTO;
        }        
        #endregion        

        #region regras e cia..      
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                this.Codigo = drAtual["CTB_CODIGO"].ToString();
                etiquetaTipoBalTO = MontaTo(drAtual);  
                NovoRegistro = false;
            }
            else
            {
                this.ValorPadrao();
                // An empty result turns the next save into an insert.
                NovoRegistro = true;
            }
            ChamaEventoDadoAtualizado();
        }

        private EtiquetaTipoBalTO MontaTo(DataRow drAtual)
        {
            EtiquetaTipoBalTO etiquetaTipoBalTO = new EtiquetaTipoBalTO();
            etiquetaTipoBalTO.Codigo = drAtual["CTB_CODIGO"].ToString();
            etiquetaTipoBalTO.EtiquetaCodigo = Convert.ToInt32(drAtual["ETQ_CODIGO"].ToString());
            etiquetaTipoBalTO.TipoBalCodigo = Convert.ToInt32(drAtual["TPB_CODIGO"].ToString());
            return etiquetaTipoBalTO;
        }

        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            this.ValorPadrao();
            ChamaEventoCadastroVazio();
        }
        #endregion

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];
            // CTB_CODIGO is sent but Insere uses auto-increment, so on insert the code is assigned
            // by the database side.
            parametros[0] = new SqlParameter("@CTB_CODIGO", etiquetaTipoBalTO.Codigo);    //based no gerador
            parametros[1] = new SqlParameter("@ETQ_CODIGO", etiquetaTipoBalTO.EtiquetaCodigo);
            parametros[2] = new SqlParameter("@TPB_CODIGO", etiquetaTipoBalTO.TipoBalCodigo);            
            return parametros;
        }

        internal override void Insere()
        {
           InsereComAutoincremento();
        }        

        public List<EtiquetaTipoBalTO> SelecionaPorEtiqueta(int codigoEtiqueta)
        {
            List<EtiquetaTipoBalTO> etiquetaTipoBalTO = new List<EtiquetaTipoBalTO>(); ;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);

            // Returns an empty list when the procedure produces no result table.
            DataSet ds = Seleciona("selecionarTipoBalancaPorEtiqueta", parametros);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    etiquetaTipoBalTO.Add(MontaTo(dr));
                }
            }

            return etiquetaTipoBalTO;
        }

        /// <summary>
        /// Makes the stored types for one label match the given list exactly: rows whose type is
        /// missing are deleted, types not yet stored are inserted, matches are left alone. All
        /// changes commit together or roll back.
        /// </summary>
        public bool SalvaLista(List<TipoBalancaTO> lista, int codigoEtiqueta)
        {
            TransactionFacade transaction = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                transaction.BeginTransaction();
                transaction.Adiciona(this);
                bool achou = false;

                // Read inside the transaction so the comparison sees the same state the deletes
                // and inserts act on.
                List<EtiquetaTipoBalTO> listaTbtDB = this.SelecionaPorEtiqueta(codigoEtiqueta);

                foreach (EtiquetaTipoBalTO tbt in listaTbtDB)
                {
                    achou = false;
                    foreach (TipoBalancaTO TpbTO in lista)
                    {
                        // TipoBalancaTO.Codigo is converted per comparison; a non-numeric code
                        // throws and rolls back the whole save.
                        if(tbt.TipoBalCodigo == Convert.ToInt32(TpbTO.Codigo))
                        {
                            achou = true;
                            break;
                        }
                    }

                    if (!achou)
                    {
                        SqlParameter[] parametros = new SqlParameter[1];
                        parametros[0] = new SqlParameter("@CTB_CODIGO", tbt.Codigo);

                        this.ExecutaEscalar("excluir", parametros, false, false);
                    }
                }

                foreach (TipoBalancaTO TpbTO in lista)
                {
                    achou = false;
                    foreach (EtiquetaTipoBalTO tbt in listaTbtDB)
                    {
                        if (tbt.TipoBalCodigo == Convert.ToInt32(TpbTO.Codigo))
                        {
                            achou = true;
                            break;
                        }
                    }

                    if (!achou)
                    {
                        SqlParameter[] parametros = new SqlParameter[2];
                        parametros[0] = new SqlParameter("@ETQ_CODIGO", codigoEtiqueta);
                        // A type that appears twice in the list is inserted twice, since only the
                        // rows read before the loop are checked.
                        parametros[1] = new SqlParameter("@TPB_CODIGO", TpbTO.Codigo);
                        this.ExecutaEscalar("inserir", parametros, false, false);   
                    }
                }
                transaction.CommitTransaction();
            }
            catch (SqlException ex)
            {
                transaction.RollBackTransaction();
                TrataErro(ex);
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BD, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                // SQL errors go to TrataErro and return false rather than propagating.
                return false;
            }
            catch(Exception e)
            {
                transaction.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.BD, e, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, Alnolor.MGV6.Comuns.Utils.InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = e.Message;
                // Other errors are rethrown only when no error handler consumes the event; throw e
                // resets the stack trace.
                if (!ChamaErroEvento())
                    throw e;

                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        #endregion
    }
}
