using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe responsavel pelas operacoes de banco de dados e regra de negocio referente as associacoes de Som.
    /// </summary>
    public class BalancaSomNegocio : AbstractNegocio, IAssociavelABalanca
    {
        EstadoBalancaEnum FEstado;
        int FCodBalanca = 0;
        int FCodSom = 0;
        int FSlotInicio = 0;
        int FSlotFinal = 0;
        int FOrdem = 0;
        bool FManual = false;

        #region Propriedades

        /// <summary>
        /// Recebe e retorna a propriedade balanca do objeto Balanca Som.
        /// </summary>
        public int CodBalanca
        {
            get { return FCodBalanca; }
            set { FCodBalanca = value; }
        }
        
        /// <summary>
        /// Recebe e retorna a propriedade som do objeto Balanca Som.
        /// </summary>
        public int CodSom
        {
            get { return FCodSom; }
            set { FCodSom = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade estado  do objeto Balanca Som.
        /// </summary>
        public EstadoBalancaEnum Estado
        {
            get { return FEstado; }
            set { FEstado = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade Slot Inicio do objeto Balanca Som.
        /// </summary>
        public int SlotInicio
        {
            get { return FSlotInicio; }
            set { FSlotInicio = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade Slot Final do objeto Balanca Som.
        /// </summary>
        public int SlotFinal
        {
            get { return FSlotFinal; }
            set { FSlotFinal = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade Ordem do objeto Balanca Som.
        /// </summary>
        public int OrdemSom
        {
            get { return FOrdem; }
            set { FOrdem = value; }
        }

        /// <summary>
        /// Recebe e retorna a propriedade tipo de associação (false = automática, true = manual) do objeto Balanca Som.
        /// </summary>
        public bool Manual
        {
            get { return FManual; }
            set { FManual = value; }
        }

        #endregion Propriedades

        #region Construtores

        /// <summary>
        /// Construtor padrão da classe BalancaSomNegocio
        /// </summary>
        public BalancaSomNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe BalancaSomNegocio
        /// Parametros: numeroUnidadeNegocio( int )
        ///             numero identificador da unidade de negocio (loja)
        ///             default o valor atribuido é 1.
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public BalancaSomNegocio(Int32 unidadeNegocio)
            : base(unidadeNegocio)
        {
            this.ConstroiClasse();
        }

        /// <summary>
        /// Constroi a classe com informações base necessárias para a geração da associação da tabela de balança com som.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbBalSom";
            Chave = "BSM_CODIGO";
        }

        #endregion Construtores

        #region Métodos

        /// <summary>
        /// Atualiza os dados da instancia nos campos referentes ao DataSet passado como parametro.
        /// </summary>
        /// <param name="dados">DataSet</param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read; further rows are ignored, and an
            // empty result clears the fields instead of keeping the previous values.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];
                Codigo = dr["BSM_CODIGO"].ToString();
                CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
                CodSom = Convert.ToInt32(dr["SOM_CODIGO"]);
                Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BSM_ESTADO"]);
                SlotInicio = Convert.ToInt32(dr["BSM_SLOTINICIO"]);
                SlotFinal = Convert.ToInt32(dr["BSM_SLOTFINAL"]);
                OrdemSom = Convert.ToInt32(dr["BSM_ORDEM"]);
                Manual = Convert.ToBoolean(dr["BSM_MANUAL"]);
            }
            else
            {
                LimpaCampos();
            }
            // Raised on both paths, so listeners are notified even when the record was not found
            // and the fields were cleared.
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da instância a partir do TO informado.
        /// </summary>
        /// <param name="balancaSomTO"></param>
        public void AtualizaDados(BalancaSomTO balancaSomTO)
        {
            // A null TO leaves every field unchanged, so the instance keeps whatever it held
            // before.
            if (balancaSomTO != null)
            {
                Codigo = balancaSomTO.Codigo.ToString();
                CodBalanca = balancaSomTO.CodBalanca;
                // The TO keeps the sound code in the generic CodEntidade field shared by all scale
                // associations.
                CodSom = balancaSomTO.CodEntidade;
                Estado = balancaSomTO.Estado;
                SlotInicio = balancaSomTO.SlotInicio;
                SlotFinal = balancaSomTO.SlotFinal;
                OrdemSom = balancaSomTO.Ordem;
                Manual = balancaSomTO.Manual;
            }
        }

        /// <summary>
        /// Limpa os campos da classe.
        /// </summary>
        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            CodBalanca = 0;
            CodSom = 0;
            // Estado is reset to the enum value 0, not to a named member.
            Estado = 0;
            SlotInicio = 0;
            SlotFinal = 0;
            OrdemSom = 0;
            Manual = false;
            ChamaEventoCadastroVazio();
        }


        /// <summary>
        /// Atualiza os dados dos parametros com os dados da instancia.
        /// </summary>
        /// <returns> SqlParameter[]</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[8];
           

            // Codigo becomes an empty string when null, so the named command always receives a
            // value for @BSM_CODIGO.
            if (Codigo != null)
            {
                parametros[0] = new SqlParameter("@BSM_CODIGO", Codigo);
            }
            else
            {
                parametros[0] = new SqlParameter("@BSM_CODIGO", string.Empty);
            }

            parametros[1] = new SqlParameter("@BAL_CODIGO", CodBalanca);
            parametros[2] = new SqlParameter("@SOM_CODIGO", CodSom);
            parametros[3] = new SqlParameter("@BSM_ESTADO", Estado);
            parametros[4] = new SqlParameter("@BSM_SLOTINICIO", SlotInicio);
            parametros[5] = new SqlParameter("@BSM_SLOTFINAL", SlotFinal);
            // This parameter reads the OrdemSom property filled from BSM_ORDEM.
            parametros[6] = new SqlParameter("@BSM_ORDEM", OrdemSom);
            parametros[7] = new SqlParameter("@BSM_MANUAL", Manual);

            return parametros;
        }

        /// <summary>
        /// Valida a inserção ou alteração de Status Som.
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
            return true;
        }

        /// <summary>
        /// Seleciona todos status Som e os armazena em uma lista de TOs.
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
        /// Lists the sounds themselves, not their associations, using the same business unit as
        /// this instance.
        /// </summary>
        public List<AbstractTO> SelecionaEntidadeTOs()
        {
            SomNegocio somNegocio = new SomNegocio(NumeroUnidadeNegocio);
            return somNegocio.SelecionaTOs();
        }

        /// <summary>
        /// Monta TO a partir da dr passada como parâmetro.
        /// </summary>
        /// <returns> AbstractTO </returns>
        private AbstractTO MontaTO(DataRow dr)
        {
            BalancaSomTO balancaSomTO = new BalancaSomTO();
            balancaSomTO.Codigo = dr["BSM_CODIGO"].ToString();
            balancaSomTO.CodBalanca = Convert.ToInt32(dr["BAL_CODIGO"]);
            balancaSomTO.CodEntidade = Convert.ToInt32(dr["SOM_CODIGO"]);
            balancaSomTO.Estado = (EstadoBalancaEnum)Convert.ToInt32(dr["BSM_ESTADO"]);
            balancaSomTO.SlotInicio = Convert.ToInt32(dr["BSM_SLOTINICIO"]);
            balancaSomTO.SlotFinal = Convert.ToInt32(dr["BSM_SLOTFINAL"]);
            balancaSomTO.Ordem = Convert.ToInt32(dr["BSM_ORDEM"]);
            balancaSomTO.Manual = Convert.ToBoolean(dr["BSM_MANUAL"]);
            return balancaSomTO;
        }

        /// <summary>
        /// Realiza a associação da balança a partir da TO informada.
        /// Antes de chamar, é necessário setar os campos CodBalanca e CodSom da TO.
        /// </summary>
        /// <param name="balancaSomTO"></param>
        public void RealizaAssociacao(BalancaSomTO balancaSomTO)
        {
            // The new association always starts in the Enviar state, so it is queued for sending
            // to the scale.
            balancaSomTO.Manual = balancaSomTO.Manual;
            balancaSomTO.Estado = EstadoBalancaEnum.Enviar;

            // NovoRegistro is set before Salva so the save is treated as an insert of a new
            // association row.
            NovoRegistro = true;
            AtualizaDados(balancaSomTO as BalancaSomTO);
            Salva();
        }

        /// <summary>
        /// Recupera a próxima ordem de envio para a Som, caso a mesma seja uma entidade de promoção que precisa de Ordem Sequencial
        /// </summary>
        /// <param name="somTO">Entidade SomTO</param>
        /// <param name="codBalanca">Código da Balança que fará o envio</param>
        public int RecuperaOrdem(SomTO somTO, int codBalanca)
        {
            // Packaging and total-campaign sounds return 0, meaning they need no send order.
            if (somTO.Tipo == TipoSomEnum.Embalagem || somTO.Tipo == TipoSomEnum.CampanhaTotalizador)
                return 0;

            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca);
            // The query is given the three promotion types, so only promotion associations on this
            // scale count toward the order.
            parametros[1] = new SqlParameter("@SOM_TIPO_PROMO_A", (int)TipoSomEnum.Promocao);
            parametros[2] = new SqlParameter("@SOM_TIPO_PROMO_B", (int)TipoSomEnum.PromocaoNivel1);
            parametros[3] = new SqlParameter("@SOM_TIPO_PROMO_C", (int)TipoSomEnum.PromocaoNivel2);

            DataSet tabela = Seleciona("consultaProximaOrdem", parametros);

            if (tabela.Tables.Count > 0)
            {
                // Returns the BSM_ORDEM of the first row only; -1 means the query returned no row.
                foreach (DataRow dr in tabela.Tables[0].Rows)
                {
                    return Convert.ToInt32(dr["BSM_ORDEM"]);
                }
            }
            return -1;
        }

        /// <summary>
        /// True when the scale already has at least one association with a CampanhaTotalizador
        /// sound.
        /// </summary>
        public bool VerificaAssociacaoTipoB(int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@SOM_TIPO", TipoSomEnum.CampanhaTotalizador);

            DataSet tabela = Seleciona("verificaAssociacaoPorTipoSom", parametros);
            if (tabela.Tables.Count > 0 && tabela.Tables[0].Rows.Count > 0)
            {
                return true;
            }
            return false;
        }



        /// <summary>
        /// Sets the manual or automatic flag for the given scale; codigoSom is nullable and is
        /// passed to the command as given.
        /// </summary>
        public void AtualizaTipoAssociacao(
            bool tipoManual,
            int? codigoSom,
            int codigoBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);
            parametros[1] = new SqlParameter("@BSM_MANUAL", tipoManual);
            parametros[2] = new SqlParameter("@SOM_CODIGO", codigoSom);

            Executa("atualizarTipoAssociacao", parametros, false);

        }

        /// <summary>
        /// Deletes by association key; only Codigo is set before Exclui.
        /// </summary>
        public void ExcluiAssociacao(BalancaSomTO balancaSomTO)
        {
            Codigo = balancaSomTO.Codigo.ToString();
            Exclui();
        }

        /// <summary>
        /// Deletes by sound and scale pair; the other fields of this instance also go into the
        /// parameters, so they keep their current values.
        /// </summary>
        public void ExcluiAssociacao(int codSom, int codBalana)
        {
            CodSom = codSom;
            CodBalanca = codBalana;
            Executa("excluiAssociacaoBalancaSom", ObtemParametros(), false);
        }



        /// <summary>
        /// When several rows match, the last one wins; null when none match.
        /// </summary>
        public EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codSom, int codBalanca)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@BAL_CODIGO", codBalanca);
            parametros[1] = new SqlParameter("@SOM_CODIGO", codSom);

            BalancaSomTO balancaSomTO = null;

            DataSet tabela = Seleciona("consultaPorCodSomCodBalanca", parametros);
            if (tabela.Tables.Count > 0)
            {
                foreach (DataRow dr in tabela.Tables[0].Rows)
                {
                    balancaSomTO = (BalancaSomTO)MontaTO(dr);
                }
            }

            return balancaSomTO;
        }

        /// <summary>
        /// Changes the manual flag of a single association, identified by its own key.
        /// </summary>
        public void AtualizaTipoAssociacao(bool manual, int codBalancaSom)
        {
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@BSM_CODIGO", codBalancaSom);
            parametros[1] = new SqlParameter("@BSM_MANUAL", manual);

            Executa("atualizarTipoAssociacaoCodRelacionamento", parametros, false);
        }

        /// <summary>
        /// The argument must really be a BalancaSomTO, or the cast throws InvalidCastException; its
        /// fields are then changed in place.
        /// </summary>
        public void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO)
        {
            BalancaSomTO balancaSomTO = (BalancaSomTO)entidadeAssociavelTO;
            balancaSomTO.CodBalanca = entidadeAssociavelTO.CodBalanca;
            balancaSomTO.CodEntidade = entidadeAssociavelTO.CodEntidade;
            // Like RealizaAssociacao, every new association is inserted in the Enviar state.
            balancaSomTO.Estado = EstadoBalancaEnum.Enviar;
            balancaSomTO.Manual = entidadeAssociavelTO.Manual;

            NovoRegistro = true;
            AtualizaDados(balancaSomTO as BalancaSomTO);
            Salva();
        }

        /// <summary>
        /// Retorna o tipo de dado que será alterado com base no status das entidades associadas as balanças.
        /// </summary>
        public TipoDadoEnum TipoDado() { return TipoDadoEnum.EstadoAssociacaoBalancaSomBalanca; }


        /// <summary>
        /// Atualiza o estado das associações de balança-som.
        /// </summary>
        /// <param name="codEntidade"></param>
        /// <param name="estadoBalancaEnum"></param>
        public void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum)
        {
            // Changes the state of every association of the given sound on all scales, not of one
            // scale.
            SqlParameter[] parametros = new SqlParameter[2];

            parametros[0] = new SqlParameter("@SOM_CODIGO", codEntidade);
            parametros[1] = new SqlParameter("@BSM_ESTADO", (int)estadoBalancaEnum);

            Executa("atualizaEstadoBalancaSom", parametros, false);
        }

        public void DesassociacaoAutomatica(bool manterAssociacaoManual)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@BSM_MANUAL", manterAssociacaoManual);
            Executa("desassociacaoAutomatica", parametros, false);
        }

        /// <summary>
        /// Joins the codes with ", ", e.g. [3, 7, 12] gives "3, 7, 12"; an empty list gives an
        /// empty string.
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
                // Removes the trailing ", " left by the last item.
                retorno = retorno.Remove(retorno.Length - 2);
            }

            return retorno;
        }
        #endregion Métodos
    }
}
