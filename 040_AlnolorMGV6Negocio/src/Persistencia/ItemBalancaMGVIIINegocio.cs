/*
 * Reads and writes links between items and scales in the table tbItemBalancaMGVIII, keyed by
 * ITM_CODIGO, on top of the AbstractNegocio base. Most operations share one flow: copy values from
 * a ItemBalancaMGVIIITO or from arguments into the CodigoItem, Flag and Manual properties, then
 * run a named command through Seleciona, Executa or Insere. ObtemParametros turns those properties
 * into SQL parameters. Query results come back as DataSets and are mapped row by row into
 * ItemBalancaMGVIIITO objects. The properties stay set between calls, so a reused instance carries
 * the last values into the next command.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ItemBalancaMGVIIINegocio : AbstractNegocio
    {
        private int FCodigoItem = 0;
        public int CodigoItem
        {
            get { return FCodigoItem; }
            set { FCodigoItem = value; }
        }

        private bool FFlag;
        public bool Flag
        {
            get { return FFlag; }
            set { FFlag = value; }
        }

        private bool FManual;
        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        public ItemBalancaMGVIIINegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();            
        }
        public ItemBalancaMGVIIINegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Both constructors call this, so the table and key names are set whichever one is used.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbItemBalancaMGVIII";
            Chave = "ITM_CODIGO";
        }
        
        public override void AtualizaDados(DataSet dados)
        {
            
        }

        public override void LimpaCampos()
        {
            
        }

        /// <summary>
        /// Always builds four parameters in a fixed order from the current property values, so
        /// those properties must be set before any command that uses this list.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[4];

            // A null Codigo, as on a new record, is sent as an empty string rather than a null
            // parameter.
            if (Codigo == null)
            {
                parametros[0] = new SqlParameter("@ITM_CODIGO", string.Empty);
            }
            else
            {
                parametros[0] = new SqlParameter("@ITM_CODIGO", Codigo);
            }

            parametros[1] = new SqlParameter("@ITN_CODIGO", CodigoItem);
            parametros[2] = new SqlParameter("@ITM_BAL_ENTRADA_SAIDA", Flag);
            parametros[3] = new SqlParameter("@ITM_MANUAL", Manual);

            return parametros;
        }

        public override void ValidaSalvar()
        {
            
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            return SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Runs the command named by alias and maps every row into a TO; with no table or no rows
        /// the result is an empty list, never null.
        /// </summary>
        public List<AbstractTO> SelecionaTOs(string alias)
        {
            ItemBalancaMGVIIITO oItemBalanca = null;
            SqlParameter[] par = ObtemParametros();
            DataSet ds = Seleciona(alias);

            List<AbstractTO> lista = new List<AbstractTO>();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow linha in ds.Tables[0].Rows)
                    {
                        oItemBalanca = new ItemBalancaMGVIIITO();
                        oItemBalanca.Codigo = linha["ITM_CODIGO"].ToString();
                        oItemBalanca.CodigoItem = Convert.ToInt32(linha["ITN_CODIGO"]);
                        oItemBalanca.BalancaEntradaSaida = Convert.ToBoolean(linha["ITM_BAL_ENTRADA_SAIDA"]);
                        oItemBalanca.Manual = Convert.ToBoolean(linha["ITM_MANUAL"]);

                        lista.Add(oItemBalanca);
                    }
                }
            }

            return lista;
        }

        /// <summary>
        /// Codigo is not copied from the TO, so the insert takes whatever Codigo the instance
        /// already holds; Insere runs after the three properties are set.
        /// </summary>
        public void RealizaAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO)
        {
            CodigoItem = itemBalancaMGVIIITO.CodigoItem;
            Flag = itemBalancaMGVIIITO.BalancaEntradaSaida;
            Manual = itemBalancaMGVIIITO.Manual;

            Insere();
        }

        /// <summary>
        /// Flag must be set before the select so the entry/exit filter matches the requested scale
        /// family.
        /// </summary>
        public List<AbstractTO> ConsultaPorFamiliaBalanca(bool balancaEntradaSaida)
        {
            Flag = balancaEntradaSaida;
            return SelecionaTOs("consultaPorFamiliaBalanca");
        }

        /// <summary>
        /// Returns only the item codes of the matching rows; an empty result gives an empty list.
        /// </summary>
        public List<int> ConsultaCodItemPorFamiliaBalanca(bool balancaEntradaSaida)
        {
            Flag = balancaEntradaSaida;
            SqlParameter[] par = ObtemParametros();
            DataSet ds = Seleciona("consultaCodItemPorFamiliaBalanca");
            List<int> lista = new List<int>();
            if (ds.Tables.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow linha in ds.Tables[0].Rows)
                    {
                        lista.Add(Convert.ToInt32(linha["ITN_CODIGO"]));
                    }
                }
            }

            return lista; 
        }

        /// <summary>
        /// Exclui a associacao
        /// </summary>
        public void ExcluiAssociacao(ItemBalancaMGVIIITO itemBalancaMGVIIITO)
        {
            // Manual is not assigned here, so the parameter list still carries the Manual value
            // left from an earlier call.
            CodigoItem = itemBalancaMGVIIITO.CodigoItem;
            Flag = itemBalancaMGVIIITO.BalancaEntradaSaida;

            Executa("excluirAssociacao", ObtemParametros(), false);
        }

        /// <summary>
        /// Only the first returned row is mapped; the result is null when nothing matches.
        /// </summary>
        public ItemBalancaMGVIIITO ConsultaPorCodItemBalancaEntradaSaida(int codItem, bool balancaEntradaSaida)
        {
            CodigoItem = codItem;
            Flag = balancaEntradaSaida;

            DataSet ds = Seleciona("selecionarPorCodItemCodTipoBalanca");

            ItemBalancaMGVIIITO oItemBalanca = null;
            if ((ds.Tables.Count > 0) && (ds.Tables[0].Rows.Count > 0))
            {
                DataRow linha = ds.Tables[0].Rows[0];
                {
                    oItemBalanca = new ItemBalancaMGVIIITO();
                    oItemBalanca.Codigo = linha["ITM_CODIGO"].ToString();
                    oItemBalanca.CodigoItem = Convert.ToInt32(linha["ITN_CODIGO"]);
                    oItemBalanca.BalancaEntradaSaida = Convert.ToBoolean(linha["ITM_BAL_ENTRADA_SAIDA"]);
                    oItemBalanca.Manual = Convert.ToBoolean(linha["ITM_MANUAL"]);
                }
            }

            return oItemBalanca;
        }

        /// <summary>
        /// Builds its own two parameters instead of using ObtemParametros, so the instance
        /// properties are neither read nor changed.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@ITM_CODIGO", codigo);
            parametros[1] = new SqlParameter("@ITM_MANUAL", manual);

            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Same column-to-property mapping as the inline loop in SelecionaTOs, used by
        /// ConsultaPorCodItem.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            ItemBalancaMGVIIITO oItemBalanca = new ItemBalancaMGVIIITO();
            oItemBalanca.Codigo = dr["ITM_CODIGO"].ToString();
            oItemBalanca.BalancaEntradaSaida = Convert.ToBoolean(dr["ITM_BAL_ENTRADA_SAIDA"]);
            oItemBalanca.CodigoItem = Convert.ToInt32(dr["ITN_CODIGO"]);
            oItemBalanca.Manual = Convert.ToBoolean(dr["ITM_MANUAL"]);

            return oItemBalanca;
        }

        /// <summary>
        /// Passes the item code as an explicit parameter rather than through the CodigoItem
        /// property.
        /// </summary>
        public List<AbstractTO> ConsultaPorCodItem(int codigoItem)
        {
            List<AbstractTO> registros = null;

            SqlParameter[] par = new SqlParameter[1];

            par[0] = new SqlParameter("@ITN_CODIGO", codigoItem);

            DataSet ds = Seleciona("selecionaItemBalancaPorItem", par);

            // Unlike SelecionaTOs, this returns null, not an empty list, when no rows are found,
            // so callers must check for null.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                registros = new List<AbstractTO>();
                foreach (DataRow linha in ds.Tables[0].Rows)
                {
                    registros.Add(MontaTO(linha));
                }
            }

            return registros;
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual, bool balancaEntradaSaida)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@ITM_MANUAL", manterAssociacaoManual);

            if (balancaEntradaSaida)
            {
                Executa("desassociacaoAutomatica2090_2124_2180", parametros, false);
            }
            else
            {
                Executa("desassociacaoAutomaticaPRIXII_PRIXIII", parametros, false);
            }
        }
        
        /// <summary>
        /// Joins the codes with ", " and then removes the trailing separator, so [3, 7] gives "3,
        /// 7"; an empty list skips the removal and returns "".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            String lstCodigos = "";
            foreach (int item in codigos)
            {
                lstCodigos += item.ToString() + ", ";
            }
            if (codigos.Count > 0)
            {
                lstCodigos = lstCodigos.Remove(lstCodigos.Length - 2);
            }
            return lstCodigos;
        }
    }
}
