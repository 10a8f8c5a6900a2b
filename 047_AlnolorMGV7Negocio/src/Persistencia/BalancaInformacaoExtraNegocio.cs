/*
 * Keeps one link between a scale (BAL_CODIGO) and an extra-information record (IET_CODIGO), keyed
 * by BIE_CODIGO in table tbBalIE, together with a state and a manual flag. Rows come back from the
 * inherited Seleciona and land either in the instance properties through AtualizaDados or in
 * BalancaInfoExtraTO objects through MontaTO. Writes go out as SqlParameter arrays passed to the
 * inherited Executa under a command name. A TO's CodEntidade holds the same value as
 * CodInformacaoExtra here. Several methods fill the instance properties before calling an
 * inherited operation, and the two-argument ExcluiAssociacao reads them back through
 * ObtemParametros.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Collections.Generic;
    using Comuns.TOs;
    using Comuns.Enums;
    using Comuns.InterfaceNegocio;

    public class BalancaInformacaoExtraNegocio : AbstractNegocio, IBalancaInformacaoExtraNegocio
    {
        private Int32 FCodBalanca;

        public Int32 CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        private Int32 FCodInformacaoExtra;

        public Int32 CodInformacaoExtra
        {
            get { return FCodInformacaoExtra; }
            set { FCodInformacaoExtra = value; }
        }

        /// <summary>
        /// Starts as Desassociado, the same value LimpaCampos resets it to, so a new instance and a
        /// cleared one hold the same state.
        /// </summary>
        private EstadoBalancaEnum FEstado = EstadoBalancaEnum.Desassociado;

        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        private Boolean FManual;

        public Boolean Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        /// <summary>
        /// Both constructors call this, so every instance uses the same table name and key column
        /// whichever base constructor ran.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbBalIE";
            this.Chave = "BIE_CODIGO";
        }

        /// <summary>
        /// Construtor padrão da classe
        /// <example>
        ///     BalancaInformacaoExtraNegocio dados = new BalancaInformacaoExtraNegocio();
        /// </example>
        /// </summary>
        public BalancaInformacaoExtraNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// The business unit number goes to the base class, and SelecionaEntidadeTOs later reads it
        /// back through NumeroUnidadeNegocio.
        /// </summary>
        public BalancaInformacaoExtraNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Método que atribui valores das propriedades
        /// </summary>
        /// <param name="dados">Objeto contendo os dados</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read, and any further rows are ignored.
            // With no rows, LimpaCampos raises the empty-record event and then the updated event
            // below is raised as well, in that order.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

                this.Codigo = dr["BIE_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                this.CodInformacaoExtra = Convert.ToInt32(dr["IET_CODIGO"]);
                // The stored integer is cast to the enum without a membership check, so a stored 5
                // becomes enum value 5 even if no member has that value.
                this.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIE_ESTADO"]);
                this.Manual = Convert.ToBoolean(dr["BIE_MANUAL"]);
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Mapeia TO e seus parâmetros na propriedade
        /// </summary>
        ///  <param name="balancaInfoExtraTO">Objeto contendo os dados</param>
        public void AtualizaDados(BalancaInfoExtraTO balancaInfoExtraTO)
        {
            // A null TO leaves every property unchanged. Codigo is not taken from the TO, so it
            // keeps whatever value the instance already held.
            if (balancaInfoExtraTO != null)
            {
                this.CodBalanca = balancaInfoExtraTO.CodBalanca;
                // The TO's CodEntidade is the extra-information code in this class.
                this.CodInformacaoExtra = balancaInfoExtraTO.CodEntidade;
                this.Estado = balancaInfoExtraTO.Estado;
                this.Manual = balancaInfoExtraTO.Manual;
            }
        }

        /// <summary>
        /// Método que limpa todos os dados da classe deixando apenas os valores padrões
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodInformacaoExtra = 0;
            Estado = EstadoBalancaEnum.Desassociado;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Método que monta a lista de parâmetros
        /// </summary>
        /// <returns>vetor</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Parameter names match the columns read in AtualizaDados. Every call reads the
            // current property values, including Codigo.
            SqlParameter[] vetor = new SqlParameter[5];
            vetor[0] = new SqlParameter("@BIE_CODIGO", this.Codigo);
            vetor[1] = new SqlParameter("@BAL_CODIGO", this.CodBalanca);
            vetor[2] = new SqlParameter("@IET_CODIGO", this.CodInformacaoExtra);
            vetor[3] = new SqlParameter("@BIE_ESTADO", this.Estado);
            vetor[4] = new SqlParameter("@BIE_MANUAL", this.Manual);
            return vetor;
        }

        /// <summary>
        /// Método que faz a validação dos campos antes da gravação no banco
        /// </summary>
        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Método que checa os campos obrigatorios
        /// </summary>
        private bool CamposObrigatoriosPreenchidos()
        {
            // A Codigo made only of spaces counts as empty after Trim.
            if (this.Codigo.Trim().Equals(string.Empty)) return false;

            return true;
        }

        /// <summary>
        /// This overload selects rows by scale code and an optional extra-information code. The
        /// other overload selects a single link by its BIE_CODIGO.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoInfoExtra, int codigoBalanca)
        {
            SqlParameter[] vetor = new SqlParameter[3];
            vetor[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            vetor[1] = new SqlParameter("@BIE_MANUAL", tipoManual);
            // codigoInfoExtra may be null; a null value is sent to the procedure as a database NULL.
            vetor[2] = new SqlParameter("@IET_CODIGO", (object)codigoInfoExtra ?? DBNull.Value);
            this.Executa("atualizarTipoAssociacao", vetor, false);
        }

        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaInfoExtraTO balancaInfoExtraTO = new BalancaInfoExtraTO();
            balancaInfoExtraTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaInfoExtraTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // A new association always starts as Desassociado, whatever state the caller might
            // expect, while Manual is copied from the input.
            balancaInfoExtraTO.Estado = EstadoBalancaEnum.Desassociado;
            balancaInfoExtraTO.Manual = entidadeAssociavelTO.Manual;
            // The new-record flag is set before the properties are filled and Salva is called, so
            // this save is made as a new record.
            this.NovoRegistro = true;
            AtualizaDados(balancaInfoExtraTO);
            Salva();
        }

        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaItens = new List<AbstractTO>();

            DataSet ds = this.Seleciona("selecionarTodos");
            // A result without tables gives an empty list rather than an error, and each row of
            // the first table becomes one TO.
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    listaItens.Add(MontaTO(dr));
                }
            }

            return listaItens;
        }

        /// <summary>
        /// Lists the extra-information records that can be linked, using a separate business object
        /// for the same business unit.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            InformacaoExtraNegocio bllInformacaoExtra = new InformacaoExtraNegocio(this.NumeroUnidadeNegocio);
            return bllInformacaoExtra.SelecionaTOs();
        }

        /// <summary>
        /// Uses the same column mapping as AtualizaDados(DataSet) and also copies BIE_CODIGO into
        /// the TO's Codigo.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaInfoExtraTO balancaInformacaoExtraTO = new BalancaInfoExtraTO();

            balancaInformacaoExtraTO.Codigo = dr["BIE_CODIGO"].ToString();
            balancaInformacaoExtraTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaInformacaoExtraTO.CodEntidade = Convert.ToInt32(dr["IET_CODIGO"]);
            balancaInformacaoExtraTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BIE_ESTADO"]);
            balancaInformacaoExtraTO.Manual = Convert.ToBoolean(dr["BIE_MANUAL"]);

            return balancaInformacaoExtraTO;
        }

        /// <summary>
        /// Retorna o tipo de Dado associação com balanca 
        /// </summary>
        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.InformacoesExtras;
        }

        /// <summary>
        /// Exclui a associação da informação extra na balança passada por TO
        /// </summary>
        public void ExcluiAssociacao(BalancaInfoExtraTO balancaInfoExtraTO)
        {
            // Only the link code is taken from the TO. Exclui then works on this instance, so any
            // other properties keep their previous values.
            this.Codigo = balancaInfoExtraTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// Exclui a associação das informações extras na balança 
        /// </summary>
        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] vetor = new SqlParameter[1];
            // The caller's keep-manual flag is the only parameter and is sent under the BIE_MANUAL
            // name.
            vetor[0] = new SqlParameter("@BIE_MANUAL", manterAssociacaoManual);
            this.Executa("desassociarBalancaInfoExtraPorEntidade", vetor, false);
        }

        /// <summary>
        /// Monta a lista de codigos das balancas separados por virgula, para uso no filtro do IN
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            // For codes [3, 7, 12] the loop builds "3, 7, 12, " and the trailing ", " is then
            // removed, giving "3, 7, 12". An empty list returns "".
            string resultado = "";
            foreach (int codigo in codigos)
                resultado += codigo.ToString() + ", ";
            if (codigos.Count > 0)
                resultado = resultado.Remove(resultado.Length - 2);
            return resultado;
        }

        public void ExcluiAssociacao(int codInformacaoExtra, int codBalana)
        {
            // ObtemParametros sends all five parameters, so Codigo, Estado and Manual go out with
            // whatever values this instance currently holds.
            this.CodInformacaoExtra = codInformacaoExtra;
            this.CodBalanca = codBalana;
            this.Executa("excluiAssociacaoBalancaInformacaoExtra", ObtemParametros(), false);
        }

        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] vetor = new SqlParameter[2];
            vetor[0] = new SqlParameter("@IET_CODIGO", codEntidade);
            vetor[1] = new SqlParameter("@BAL_CODIGO", codBalanca);
            DataSet ds = this.Seleciona("consultaPorCodEntidadeCodBalanca", vetor);
            BalancaInfoExtraTO balancaInfoExtraTO = null;
            // Expects the result to have a first table. If it has no row, null is returned, so
            // callers must check before use.
            if (ds.Tables[0].Rows.Count > 0)
            {
                DataRow dr = ds.Tables[0].Rows[0];
                balancaInfoExtraTO = (BalancaInfoExtraTO)MontaTO(dr);
            }
            return balancaInfoExtraTO;
        }


        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaInformacaoExtra)
        {
            SqlParameter[] vetor = new SqlParameter[2];
            vetor[0] = new SqlParameter("@BIE_MANUAL", Manual);
            vetor[1] = new SqlParameter("@BIE_CODIGO", CodBalancaInformacaoExtra);
            this.Executa("atualizarTipoAssociacaoCodRelacionamento", vetor, false);
        }

        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] vetor = new SqlParameter[2];
            vetor[0] = new SqlParameter("@IET_CODIGO", codEntidade);
            // The state is sent as its integer value here, while ObtemParametros passes the enum
            // value itself.
            vetor[1] = new SqlParameter("@BIE_ESTADO", (int)estadoBalancaEnum);
            this.Executa("atualizaEstadoBalancaInfoExtra", vetor, false);
        }
    }
}
