using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using Alnolor.Componentes;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe responsável pelas operações de banco e regras de negócio referente as associações de balança tara.
    /// </summary>
    public class BalancaTaraNegocio : AbstractNegocio, IAssociavelABalanca
    {
        int FCodBalanca = 0, FCodTara = 0;
        /// <summary>
        /// New or cleared instances default to Enviar, so a fresh association is pending to be
        /// sent.
        /// </summary>
        EstadoBalancaEnum FEstado = EstadoBalancaEnum.Enviar;
        bool FManual = false;

        #region Propriedades
        /// <summary>
        /// Recebe e retorna a propriedade balanca do objeto BalancaTara.
        /// </summary>
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade Tara do objeto BalancaTara.
        /// </summary>
        public int CodTara
        {
            get { return FCodTara; }
            set { FCodTara = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade estado do objeto BalancaTara.
        /// </summary>
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }
        #endregion

        #region Construtores


        /// <summary>
        /// Construtor padrão da classe BalancaTaraNegocio.
        /// </summary>
        public BalancaTaraNegocio()
            : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe BalancaTaraNegocio.
        /// Parametros: numeroUnidadeNegocio( int )
        ///             numero identificador da unidade de negocio (loja)
        ///             default o valor atribuido é 1.
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public BalancaTaraNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Constroi a classe com informações base necessárias para a geração da associação da tabela de balança com tara.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalTara";
            Chave = "BTR_CODIGO";
        }
        #endregion Construtores

        #region Métodos
        /// <summary>
        /// Atualiza os dados da instancia nos campos referentes ao DataSet passado como parâmetro.
        /// </summary>
        /// <param name="dados">DataSet</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is read; an empty result clears the fields and resets Estado to
            // Enviar.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BTR_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodTara = Convert.ToInt32(dr["TAR_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BTR_ESTADO"]);
                Manual = Convert.ToBoolean(dr["BTR_MANUAL"]);
            }
            else 
            {
                LimpaCampos();
            }
            // Raised on both paths, so listeners are notified even when nothing was found.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Limpa os campos da classe.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = string.Empty;
            CodBalanca = 0;
            CodTara = 0;
            Estado = EstadoBalancaEnum.Enviar;
            Manual = false;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Atualiza os dados dos parametros com os dados da instancia.
        /// </summary>
        /// <returns> SqlParameter[]</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[5];

            // Both null and empty Codigo are sent as an empty string.
            if (!string.IsNullOrEmpty(Codigo))
                parametros[0] = new SqlParameter("@BTR_CODIGO", Codigo);
            else
                parametros[0] = new SqlParameter("@BTR_CODIGO", string.Empty);

            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@TAR_CODIGO", CodTara);
            parametros[3] = new SqlParameter("@BTR_ESTADO", Estado);
            parametros[4] = new SqlParameter("@BTR_MANUAL", Manual);

            return parametros;
        }

        /// <summary>
        /// Valida a inserção ou alteração de Balanca Tara.
        /// </summary>
        public override void ValidaSalvar()
        {
        }

        /// <summary>
        /// Valida se os campos que são obrigatórios foram corretamente preenchidos na camada de negócio.
        /// </summary>
        /// <returns></returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Throws NullReferenceException if Codigo is null; a value of only whitespace counts
            // as not filled.
            if (this.Codigo.Trim().Equals(string.Empty))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Atualiza os dados da instância a partir do TO informado.
        /// </summary>
        /// <param name="balancaTaraTO"></param>
        public void AtualizaDados(BalancaTaraTO balancaTaraTO)
        {
            // Codigo is not copied from the TO, so the instance keeps its current key.
            if (balancaTaraTO != null)
            {
                CodBalanca = balancaTaraTO.CodBalanca;
                CodTara = balancaTaraTO.CodEntidade;
                Estado = balancaTaraTO.Estado;
                Manual = balancaTaraTO.Manual;
            }
        }

        /// <summary>
        /// Seleciona todos os status de Tara e os armazena em uma lista de TOs.
        /// </summary>
        /// <returns> List<AbstractTO> </returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaTOs = new List<AbstractTO>();
            DataSet tabela;
            tabela = Seleciona("selecionarTodos");

            if (tabela.Tables.Count > 0)
            {
                foreach (DataRow dr in tabela.Tables[0].Rows)
                {
                    listaTOs.Add(MontaTO(dr));
                }
            }

            return listaTOs;
        }

        /// <summary>
        /// Lists the tares themselves, not their associations, using the same business unit as this
        /// instance.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            TaraNegocio taraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
            return taraNegocio.SelecionaTOs();
        }

        /// <summary>
        /// Monta TO a partir da dr passada como parâmetro.
        /// </summary>
        /// <returns> AbstractTO </returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaTaraTO balancaTaraTO = new BalancaTaraTO();
            balancaTaraTO.Codigo = dr["BTR_CODIGO"].ToString();
            balancaTaraTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaTaraTO.CodEntidade = Convert.ToInt32(dr["TAR_CODIGO"]);
            balancaTaraTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BTR_ESTADO"]);
            balancaTaraTO.Manual = Convert.ToBoolean(dr["BTR_MANUAL"]);

            return balancaTaraTO;
        }

        /// <summary>
        /// Realiza a associação da tara à balança
        /// Antes de chamar este método é necessário setar os campos CodBalanca e CodTara da TO.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            // A fresh TO is built, so unlike the sound version the argument is neither cast nor
            // changed.
            BalancaTaraTO balancaTaraTO = new BalancaTaraTO();
            balancaTaraTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaTaraTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            balancaTaraTO.Estado = EstadoBalancaEnum.Enviar;
            balancaTaraTO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;
            AtualizaDados(balancaTaraTO as BalancaTaraTO);
            Salva();
        }

        /// <summary>
        /// Retorna o tipo de dado que será alterado com base no status das entidades associadas as balanças.
        /// </summary>
        public TipoDadoEnum TipoDado() { return TipoDadoEnum.EstadoAssociacaoBalancaTaraBalanca; }

        /// <summary>
        /// The tare parameter name comes from TabelaBase.GetParametro instead of a literal;
        /// codigoTara may be null.
        /// </summary>
        public void AtualizaTipoAssociacao(bool tipoManual, int? codigoTara, int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BTR_MANUAL", tipoManual);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codigoTara);

            Executa("atualizarTipoAssociacao", parametros, false);
        }

        public void ExcluiAssociacao(BalancaTaraTO balancaTaraTO)
        {
            Codigo = balancaTaraTO.Codigo;
            Exclui();
        }

        /// <summary>
        /// Deletes by tare and scale pair; the current Codigo, Estado and Manual go along in the
        /// parameters.
        /// </summary>
        public void ExcluiAssociacao(int codTara, int codBalana)
        {
            this.CodTara = codTara;
            this.CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaTara", ObtemParametros(), false);
        }


        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@TAR_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BAL_CODIGO", codBalanca);

            // Only the first row is used; null when nothing matches. This expects the command to
            // return at least one table.
            DataSet tabela = Seleciona("consultaPorCodEntidadeCodBalanca", parametros);
            BalancaTaraTO balancaTaraTO = null;
            if (tabela.Tables[0].Rows.Count > 0)
            {
                DataRow dr = tabela.Tables[0].Rows[0];
                balancaTaraTO = (BalancaTaraTO)MontaTO(dr);
            }
            
            return balancaTaraTO;
        }

        /// <summary>
        /// Changes the manual flag of a single association, identified by its own key.
        /// </summary>
        public void AtualizaTipoAssociacao(bool Manual, int CodBalancaTara)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BTR_MANUAL", Manual);
            parametros[1] = new SqlParameter("@BTR_CODIGO", CodBalancaTara);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);

        }
        /// <summary>
        /// Atualiza o estado das associações de balança-tara.
        /// </summary>
        /// <param name="codEntidade"></param>
        /// <param name="estadoBalancaEnum"></param>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            // Changes the state of every association of the given tare across all scales.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter(TabelaBase.GetParametro("TAR_CODIGO"), codEntidade);
            parametros[1] = new SqlParameter("@BTR_ESTADO", (int)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaTara", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BTR_MANUAL", manterAssociacaoManual);
            Executa("desassociacaoAutomatica", parametros, false);
        }

        /// <summary>
        /// Joins the codes with ", ", e.g. [4, 9] gives "4, 9"; an empty list gives an empty
        /// string.
        /// </summary>
        private string MontaClasulaIN(List<int> codigos)
        {
            string retorno = "";
            foreach (int i in codigos)
            {
                retorno += i.ToString() + ", ";
            }
            if (codigos.Count > 0)
            {
                retorno = retorno.Remove(retorno.Length - 2);
            }
            return retorno;
        }
        #endregion Métodos
    }
}
