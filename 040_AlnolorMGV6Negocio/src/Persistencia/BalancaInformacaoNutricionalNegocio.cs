/*
 * Handles the tbBalIN rows that link a balança code to a nutritional-information code, together
 * with a state and a manual flag. AtualizaDados loads the instance fields from a DataSet row or
 * from a BalancaInformacaoNutricionalTO. ObtemParametros turns those fields into five parameters
 * for the base class. AssociaBalanca builds and loads such a TO and then calls Salva;
 * ExcluiAssociacao sets Codigo before calling Exclui. The remaining methods send their own
 * parameters with a query alias through Seleciona or Executa. Result rows are mapped by MontaTO,
 * and TipoDado reports TABELA_NUTRI.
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
    /// Classe de negócio da tabela BalancaInformacaoNutricionalNegocio
    /// </summary>
    public class BalancaInformacaoNutricionalNegocio : AbstractNegocio, IAssociavelABalanca, INegocio
    {
        #region Propriedades

        /// <summary>
        /// Backing fields start at 0, INCOMPLETA and false, the same defaults that LimpaCampos
        /// restores.
        /// </summary>
        private int FCodBalanca = 0;
        /// <summary>
        /// Código da balança
        /// </summary>
        public int CodBalanca
        {
            set { FCodBalanca = value; }
            get { return FCodBalanca; }
        }

        private int FCodInformacaoNutricional = 0;
        /// <summary>
        /// Código da Informação Nutricional
        /// </summary>
        public int CodInformacaoNutricional
        {
            set { FCodInformacaoNutricional = value; }
            get { return FCodInformacaoNutricional; }
        }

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
            // Table and key column given to the base class; every constructor runs this.
            Tabela = "tbBalIN";
            Chave = "BIN_CODIGO";
        }

        /// <summary>
        /// Construtor padrão
        /// </summary>
        public BalancaInformacaoNutricionalNegocio()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor parametrizado
        /// </summary>
        /// <param name="unidadeNegocio">UnidadeNegocio</param>
        public BalancaInformacaoNutricionalNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Needs at least one table in dados. If there is a row, the first row sets every field,
        /// Codigo included. If there are no rows, LimpaCampos clears the fields and raises the
        /// empty-record event. ChamaEventoDadoAtualizado then fires in either case.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BIN_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodInformacaoNutricional = Convert.ToInt32(dr["IN_CODIGO"]);
                // BIN_ESTADO is read as an integer and cast to the enum without range checking. A
                // NULL in IN_CODIGO, BIN_ESTADO or BIN_MANUAL makes Convert throw
                // InvalidCastException.
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIN_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BIN_MANUAL"]);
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
        /// <param name="balancaInformacaoNutricionalTO">balancaInformacaoNutricionalTO</param>
        public void AtualizaDados(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO)
        {
            // A null TO leaves every field as it was. Codigo is not taken from the TO, so the key
            // stays whatever the instance already held.
            if (balancaInformacaoNutricionalTO != null)
            {
                CodBalanca = balancaInformacaoNutricionalTO.CodBalanca;
                CodInformacaoNutricional = balancaInformacaoNutricionalTO.CodEntidade;
                Estado = balancaInformacaoNutricionalTO.Estado;
                Manual = balancaInformacaoNutricionalTO.Manual;
            }
        }

        /// <summary>
        /// Limpa os campos da classe
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = String.Empty;
            CodBalanca = 0;
            CodInformacaoNutricional = 0;
            Estado = EstadoBalancaEnum.INCOMPLETA;
            Manual = false;
            // Fired after all five fields hold their defaults.
            ChamaEventoCadastroVazio();
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];

            // The key and the four association fields are sent as @BIN_CODIGO, @BAL_CODIGO,
            // @IN_CODIGO, @BIN_ESTADO and @BIN_MANUAL.
            parametros[0] = new SqlParameter("@BIN_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);
            parametros[2] = new SqlParameter("@IN_CODIGO", this.CodInformacaoNutricional);
            parametros[3] = new SqlParameter("@BIN_ESTADO", this.Estado);
            parametros[4] = new SqlParameter("@BIN_MANUAL", this.Manual);

            return parametros;
        }

        /// <summary>
        /// Throws CampoObrigatorioException, carrying the code shown, whenever
        /// CamposObrigatoriosPreenchidos reports false.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!this.CamposObrigatoriosPreenchidos())
            {
                throw new Alnolor.MGV6.Comuns.Exceptions.CampoObrigatorioException("20000");
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            bool retorno = true;
            return retorno;
        }

        /// <summary>
        /// Creates a TO with the state set to INCOMPLETA regardless of the input, then raises
        /// NovoRegistro, loads the TO and calls Salva. Salva receives nothing, so the flag and the
        /// fields must be set on the instance first.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO = new BalancaInformacaoNutricionalTO();
            balancaInformacaoNutricionalTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaInformacaoNutricionalTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaInformacaoNutricionalTO.Estado = EstadoBalancaEnum.INCOMPLETA;	
            balancaInformacaoNutricionalTO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;

            this.AtualizaDados(balancaInformacaoNutricionalTO);
            this.Salva();
        }

        /// <summary>
        /// Returns a constant that tells this association type apart from the extra-information
        /// one, which reports TABELA_INFO.
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.TABELA_NUTRI;
        }

        /// <summary>
        /// Returns an empty list, not null, when the query has no table or no rows. Otherwise it
        /// holds one TO per row of the first table.
        /// </summary>
        public override System.Collections.Generic.List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> balancaInformacaoNutricionalTOs = new List<AbstractTO>();
            DataSet dsInformacaoNutricionalTOs = Seleciona("selecionarTodos");
            if (dsInformacaoNutricionalTOs.Tables.Count > 0)
            {
                foreach (DataRow dr in dsInformacaoNutricionalTOs.Tables[0].Rows)
                {
                    balancaInformacaoNutricionalTOs.Add(this.MontaTO(dr));
                }
            }
            return balancaInformacaoNutricionalTOs;
        }

        /// <summary>
        /// Seleciona lista de BalancaInformacaoNutricionalTO
        /// </summary>
        /// <returns>Retorna uma lista de BalancaInformacaoNutricionalTO</returns>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            // Passes on this instance's NumeroUnidadeNegocio and returns the
            // nutritional-information entities rather than the tbBalIN links.
            InformacaoNutricionalNegocio informacaoNutricionalNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
            return informacaoNutricionalNegocio.SelecionaTOs();
        }

        /// <summary>
        /// Maps BIN_CODIGO through ToString, where NULL becomes an empty string, and the integer
        /// and bit columns through Convert, where NULL throws.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO = new BalancaInformacaoNutricionalTO();
            balancaInformacaoNutricionalTO.Codigo = dr["BIN_CODIGO"].ToString();
            balancaInformacaoNutricionalTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaInformacaoNutricionalTO.CodEntidade = Convert.ToInt32(dr["IN_CODIGO"]);
            balancaInformacaoNutricionalTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIN_ESTADO"]);
            balancaInformacaoNutricionalTO.Manual = Convert.ToBoolean(dr["BIN_MANUAL"]);

            return balancaInformacaoNutricionalTO;
        }

        /// <summary>
        /// Exclui takes no arguments, so the TO's Codigo is copied onto the instance before it
        /// runs.
        /// </summary>
        public void ExcluiAssociacao(BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO)
        {
            Codigo = balancaInformacaoNutricionalTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// Overwrites CodInformacaoNutricional and CodBalanca on the instance, then sends every
        /// ObtemParametros value. Codigo, Estado and Manual go out with whatever they hold at that
        /// moment.
        /// </summary>
        public void ExcluiAssociacao(int codInformacaoNutricional, int codBalana)
        {
            CodInformacaoNutricional = codInformacaoNutricional;
            CodBalanca = codBalana;

            this.Executa("excluiAssociacaoBalancaInformacaoNutricional", this.ObtemParametros(), false);
        }

        #region INegocio + Métodos

        DataSet INegocio.Seleciona(string queryAlias)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        DataSet INegocio.Seleciona(string queryAlias, SqlParameter[] parametros)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        int INegocio.ContaRegistros()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Looks up one link by nutritional code and balança code and returns it as an
        /// EntidadeAssociavelTO.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            DataSet dsRetorno;

            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IN_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            dsRetorno = this.Seleciona("consultaPorCodEntidadeCodBalanca", parametros);

            BalancaInformacaoNutricionalTO balancaInformacaoNutricionalTO = null;

            // Reads Tables[0] directly, so the query must return a table. With no rows the result
            // is null; otherwise only the first row is mapped.
            if (dsRetorno.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dsRetorno.Tables[0].Rows[0];
                balancaInformacaoNutricionalTO = (BalancaInformacaoNutricionalTO)MontaTO(dr);
            }

            return balancaInformacaoNutricionalTO;
        }

        /// <summary>
        /// Updates the manual flag of one link chosen by its BIN_CODIGO, using a separate alias
        /// from the overload that selects by balança and entity.
        /// </summary>
        public void AtualizaTipoAssociacao(Boolean Manual, int CodBalancaInformacaoNutricional)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BIN_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BIN_CODIGO", CodBalancaInformacaoNutricional);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// Sends the balança code, the manual flag and the nullable nutritional code to the
        /// atualizarTipoAssociacao alias.
        /// </summary>
        public void AtualizaTipoAssociacao(Boolean tipoManual, int? codigoInfoNutri, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BIN_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@IN_CODIGO", codigoInfoNutri);

            Executa("atualizarTipoAssociacao", parametros, false);
        }

        /// <summary>
        /// Casts the state to its integer value and sends it with the entity code alone; no balança
        /// code is included.
        /// </summary>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            List<BalancaInformacaoNutricionalTO> listaBalancasInfoNutriTO = new List<BalancaInformacaoNutricionalTO>();

            parametros[0] = new SqlParameter("@IN_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BIN_ESTADO", (int)estadoBalancaEnum);

            this.Executa("atualizaEstadoBalancaInfoNutri", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] dadosAssociacao = new SqlParameter[1]
            {
                new SqlParameter("@BIN_MANUAL", manterAssociacaoManual)
            };


            this.Executa("desassociacaoAutomatica", dadosAssociacao, false);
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

        #endregion Métodos
        #endregion INegocio + Métodos
    }
}
