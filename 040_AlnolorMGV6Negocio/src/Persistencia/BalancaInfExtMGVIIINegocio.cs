/*
 * Reads and writes the links kept in tbBalIEMGVIII between a record keyed by BMG_CODIGO and an
 * extra-information code, each with a manual flag. RealizaAssociacao and ExcluiAssociacaoInfoExtra
 * fill the instance state (Codigo, CodigoInfoExt, Manual) just before the inherited Insere or
 * Exclui runs. ObtemParametros turns that state into three SQL parameters. The query and update
 * methods instead build their own parameter arrays and pass a query alias to the inherited
 * Seleciona or Executa, so they neither read nor change the instance fields. Result rows become
 * BalancaInfExtMGVIIITO objects, either through MontaTO or through the same column mapping written
 * inline.
 */
namespace Alnolor.MGV6.Negocio.Persistencia
{
    #region using's

    using System;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using System.Data;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.Enums;

    #endregion using's

    /// <summary>
    /// Classe de negócio da tabela BalancaInfExtMGVIIINegocio
    /// </summary>
    public class BalancaInfExtMGVIIINegocio : AbstractNegocio
    {
        #region Propriedades

        private int FCodigoInfoExt = 0;
        private bool FManual = false;

        /// <summary>
        /// Codigo da infoExt
        /// </summary>
        public int CodigoInfoExt
        {
            set { FCodigoInfoExt = value; }
            get { return FCodigoInfoExt; }
        }

        /// <summary>
        /// Manual
        /// </summary>
        public bool Manual
        {
            set { FManual = value; }
            get { return FManual; }
        }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Constrói a classe
        /// </summary>
        private void ConstroiClasse()
        {
            // Table name and key column handed to the base class; both constructors call this, so
            // every instance targets the same table whichever constructor is used.
            Tabela = "tbBalIEMGVIII";
            Chave = "BMG_CODIGO";
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public BalancaInfExtMGVIIINegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor parametrizado
        /// </summary>
        /// <param name="unidadeNegocio">UnidadeNegocio</param>
        public BalancaInfExtMGVIIINegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos

        public override void AtualizaDados(DataSet dados)
        {
        }

        /// <summary>
        /// Este método não deve ser utilizado, pois não agrega valor
        /// </summary>
        public override void LimpaCampos()
        {
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[3];

            // A null Codigo is sent as an empty string rather than null, so @BMG_CODIGO is always
            // given a value; any other Codigo is passed through unchanged.
            if (Codigo == null)
            {
                parametros[0] = new SqlParameter("@BMG_CODIGO", String.Empty);
            }
            else
            {
                parametros[0] = new SqlParameter("@BMG_CODIGO", this.Codigo);
            }

            parametros[1] = new SqlParameter("@IET_CODIGO", this.CodigoInfoExt);
            parametros[2] = new SqlParameter("@BMG_MANUAL", this.Manual);

            return parametros;
        }

        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// The parameterless override delegates to the alias overload with selecionarTodos.
        /// </summary>
        public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
        {
            return this.SelecionaTOs("selecionarTodos");
        }

        /// <summary>
        /// Runs the given alias through Seleciona and maps every row of the first table. With no
        /// table or no rows it returns an empty list, never null. A NULL IET_CODIGO or BMG_MANUAL
        /// makes Convert throw InvalidCastException, while a NULL BMG_CODIGO becomes an empty
        /// string through ToString.
        /// </summary>
        public System.Collections.Generic.List<AbstractTO> SelecionaTOs(string alias)
        {
            BalancaInfExtMGVIIITO balancaInfExtMGVIIITO = null;

            DataSet balancaInfExtMGVIIITO_Set = new DataSet();
            List<AbstractTO> balancaInfExtMGVIIITOs = new List<AbstractTO>();

            balancaInfExtMGVIIITO_Set = this.Seleciona(alias);

            if (balancaInfExtMGVIIITO_Set.Tables.Count > 0)
            {
                if (balancaInfExtMGVIIITO_Set.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow dr in balancaInfExtMGVIIITO_Set.Tables[0].Rows)
                    {
                        balancaInfExtMGVIIITO = new BalancaInfExtMGVIIITO();
                        balancaInfExtMGVIIITO.Codigo = dr["BMG_CODIGO"].ToString();
                        balancaInfExtMGVIIITO.CodigoInfoExt = Convert.ToInt32(dr["IET_CODIGO"]);
                        balancaInfExtMGVIIITO.Manual = Convert.ToBoolean(dr["BMG_MANUAL"]);

                        balancaInfExtMGVIIITOs.Add(balancaInfExtMGVIIITO);
                    }
                }
            }
            return balancaInfExtMGVIIITOs;
        }

        /// <summary>
        /// Copies only CodigoInfoExt and Manual from the TO, and Codigo keeps whatever it held.
        /// Insere takes no arguments, so these fields must be set on the instance before it runs.
        /// </summary>
        public void RealizaAssociacao(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO)
        {
            this.CodigoInfoExt = balancaInfExtMGVIIITO.CodigoInfoExt;
            this.Manual = balancaInfExtMGVIIITO.Manual;

            this.Insere();
        }

