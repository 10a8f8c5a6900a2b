/*
 * Handles the tbBalIE rows that link a balança code to an extra-information code, together with a
 * state and a manual flag. AtualizaDados loads the instance fields either from a DataSet row or
 * from a BalancaInfoExtraTO. ObtemParametros turns those fields into the five parameters used by
 * the base class. AssociaBalanca follows this path: it builds a TO, loads it and calls Salva.
 * Other methods build their own parameters and call Seleciona or Executa with a query alias, and
 * MontaTO maps result rows to BalancaInfoExtraTO. SelecionaEntidadeTOs lists the extra-information
 * entities themselves through InformacaoExtraNegocio.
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
    /// Classe de negócio da tabela BalancaInformacaoExtraNegocio
    /// </summary>
    public class BalancaInformacaoExtraNegocio : AbstractNegocio, IAssociavelABalanca, INegocio
    {
        #region Propriedades

        private int FCodBalanca = 0;
        /// <summary>
        /// Código da balança
        /// </summary>
        public int CodBalanca
        {
            set { FCodBalanca = value; }
            get { return FCodBalanca; }
        }

        private int FCodInformacaoExtra = 0;
        /// <summary>
        /// Código da Informação extra
        /// </summary>
        public int CodInformacaoExtra
        {
            set { FCodInformacaoExtra = value; }
            get { return FCodInformacaoExtra; }
        }

        /// <summary>
        /// Starts as INCOMPLETA, the same value that LimpaCampos restores and that AssociaBalanca
        /// forces.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.INCOMPLETA;
        /// <summary>
        /// Código do estado da balança
        /// </summary>
        public EstadoBalancaEnum Estado
        {
            set { FEstado = value; }
            get { return FEstado; }
        }

        private bool FManual = false;
        /// <summary>
        /// Flag que informa se a associação foi manual ou automática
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
            // Table and key column for the base class; both constructors run this.
            Tabela = "tbBalIE";
            Chave = "BIE_CODIGO";
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public BalancaInformacaoExtraNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor parametrizado
        /// </summary>
        /// <param name="unidadeNegocio">UnidadeNegocio</param>
        public BalancaInformacaoExtraNegocio(int unidadeNegocio) : 
			base (unidadeNegocio)
        {
			ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Expects dados to hold at least one table. If it has a row, the first row fills every
        /// field, Codigo included. If it has none, LimpaCampos resets the fields and raises its own
        /// event. ChamaEventoDadoAtualizado is raised in both cases, after the data or the reset.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BIE_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodInformacaoExtra = Convert.ToInt32(dr["IET_CODIGO"]);
                // BIE_ESTADO is stored as an integer and cast straight to the enum. A C# enum cast
                // does not validate, so an unlisted number still yields a value without error.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIE_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BIE_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da classe de acordo com os dados
        /// contidos no parâmetro
        /// </summary>
        /// <param name="balancaInfoExtraTO">BalancaInfoExtraTO</param>
        public void AtualizaDados(BalancaInfoExtraTO balancaInfoExtraTO)
        {
            // A null TO is ignored and the fields keep their values. Codigo is never copied, so
            // the key stays whatever the instance already held.
            if (balancaInfoExtraTO != null)
            {
                CodBalanca = balancaInfoExtraTO.CodBalanca;
                CodInformacaoExtra = balancaInfoExtraTO.CodEntidade;
                Estado = balancaInfoExtraTO.Estado;
                Manual = balancaInfoExtraTO.Manual;
            }
        }

        /// <summary>
        /// Limpa os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            CodBalanca = 0;
            CodInformacaoExtra = 0;
            Estado = EstadoBalancaEnum.INCOMPLETA;
            Manual = false;
    
            // Raised only after every field is back at its default, so listeners see the cleared
            // state.
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];

            // Codigo goes first as @BIE_CODIGO, followed by the four association fields in the
            // order the queries receive them.
            parametros[0] = new SqlParameter("@BIE_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);
            parametros[2] = new SqlParameter("@IET_CODIGO", this.CodInformacaoExtra);
            parametros[3] = new SqlParameter("@BIE_ESTADO", this.Estado);
            parametros[4] = new SqlParameter("@BIE_MANUAL", this.Manual);

            return parametros;
        }

        public override void ValidaSalvar()
        {
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            if (Codigo.Trim().Equals(String.Empty))
                return false;

            return true;
        }

        public void AtualizaTipoAssociacao(Boolean tipoManual, int? codigoInfoExtra, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BIE_MANUAL", tipoManual);
            // A null int? boxes to null, and that is swapped for DBNull.Value. ADO.NET would
            // otherwise treat the parameter as not supplied instead of sending SQL NULL.
            parametros[2] = new SqlParameter("@IET_CODIGO", (object)codigoInfoExtra ?? DBNull.Value);

            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Builds a TO with the state forced to INCOMPLETA whatever the input, raises NovoRegistro,
        /// loads the TO and calls Salva. Salva takes no arguments, so the flag and the fields must
        /// be in place before it runs. Codigo is not touched here.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaInfoExtraTO balancaInfoExtraTO = new BalancaInfoExtraTO();
            balancaInfoExtraTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaInfoExtraTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaInfoExtraTO.Estado = EstadoBalancaEnum.INCOMPLETA;
            balancaInfoExtraTO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;

            this.AtualizaDados(balancaInfoExtraTO);
            this.Salva();
        }

        /// <summary>
        /// Maps every row of the first table. It returns an empty list when the query yields no
        /// table or no rows.
        /// </summary>
        public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> balancaInfoExtraTOs = new List<AbstractTO>();
            DataSet dsinfoExtraTOs = Seleciona("selecionarTodos");
            if (dsinfoExtraTOs.Tables.Count > 0)
            {
                foreach (DataRow dr in dsinfoExtraTOs.Tables[0].Rows)
                {
                    balancaInfoExtraTOs.Add(this.MontaTO(dr));
                }
            }
            return balancaInfoExtraTOs;
        }

        /// <summary>
        /// Seleciona lista de BalancaInfoExtraTO
        /// </summary>
        /// <returns>Retorna uma lista de BalancaInfoExtraTO</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Passes on this instance's NumeroUnidadeNegocio. The list returned holds the
            // extra-information entities, not the tbBalIE links.
            InformacaoExtraNegocio informacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
            return informacaoExtraNegocio.SelecionaTOs();
        }

        /// <summary>
        /// A NULL in any integer or bit column throws InvalidCastException from Convert, while a
        /// NULL BIE_CODIGO becomes an empty string.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaInfoExtraTO balancaInfoExtraTO = new BalancaInfoExtraTO();
            balancaInfoExtraTO.Codigo = dr["BIE_CODIGO"].ToString();
            balancaInfoExtraTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaInfoExtraTO.CodEntidade = Convert.ToInt32(dr["IET_CODIGO"]);
            balancaInfoExtraTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIE_ESTADO"]);
            balancaInfoExtraTO.Manual = Convert.ToBoolean(dr["BIE_MANUAL"]);

            return balancaInfoExtraTO;
        }

        public TipoDadoEnum TipoDado()
        {
            return  TipoDadoEnum.TABELA_INFO;
        }

        /// <summary>
        /// The key is placed on the instance before Exclui because Exclui reads no arguments.
        /// </summary>
        public void ExcluiAssociacao(BalancaInfoExtraTO balancaInfoExtraTO)
        {
            Codigo = balancaInfoExtraTO.Codigo;
            this.Exclui();
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] dadosAssociacao = new SqlParameter[1]
            {
                new SqlParameter("@BIE_MANUAL", manterAssociacaoManual)
            };


            this.Executa("desassociarBalancaInfoExtraPorEntidade", dadosAssociacao, false);
        }

        private string MontaClasulaIN(List<int> codigos)
        {
            string clausulaIN = "";

            foreach (int codigo in codigos)
            {
                clausulaIN = clausulaIN + codigo.ToString() + ", ";
            }

            if (codigos.Count > 0)
            {
                clausulaIN = clausulaIN.Remove(clausulaIN.Length - 2);
            }

            return clausulaIN;
        }

        /// <summary>
        /// Overwrites CodInformacaoExtra and CodBalanca on the instance, then sends all five
        /// ObtemParametros values. Codigo, Estado and Manual therefore go with whatever they
        /// currently hold, and the instance keeps the new codes afterwards.
        /// </summary>
        public void ExcluiAssociacao(int codInformacaoExtra, int codBalana)
        {
            CodInformacaoExtra = codInformacaoExtra;
            CodBalanca = codBalana;

            this.Executa("excluiAssociacaoBalancaInformacaoExtra", this.ObtemParametros(), false);
        }

        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            DataSet dsRetorno;

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IET_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            dsRetorno = this.Seleciona("consultaPorCodEntidadeCodBalanca", parametros);

            BalancaInfoExtraTO balancaInfoExtraTO = null;

            // Assumes the query returns at least one table. With no rows the method returns null,
            // and with rows only the first is used.
            if (dsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsRetorno.Tables[0].Rows[0];
                balancaInfoExtraTO = (BalancaInfoExtraTO)MontaTO(dr);
            }

            return balancaInfoExtraTO;
        }

        /// <summary>
        /// Changes the manual flag of a single link chosen by its BIE_CODIGO. It uses a different
        /// alias from the three-argument overload, which selects by balança and information code.
        /// </summary>
        public void AtualizaTipoAssociacao(Boolean Manual, int CodBalancaInformacaoExtra)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BIE_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BIE_CODIGO", CodBalancaInformacaoExtra);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            List<BalancaInfoExtraTO> listaBalancasInfoExtraTO = new List<BalancaInfoExtraTO>();

            parametros[0] = new SqlParameter("@IET_CODIGO", codEntidade);
            // The enum is cast to its integer value explicitly. Only the entity code and the new
            // state are sent; no balança code is given.
            parametros[1] = new SqlParameter("@BIE_ESTADO", (int)estadoBalancaEnum);

            this.Executa("atualizaEstadoBalancaInfoExtra", parametros, false);
        }

        #endregion Métodos
    }
}
