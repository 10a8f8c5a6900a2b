/*
 * Stores and reads the links between a scale and an item in the table tbItemBalanca, keyed by
 * ITB_CODIGO, through the base class's stored-procedure helpers. Data enters the four fields
 * either from a DataSet row or from an ItemBalancaTO, and ObtemParametros turns those fields back
 * into SQL parameters for the base class. Query methods call Seleciona with a procedure name and
 * map each row of the first result table through MontaTO. State and manual-flag updates call
 * Executa with codes given as arguments and leave the instance fields untouched.
 * AtualizaTipoAssociacaoEntidadesItem spreads one manual flag over every entity linked to an item
 * inside a single transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ItemBalancaNegocio : AbstractNegocio
    {
        #region Atributos

        /// <summary>
        /// Scale code, read from and written to the BAL_CODIGO column.
        /// </summary>
        private int FCodBalanca;
        /// <summary>
        /// Item code, read from and written to the ITN_CODIGO column.
        /// </summary>
        private int FCodItem;
        /// <summary>
        /// Link state from ITB_ESTADO; LimpaCampos resets it to Indefinido.
        /// </summary>
        private EstadoItemBalancaEnum FEstado;
        /// <summary>
        /// Value of the ITB_MANUAL column, which marks a link as manual or automatic.
        /// </summary>
        private bool FAssociacaoManual;

        #endregion

        #region Propriedades

        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        public int CodItem
        {
            get { return FCodItem; }
            set { FCodItem = value; }
        }

        public EstadoItemBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        public bool AssociacaoManual
        {
            get { return FAssociacaoManual; }
            set { FAssociacaoManual = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Both constructors call this, so Tabela and Chave are set whichever one is used.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbItemBalanca";
            Chave = "ITB_CODIGO";
        }

        public ItemBalancaNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        public ItemBalancaNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is read, and any further rows are ignored. An
        /// empty table clears the fields through LimpaCampos, which raises the empty-record event.
        /// The data-updated event is then raised in both cases. A DBNull in any numeric or boolean
        /// column makes Convert throw before any event is raised.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["ITB_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodItem = Convert.ToInt32(dr["ITN_CODIGO"]);
                Estado = (EstadoItemBalancaEnum)Convert.ToInt32(dr["ITB_ESTADO"]);
                AssociacaoManual = Convert.ToBoolean(dr["ITB_MANUAL"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// A null object leaves every field as it was. Unlike the DataSet overload, this overload
        /// raises no event.
        /// </summary>
        public void AtualizaDados(ItemBalancaTO itemBalancaTO)
        {
            if (itemBalancaTO != null)
            {
                Codigo = itemBalancaTO.Codigo;
                CodBalanca = itemBalancaTO.CodigoBalanca;
                CodItem = itemBalancaTO.CodigoItem;
                Estado = itemBalancaTO.Estado;
                AssociacaoManual = itemBalancaTO.Manual;
            }
        }

        protected override SqlParameter[] ObtemParametros()
        {
            // The parameter names must match the ones the stored procedures expect, and all five
            // current field values are sent.
            SqlParameter[] result =
            {
                new SqlParameter("@ITB_CODIGO",     Codigo),
                new SqlParameter("@BAL_CODIGO",     CodBalanca),
                new SqlParameter("@ITN_CODIGO",     CodItem),
                new SqlParameter("@ITB_ESTADO",     Estado),
                new SqlParameter("@ITB_MANUAL",     AssociacaoManual),
            };

            return result;
        }

        /// <summary>
        /// Resets to the same neutral values a missing row produces, then raises the empty-record
        /// event.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodItem = 0;
            Estado = EstadoItemBalancaEnum.Indefinido;
            AssociacaoManual = false;
            ChamaEventoCadastroVazio();
        }

        public void RealizaAssociacao(ItemBalancaTO itemBalancaTO)
        {
            // The state is written into the caller's object before AtualizaDados copies it, so the
            // saved row and the caller's object both end up with AssociarParaAtualizar.
            itemBalancaTO.Estado = (EstadoItemBalancaEnum)Convert.ToInt32(EstadoItemBalancaEnum.AssociarParaAtualizar);
            // Set before Salva so that the base class handles this as a new record rather than an
            // update of Codigo.
            NovoRegistro = true;
            AtualizaDados(itemBalancaTO);
            Salva();
        }

        /// <summary>
        /// Works on the row given by codigo alone, so it can be called without first loading the
        /// record into this instance.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            SqlParameter[] paramentros =
            {
                new SqlParameter("@ITB_CODIGO",     codigo),
                new SqlParameter("@ITB_MANUAL",     manual)
            };
            Executa("atualizarTipoAssociacao", paramentros, false);
        }

        public void ExcluiAssociacao(ItemBalancaTO itemBalancaTO)
        {
            // Only Codigo is overwritten before Exclui, and the other fields keep whatever they
            // held.
            Codigo = itemBalancaTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Unlike the other list queries, this one returns null, not an empty list, when the
        /// DataSet has no table.
        /// </summary>
        public List<AbstractTO> ConsultaPorCodItem(int codigoItem)
        {
            List<AbstractTO> result = null;

            SqlParameter[] parameters =
            {
                new SqlParameter("@ITN_CODIGO", codigoItem)
            };

            DataSet ds = Seleciona("selecionaItemBalancaPorItem", parameters);
            if (ds.Tables.Count > 0)
            {
                result = new List<AbstractTO>();

                foreach (DataRow itemBalancaRow in ds.Tables[0].Rows)
                {
                    result.Add(MontaTO(itemBalancaRow));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns an empty list when the procedure returns no table or no rows.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> result = new List<AbstractTO>();

            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow rowItemBalanca in ds.Tables[0].Rows)
                {
                    result.Add(MontaTO(rowItemBalanca));
                }
            }

            return result;
        }

        /// <summary>
        /// Despite the class, this loads an item record through a new ItemNegocio for the same
        /// business unit, with codigo taken as an item code.
        /// </summary>
        public AbstractTO SelecionaEntidadePorCodigo(int codigo)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            return itemNegocio.SelecionaPorCodigo(codigo, true, false);
        }

        /// <summary>
        /// Shares its column mapping with AtualizaDados. For example, a row with BAL_CODIGO 4,
        /// ITN_CODIGO 120 and ITB_MANUAL true gives CodigoBalanca 4, CodigoItem 120 and Manual
        /// true. The return type is AbstractTO, so typed callers cast the result.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            ItemBalancaTO itemBalancaTO = new ItemBalancaTO();

            itemBalancaTO.Codigo = dr["ITB_CODIGO"].ToString();
            itemBalancaTO.CodigoBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            itemBalancaTO.CodigoItem = Convert.ToInt32(dr["ITN_CODIGO"]);
            itemBalancaTO.Estado = (EstadoItemBalancaEnum)Convert.ToInt32(dr["ITB_ESTADO"]);
            itemBalancaTO.Manual = Convert.ToBoolean(dr["ITB_MANUAL"]);

            return itemBalancaTO;
        }

        /// <summary>
        /// Changes the state of a single link, chosen by its code.
        /// </summary>
        public void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca, int itemBalancaCodigo)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@ITB_CODIGO", itemBalancaCodigo),
                new SqlParameter("@ITB_ESTADO", estadoItemBalanca)
            };

            Executa("atualizarEstado", parameters, false);
        }

        /// <summary>
        /// Sends no code, so the procedure applies the same state to every link row.
        /// </summary>
        public void AtualizaEstado(EstadoItemBalancaEnum estadoItemBalanca)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@ITB_ESTADO", estadoItemBalanca)
            };

            Executa("atualizarEstadoTodosRegistros", parameters, false);
        }

        public List<ItemBalancaTO> ConsultaPorCodBalanca(int codigoBalanca)
        {
            List<ItemBalancaTO> result = new List<ItemBalancaTO>();

            SqlParameter[] parameters =
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca)
            };

            DataSet ds = Seleciona("selecionarPorCodBalanca", parameters);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow rowItemBalanca in ds.Tables[0].Rows)
                {
                    // The cast cannot fail, because MontaTO always builds an ItemBalancaTO.
                    result.Add((ItemBalancaTO)MontaTO(rowItemBalanca));
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first matching row, or null when the procedure returns no table or no rows.
        /// </summary>
        public ItemBalancaTO ConsultaPorCodItemCodBalanca(int codigoItem, int codigoBalanca)
        {
            SqlParameter[] parameters =
            {
                new SqlParameter("@BAL_CODIGO", codigoBalanca),
                new SqlParameter("@ITN_CODIGO", codigoItem)
            };

            DataSet ds = Seleciona("selecionarPorCodItemCodBalanca", parameters);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return (ItemBalancaTO)MontaTO(ds.Tables[0].Rows[0]);
            }

            return null;
        }

        /// <summary>
        /// Marks every piece of scale data linked to the item (image, extra info, tare, supplier,
        /// sound, splitter, storage, extra fields and nutrition) as manual or automatic for this scale,
        /// all in one transaction.
        /// </summary>
        public void AtualizaTipoAssociacaoEntidadesItem(bool manual, ItemBalancaTO itemBalanca)
        {
            // Every business object is built by the same facade so that all of them take part in
            // the transaction begun below. They are created before the try, so an error during
            // construction skips the rollback, the log and FinalizaConexao.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);
            BalancaInformacaoExtraNegocio infoExtraNegocio = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(NumeroUnidadeNegocio);
            BalancaImagemNegocio imagemNegocio = transactionFacade.Fabrica<BalancaImagemNegocio>(NumeroUnidadeNegocio);
            BalancaTaraNegocio tara = transactionFacade.Fabrica<BalancaTaraNegocio>(NumeroUnidadeNegocio);
            BalancaFornecedorNegocio fornecedor = transactionFacade.Fabrica<BalancaFornecedorNegocio>(NumeroUnidadeNegocio);
            BalancaSomNegocio som = transactionFacade.Fabrica<BalancaSomNegocio>(NumeroUnidadeNegocio);
            BalancaFracionadorNegocio fracionador = transactionFacade.Fabrica<BalancaFracionadorNegocio>(NumeroUnidadeNegocio);
            BalancaConservacaoNegocio conservacao = transactionFacade.Fabrica<BalancaConservacaoNegocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra1Negocio campoExtra1 = transactionFacade.Fabrica<BalancaCampoExtra1Negocio>(NumeroUnidadeNegocio);
            BalancaCampoExtra2Negocio campoExtra2 = transactionFacade.Fabrica<BalancaCampoExtra2Negocio>(NumeroUnidadeNegocio);
            BalancaInformacaoNutricionalNegocio infoNutricional = transactionFacade.Fabrica<BalancaInformacaoNutricionalNegocio>(NumeroUnidadeNegocio);

            try
            {
                // The connection is opened before the transaction starts, and the finally block
                // closes it.
                AbreConexao();
                transactionFacade.BeginTransaction();

                ItemTO item = new ItemTO();
                // The item is read again by itemBalanca.CodigoItem, and each linked entity is
                // updated only when the item holds a code for it, always for
                // itemBalanca.CodigoBalanca. For example, an item with only CodTara and CodSom set
                // leads to two updates.
                item = itemNegocio.SelecionaPorCodigo(itemBalanca.CodigoItem, true, false);
                if (item.CodImagem.HasValue)
                {
                    imagemNegocio.AtualizaTipoAssociacao(manual, item.CodImagem, itemBalanca.CodigoBalanca);
                }

                if (item.CodInfoExtra.HasValue)
                {
                    infoExtraNegocio.AtualizaTipoAssociacao(manual, item.CodInfoExtra, itemBalanca.CodigoBalanca);
                }

                if (item.CodTara.HasValue)
                {
                    tara.AtualizaTipoAssociacao(manual, item.CodTara, itemBalanca.CodigoBalanca);
                }

                if (item.CodFornecedor.HasValue)
                {
                    fornecedor.AtualizaTipoAssociacao(manual, item.CodFornecedor, itemBalanca.CodigoBalanca);
                }

                if (item.CodSom.HasValue)
                {
                    som.AtualizaTipoAssociacao(manual, item.CodSom, itemBalanca.CodigoBalanca);
                }

                if (item.CodFracionador.HasValue)
                {
                    fracionador.AtualizaTipoAssociacao(manual, item.CodFracionador, itemBalanca.CodigoBalanca);
                }

                if (item.CodConservacao.HasValue)
                {
                    conservacao.AtualizaTipoAssociacao(manual, item.CodConservacao, itemBalanca.CodigoBalanca);
                }

                if (item.CodCampoExtra1.HasValue)
                {
                    campoExtra1.AtualizaTipoAssociacao(manual, item.CodCampoExtra1, itemBalanca.CodigoBalanca);
                }

                if (item.CodCampoExtra2.HasValue)
                {
                    campoExtra2.AtualizaTipoAssociacao(manual, item.CodCampoExtra2, itemBalanca.CodigoBalanca);
                }

                if (item.CodInfoNutricional.HasValue)
                {
                    infoNutricional.AtualizaTipoAssociacao(manual, item.CodInfoNutricional, itemBalanca.CodigoBalanca);
                }

                // Committed only after every present entity has been updated, so one failure
                // undoes all of them.
                transactionFacade.CommitTransaction();
            }
            catch (Exception e)
            {
                // The rollback comes first, then the error is logged with the class, method and
                // current user, and then it is rethrown to the caller.
                transactionFacade.RollBackTransaction();
                
                #region Log

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro,
                                  e,
                                  GetType().ToString(),
                                  MethodBase.GetCurrentMethod().Name,
                                  InformacoesMGV.CodigoUsuarioCorrente);
                #endregion
                
                throw e;
            }
            finally
            {
                // Runs after both commit and rollback, so the connection is always closed.
                FinalizaConexao();
            }
        }

        public List<AbstractTO> DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            List<AbstractTO> result = new List<AbstractTO>();

            SqlParameter[] parameters =
            {
                new SqlParameter("@ITB_MANUAL", manterAssociacaoManual)
            };

            DataSet ds = Seleciona("desassociacaoAutomatica", parameters);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow rowItem in ds.Tables[0].Rows)
                {
                    result.Add(MontaTO(rowItem));
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a comma-separated list for an SQL IN clause. For example, [3, 7] first gives "3,
        /// 7, ", and removing the last two characters leaves "3, 7". An empty list gives "".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string result = "";

            foreach (int codigo in codigos)
            {
                result += codigo.ToString() + ", ";
            }

            if (codigos.Count > 0)
                result = result.Remove(result.Length - 2);

            return result;
        }
        
        /// <summary>
        /// Copies the result of ConsultaPorCodItem into a typed list. The foreach casts each
        /// element to ItemBalancaTO.
        /// </summary>
        public List<ItemBalancaTO> SelecionaPorItem(int codigoItem)
        {
            List<ItemBalancaTO> result = new List<ItemBalancaTO>();
            
            List<AbstractTO> lista = ConsultaPorCodItem(codigoItem);

            foreach (ItemBalancaTO itemBalancaTO in lista)       
                result.Add(itemBalancaTO);          
            
            return result;
        }

        #endregion
    }
}