        /// <summary>
        /// Deletes by the TO's Codigo. The key is written into the instance first because Exclui
        /// takes no arguments.
        /// </summary>
        public void ExcluiAssociacaoInfoExtra(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO)
        {
            Codigo = balancaInfExtMGVIIITO.Codigo;
            this.Exclui();
        }

        public void ExcluiAssociacaoInfoExtra(int codInformacaoExtra)
        {
            SqlParameter[] parametros = new SqlParameter[1];
           
            parametros[0] = new SqlParameter("@IET_CODIGO", codInformacaoExtra);
            
            this.Executa("excluiAssociacaoInfoExtra", parametros, false);
        }

        /// <summary>
        /// Returns a TO built from the first row only, or null when the query yields no table or no
        /// rows, so callers must check for null.
        /// </summary>
        public BalancaInfExtMGVIIITO ConsultaPorCodInformacaoExtra(int codInformacaoExtra)
        {
            DataSet dsBalancaInfoExtra = new DataSet();
            BalancaInfExtMGVIIITO balancaInfoExtraTOMGVIII = null;

            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IET_CODIGO", codInformacaoExtra);

            dsBalancaInfoExtra = this.Seleciona("consultaPorCodInfExtraMGVIII", parametros);
            if (dsBalancaInfoExtra.Tables.Count > 0 &&
                dsBalancaInfoExtra.Tables[0].Rows.Count > 0)
            {
                balancaInfoExtraTOMGVIII = MontaTO(dsBalancaInfoExtra.Tables[0].Rows[0]);
            }

            return balancaInfoExtraTOMGVIII;
        }

        /// <summary>
        /// Unlike SelecionaTOs, this returns null rather than an empty list when nothing matches.
        /// Otherwise one TO is added per row; for example, three rows give a list of three.
        /// </summary>
        public List<AbstractTO> ConsultaPorCodItemCodDepartamento(int codigoItem, int codigoDepartamento)
        {
            List<AbstractTO> listBalancaInfoExtraTO = null;
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@ITN_CODIGO", codigoItem);
            parametros[1] = new SqlParameter("@DPT_CODIGO", codigoDepartamento);

            DataSet dsBalancaInfoExtra = this.Seleciona("selecionaBalancaInfExtMGVIIIPorItemDepartamento", parametros);
            if (dsBalancaInfoExtra.Tables.Count > 0 &&
                dsBalancaInfoExtra.Tables[0].Rows.Count > 0)
            {
                listBalancaInfoExtraTO = new List<AbstractTO>();
                foreach (DataRow dr in dsBalancaInfoExtra.Tables[0].Rows)
                {
                    listBalancaInfoExtraTO.Add(MontaTO(dr));
                }
            }

            return listBalancaInfoExtraTO;

        }

        /// <summary>
        /// Uses the same column mapping as SelecionaTOs: BMG_CODIGO through ToString, IET_CODIGO
        /// through Convert.ToInt32 and BMG_MANUAL through Convert.ToBoolean. A bit column arrives
        /// as a Boolean and passes straight through.
        /// </summary>
        private BalancaInfExtMGVIIITO MontaTO(DataRow dr)
        {
            BalancaInfExtMGVIIITO balancaInfExtMGVIIITO = new BalancaInfExtMGVIIITO();
            balancaInfExtMGVIIITO.Codigo = dr["BMG_CODIGO"].ToString();
            balancaInfExtMGVIIITO.CodigoInfoExt = Convert.ToInt32(dr["IET_CODIGO"]);
            balancaInfExtMGVIIITO.Manual = Convert.ToBoolean(dr["BMG_MANUAL"]);

            return balancaInfExtMGVIIITO;
        }

        public void AtualizaTipoAssociacao(bool manual, int codigo)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BMG_CODIGO", codigo);
            parametros[1] = new SqlParameter("@BMG_MANUAL", manual);

            this.Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Any row returned by the check query means the deletion is refused. Only an empty result,
        /// or no table at all, yields true.
        /// </summary>
        public bool PermiteExcluirAssociacao(int codItem, int codInformacaoExtra)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IET_CODIGO", codInformacaoExtra);
            parametros[1] = new SqlParameter("@ITN_CODIGO", codItem);
            DataSet dsRetorno = this.Seleciona("VerificaPermicaoExcluirAssociacao", parametros);
            if ((dsRetorno.Tables.Count > 0) && (dsRetorno.Tables[0].Rows.Count > 0))
            {
                return false;
            }

            return true;
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] dadosAssociacao = new SqlParameter[1]
            {
                new SqlParameter("@BMG_MANUAL", manterAssociacaoManual)
            };


            this.Executa("desassociacaoAutomatica", dadosAssociacao, false);
        }

        private string MontaClasulaIN(List <int> codigos)
        {
            string clausulaIN = "";

            foreach (int codigo in codigos)
            {
                clausulaIN = clausulaIN + codigo.ToString() + ", " ;
            }

            if (codigos.Count > 0)
            {
                clausulaIN = clausulaIN.Remove(clausulaIN.Length - 2);
            }

            return clausulaIN;
        }
        #endregion Métodos
    }
}
