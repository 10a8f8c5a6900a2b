/*
 * Maps one row of table tbBalConservacao, which links a scale code to a conservation code with a
 * state and a manual flag, and runs the stored procedures that read, insert, update and delete
 * those links. Values come in from a DataSet row or from a BalancaConservacaoTO and go out through
 * ObtemParametros or hand-built SqlParameter arrays passed to Executa and Seleciona. The instance
 * fields are shared state: several methods assign them first and then call Salva, Exclui or
 * Executa, so the order of assignment and call matters. Reads build BalancaConservacaoTO objects
 * with the same column mapping that AtualizaDados uses.
 */
namespace Alnolor.MGV7.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.Exceptions;
    using Alnolor.MGV7.Comuns.TOs;

    /// <summary>
    /// Classe que possui todos os acessos ao banco de dados para a entidade BalancaConservacao.
    /// Banco de dados utilizado: SQLServer.
    /// </summary>
    public class BalancaConservacaoNegocio : AbstractNegocio, Comuns.InterfaceNegocio.IBalancaConservacaoNegocio
    {
        #region Declaraççőes de variáveis

        /// <summary>
        /// Armazena o código da Balança.
        /// </summary>
        private int FCodBalanca;

        /// <summary>
        /// Armazena o código da Conservaçăo
        /// </summary>
        private int FCodConservacao;

        /// <summary>
        /// Armazena o Estado da Balança.
        /// </summary>
        private Alnolor.MGV7.Comuns.Enums.EstadoBalancaEnum FEstado = EstadoBalancaEnum.DESASSOCIADO;

        /// <summary>
        /// Armazena se a associaçăo da balança com a conservaçăo é manual ou automática.
        /// </summary>
        private bool FManual;

        #endregion

        #region Atributos

        /// <summary>
        /// Obtém ou atribui o código da Balança.
        /// Campo na base de dados: BAL_CODIGO.
        /// Tipo: int.
        /// Variável: FCodBalanca.
        /// Obrigatório: Năo.
        /// </summary>
        public int CodBalanca
        {
            get
            {
                return this.FCodBalanca;
            }

            set
            {
                this.FCodBalanca = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o código da Conservaçăo.
        /// Campo na base de dados: CNS_CODIGO.
        /// Tipo: int.
        /// Variável: FCodConservacao.
        /// Obrigatório: Năo.
        /// </summary>
        public int CodConservacao
        {
            get
            {
                return this.FCodConservacao;
            }

            set
            {
                this.FCodConservacao = value;
            }
        }

        /// <summary>
        /// Obtém ou atribui o estado.
        /// Campo na base de dados: BCN_ESTADO.
        /// Tipo: EstadoBalancaEnum.
        /// Variável: FEstado.
        /// Obrigatório: Năo.
        /// </summary>
        public Comuns.Enums.EstadoBalancaEnum Estado
        {
            get
            {
                return this.FEstado;
            }

            set
            {
                this.FEstado = value;
            }
        }

        /// <summary>
        /// Stored in BCN_MANUAL; LimpaCampos resets it to false, and AssociaBalanca copies it
        /// unchanged from the incoming TO.
        /// </summary>
        public bool Manual
        {
            get
            {
                return this.FManual;
            }

            set
            {
                this.FManual = value;
            }
        }

        #endregion Atributos

        #region Construtor

        /// <summary>
        /// Inicializa a tabela e a chave da classe.
        /// </summary>
        private void ConstroiClasse()
        {
            // Both constructors call this, so every instance targets tbBalConservacao with
            // BCN_CODIGO as its key column.
            this.Tabela = "tbBalConservacao";
            this.Chave = "BCN_CODIGO";
        }

        /// <summary>
        /// Construtor padrăo da classe.
        /// </summary>
        public BalancaConservacaoNegocio()
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe com unidade inicializada.
        /// </summary>
        public BalancaConservacaoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            // The base constructor runs before this call, so the table and key are set after the
            // base sets up the unit.
            this.ConstroiClasse();
        }

        #endregion Construtor

        #region Sobrescrita de métodos

        /// <summary>
        /// Loads only the first row of the first table. A dataset with no tables fails on Tables[0]
        /// before the row check.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                var registroAtual = dados.Tables[0].Rows[0];                

                this.Codigo = registroAtual["BCN_CODIGO"].ToString();
                this.CodBalanca = Convert.ToInt32(registroAtual["BAL_CODIGO"]);
                this.CodConservacao = Convert.ToInt32(registroAtual["CNS_CODIGO"]);
                // BCN_ESTADO holds the enum's integer value, so a stored 0 maps to whichever
                // EstadoBalancaEnum member has value 0.
                this.Estado = (EstadoBalancaEnum)Convert.ToInt32(registroAtual["BCN_ESTADO"]);
                this.Manual = Convert.ToBoolean(registroAtual["BCN_MANUAL"]);
            }
            else
            {
                // When there are no rows, LimpaCampos raises ChamaEventoCadastroVazio first, and
                // ChamaEventoDadoAtualizado still fires right after it.
                this.LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Unlike the DataSet overload, this leaves Codigo as it is, raises no event, and silently
        /// does nothing on a null TO.
        /// </summary>
        public void AtualizaDados(BalancaConservacaoTO balancaConservacaoTO)
        {
            if (balancaConservacaoTO != null)
            {
                this.CodBalanca = balancaConservacaoTO.CodBalanca;
                // The TO's generic CodEntidade is what holds the conservation code here.
                this.CodConservacao = balancaConservacaoTO.CodEntidade;
                this.Estado = balancaConservacaoTO.Estado;
                this.Manual = balancaConservacaoTO.Manual;
            }
        }

        /// <summary>
        /// Limpa os campos da classe.
        /// </summary>
        public override void LimpaCampos()
        {
            // These resets match the field defaults, so a cleared instance looks like a freshly
            // constructed one.
            this.Codigo = string.Empty;
            this.CodBalanca = 0;
            this.CodConservacao = 0;
            this.Estado = EstadoBalancaEnum.DESASSOCIADO;
            this.Manual = false;

            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtém os parametros do registro atual para execuçăo da SP.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // The order and names must match the parameters of the stored procedure that Salva
            // runs. Codigo goes as a string, so an empty Codigo after LimpaCampos is sent as an
            // empty string.
            return new[]
                {
                    new SqlParameter("@BCN_CODIGO", this.Codigo),
                    new SqlParameter("@BAL_CODIGO", this.CodBalanca),
                    new SqlParameter("@CNS_CODIGO", this.CodConservacao),
                    new SqlParameter("@BCN_ESTADO", this.Estado),
                    new SqlParameter("@BCN_MANUAL", this.Manual)
                };
        }

        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("20000");
            }
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            return true;
        }

        #endregion Sobrescrita de métodos

        #region Métodos

        /// <summary>
        /// Atualiza o tipo de associaçăo por código de Conservaçăo.
        /// </summary>
        /// <param name="tipoManual">indica se a associaçăo é manual.</param>
        /// <param name="codigoConservacao">código da conservaçăo a ter o tipo de associaçăo alterado.</param>
        /// <param name="codigoBalanca">código da balança.</param>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoConservacao, int codigoBalanca)
        {
            // Builds its own parameter array instead of using ObtemParametros, so only these three
            // values reach the procedure and the instance fields stay untouched.
            SqlParameter[] parameters = new SqlParameter[3];
            parameters[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parameters[1] = new SqlParameter("@BCN_MANUAL", tipoManual);
            parameters[2] = new SqlParameter("@CNS_CODIGO", codigoConservacao);

            Executa("atualizarTipoAssociacao", parameters);
        }

        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaConservacaoTO balancaConservacaoTO = new BalancaConservacaoTO();
            balancaConservacaoTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaConservacaoTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // A new association always starts as DESASSOCIADO, whatever state the caller had in
            // mind.
            balancaConservacaoTO.Estado = EstadoBalancaEnum.DESASSOCIADO;
            balancaConservacaoTO.Manual = entidadeAssociavelTO.Manual;

            // NovoRegistro is set before Salva, and AtualizaDados(TO) does not touch Codigo, so
            // Codigo keeps whatever value the instance already held.
            this.NovoRegistro = true;
            this.AtualizaDados(balancaConservacaoTO);
            this.Salva();
        }

        public TipoDadoEnum TipoDado()
        {
            return TipoDadoEnum.BalancaConservacao;
        }

        /// <summary>
        /// Returns an empty list when the result has no tables. Each row becomes one TO through
        /// MontaTO.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> toList = new List<AbstractTO>();

            DataSet ds = this.Seleciona("selecionarTodos");

            if (ds.Tables.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    toList.Add(MontaTO(dr));
                }
            }

            return toList;
        }

        /// <summary>
        /// Delegates to ConservacaoNegocio for the same business unit, so the list holds
        /// conservation records rather than association rows.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            //Executa queries específicas para a entidade.
            return new ConservacaoNegocio(this.NumeroUnidadeNegocio).SelecionaTOs();
        }

        /// <summary>
        /// Convert.ToInt32 throws InvalidCastException on a DBNull column, so any null code or
        /// state in a row aborts the whole read.
        /// </summary>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaConservacaoTO balancaConservacaoTO = new BalancaConservacaoTO();

            balancaConservacaoTO.Codigo = dr["BCN_CODIGO"].ToString();
            balancaConservacaoTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaConservacaoTO.CodEntidade = Convert.ToInt32(dr["CNS_CODIGO"]);
            balancaConservacaoTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BCN_ESTADO"]);
            balancaConservacaoTO.Manual = Convert.ToBoolean(dr["BCN_MANUAL"]);

            return balancaConservacaoTO;
        }

        /// <summary>
        /// Only Codigo is set before Exclui, so the other fields keep their previous values.
        /// </summary>
        public void ExluiAssociacao(BalancaConservacaoTO balancaConservacaoTO)
        {
            this.Codigo = balancaConservacaoTO.Codigo;
            this.Exclui();
        }

        /// <summary>
        /// Passes the full ObtemParametros set, so the current Codigo, Estado and Manual values are
        /// sent too, alongside the two codes assigned here.
        /// </summary>
        public void ExcluiAssociacao(int codConservacao, int codBalana)
        {
            this.CodConservacao = codConservacao;
            this.CodBalanca = codBalana;

            Executa("excluiAssociacaoBalancaConservacao", this.ObtemParametros());
        }

        /// <summary>
        /// The cast after MontaTO holds because MontaTO always builds a BalancaConservacaoTO, which
        /// is returned as an EntidadeAssociavelTO.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@CNS_CODIGO", codEntidade);
            parameters[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            DataSet resultBalanca = this.Seleciona("consultaPorCodEntidadeCodBalanca", parameters);
            BalancaConservacaoTO retorno = null;

            // Returns null when no row matches. If several rows match, only the first is used.
            if (resultBalanca.Tables[0].Rows.Count > 0)
            {
                DataRow registroAtual = resultBalanca.Tables[0].Rows[0];
                retorno = (BalancaConservacaoTO)MontaTO(registroAtual);
            }

            return retorno;
        }

        /// <summary>
        /// Targets a single association by its own key BCN_CODIGO instead of by the scale and
        /// conservation pair.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaConservacao)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@BCN_MANUAL", manual);
            parameters[1] = new SqlParameter("@BCN_CODIGO", codBalancaConservacao);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parameters);
        }

        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@CNS_CODIGO", codEntidade);
            // The enum is cast to int explicitly, so the procedure receives the numeric value
            // stored in BCN_ESTADO.
            parameters[1] = new SqlParameter("@BCN_ESTADO", (int)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaConservacao", parameters);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            // The flag is passed to the procedure as BCN_MANUAL, which chooses whether manual
            // associations are kept.
            parameters[0] = new SqlParameter("@BCN_MANUAL", manterAssociacaoManual);

            Executa("desassociacaoAutomatica", parameters);
        }

        /// <summary>
        /// Joins the codes into a comma-separated list; for example [3, 7] builds "3, 7, " and then
        /// drops the trailing two characters to give "3, 7".
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string condicoesIN = "";
            foreach (int indice in codigos)
            {
                condicoesIN += indice.ToString() + ", ";
            }

            if (codigos.Count > 0)
            {
                // The Count check avoids calling Remove with a negative index on an empty string;
                // an empty list returns "".
                condicoesIN = condicoesIN.Remove(condicoesIN.Length - 2);
            }

            return condicoesIN;
        }

        #endregion
    }
}
