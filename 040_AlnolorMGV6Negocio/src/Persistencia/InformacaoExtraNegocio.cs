using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Importacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe responsável por realizar operações na entidade InformacaoExtra.
    /// </summary>
    public class InformacaoExtraNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP
    {
        #region Atributos

        /// <summary>
        /// Classe de negócio responsável pelo relacionamento da Balança com Informação Extra.
        /// </summary>
        private BalancaInformacaoExtraNegocio FBalancaInformacaoExtra;

        /// <summary>
        /// Classe de negócio responsável pelo relacionamento da Balança com Informação Extra.
        /// </summary>
        private BalancaInformacaoExtraNegocio BalancaInformacaoExtra
        {
            get
            {
                // Created on first use and linked to this instance, so it shares the connection
                // and transaction context.
                if (FBalancaInformacaoExtra == null)
                {
                    FBalancaInformacaoExtra = new BalancaInformacaoExtraNegocio(NumeroUnidadeNegocio);
                    FBalancaInformacaoExtra.Link(this);
                }

                return FBalancaInformacaoExtra;
            }
        }

        /// <summary>
        /// Atributo da classe InformacaoExtraNegocio responsável por receber e
        /// devolver a observação da informação extra.
        /// </summary>
        private string FObservacao = String.Empty;


        /// <summary>
        /// Atributo da classe InformacaoExtraNegocio responsável por receber e
        /// devolver o texto da informação extra.
        /// </summary>
        private string FInformacaoExtra = String.Empty;


        /// <summary>
        /// Atributo da classe InformacaoExtraNegocio responsável por receber e
        /// devolver o número de linhas da informação extra.
        /// </summary>
        private int FNumeroLinhas = 0;


        /// <summary>
        /// Atributo da classe InformacaoExtraNegocio responsável por receber e
        /// devolver a Data da informação extra.
        /// </summary>
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Cache dos textos formatados das informações extras já exibidas, por código.
        /// </summary>
        private Dictionary<string, string> FInfExtraDetalhada = new Dictionary<string, string>();

        #endregion Atributos

        #region Construtores

        /// <summary>
        /// Construtor da classe InformacaoExtraNegocio.
        /// </summary>
        /// <param name="unidadeNegocio"></param>
        public InformacaoExtraNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor da classe InformacaoExtraNegocio.
        /// </summary>
        public InformacaoExtraNegocio()
        {
            ConstroiClasse();
        }

        #endregion Construtores

        #region Propriedades
		
		/// <summary>
        /// Propriedade de acesso ao campo Observacao.
        /// </summary>
        public string Observacao
        {
            get { return FObservacao; }
            set
            {
                FObservacao = value; 
            }
        }

        /// <summary>
        /// Propriedade de acesso ao campo InformacaoExtra.
        /// </summary>
        public string InformacaoExtra
        {
            get { return FInformacaoExtra; }
            set
            {
                FInformacaoExtra = value;
            }
        }


        /// <summary>
        /// Propriedade de acesso ao campo NumeroLinhas.
        /// </summary>
        public int NumeroLinhas
        {
            get { return FNumeroLinhas; }
            set
            {
                FNumeroLinhas = value;
            }
        }

        /// <summary>
        /// Propriedade de acesso ao campo Data. 
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set
            {
                FData = value;
            }
        }
        #endregion Propriedades

        #region Métodos Públicos
        /// <summary>
        /// Responsável por exibir a Informação Extra com o máximo de nº de linhas
        /// com 56 caracteres em cada linhas e armazená-lo num Dicionario para 
        /// consulta posterior. 
        /// </summary>
        /// <param name="codigo">Código da Informação Extra a ser exibida.</param>
        /// <returns></returns>
        public string Exibe(string codigo)
        {
            // Results are cached per code for the life of this instance, so a record edited after
            // its first display keeps showing the old text here.
            if (FInfExtraDetalhada.ContainsKey(codigo))
                return FInfExtraDetalhada[codigo];
            else
            {
                InformacaoExtraTO infoExtraTO;

                // Throws FormatException if the code is not numeric. For a code with no row,
                // SelecionaPorCodigo returns an empty TO rather than null.
                infoExtraTO = SelecionaPorCodigo(Convert.ToInt32(codigo));

                string texto;
                // The text is broken every 56 columns and then split back into lines; the format
                // below always reads exactly 20 lines, so the array must never end up shorter than
                // 20.
                string textoTotal = Formatacao.InsereQuebraDeLinha(infoExtraTO.InformacaoExtra, 56, 20, "\r\n");
                string[] textoSplit = textoTotal.Split(new string[] { "\r\n" }, StringSplitOptions.None);
                // Pads the array to 20 entries so the fixed indexes 0..19 below stay in range when
                // the text has fewer lines.
                if (textoSplit.Length < 20)
                    textoSplit = Formatacao.PreencheLinhasRestantesVazia(textoSplit.Length, textoSplit, 20);

                texto = string.Format(TraducaoAlnolor.TraduzTagCache(86502, ""), infoExtraTO.Codigo, infoExtraTO.NumeroLinhas,
                                                                                  textoSplit[0],
                                                                                  textoSplit[1],
                                                                                  textoSplit[2],
                                                                                  textoSplit[3],
                                                                                  textoSplit[4],
                                                                                  textoSplit[5],
                                                                                  textoSplit[6],
                                                                                  textoSplit[7],
                                                                                  textoSplit[8],
                                                                                  textoSplit[9],
                                                                                  textoSplit[10],
                                                                                  textoSplit[11],
                                                                                  textoSplit[12],
                                                                                  textoSplit[13],
                                                                                  textoSplit[14],
                                                                                  textoSplit[15],
                                                                                  textoSplit[16],
                                                                                  textoSplit[17],
                                                                                  textoSplit[18],
                                                                                  textoSplit[19]);

                // Add throws on a duplicate key; the ContainsKey check above is what keeps a code
                // from being added twice.
                FInfExtraDetalhada.Add(codigo, texto);
                return texto;
            }
        }
        #endregion Métodos Públicos

        #region Métodos Privados
        /// <summary>
        /// Constrói a classe.
        /// </summary>
        private void ConstroiClasse()
        {
            // Sets the table and key names the base class uses to build its commands.
            Tabela = "tbInfExtra";
            Chave = "IET_CODIGO";
        }
        #endregion Métodos Privados

        #region Métodos Sobrepostos

		/// <summary>
        /// Responsável por remover o relacionamento entre Balança e Informação Extra.
        /// </summary>
        public void RemoveBalanca()
        {
            SqlParameter[] sqlParameter = ObtemParametros();
            Executa("excluirRelacionamentoBalanca", sqlParameter);
        }

        /// <summary>
        /// Responsável por excluir a Entidade.
        /// </summary>
        /// <returns>TRUE caso tenha sucesso na exclusão, e FALSE caso contrário.</returns>
        public override bool Exclui()
        {
            // The related item and scale changes run through the shared transaction facade, so
            // unlinking and deletion commit or roll back together.
            TransactionFacade negocioTrans = TransactionFacade.ObtemInstancia(this);
            ItemNegocio negocioItem = negocioTrans.Fabrica<ItemNegocio>(NumeroUnidadeNegocio);

            try
            {
                AbreConexao();
                negocioTrans.BeginTransaction();


                // Scale links and item associations are removed before the row itself, so the base
                // delete does not meet rows that still reference this code.
                RemoveBalanca();

                // Convert.ToInt32 throws for a non-numeric code; the general catch below rolls
                // back and reports it.
                negocioItem.CodInfoExtra = Convert.ToInt32(Codigo);
                negocioItem.DesassociaInformacaoExtra();

                // A false result from the base delete rolls back the unlinking too, so the links
                // stay intact.
                if (!base.Exclui())
                {
                    negocioTrans.RollBackTransaction();

                    return false;
                }

                negocioTrans.CommitTransaction();
            }
            catch (SqlException sqlException)
            {
                negocioTrans.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.PERSISTENCIA, sqlException, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(sqlException);
                return false;
            }
            catch (Exception ex)
            {
                negocioTrans.RollBackTransaction();
                MensagemErroCadastro = ex.Message;

                ChamaErroEvento();
                return false;
            }
            finally
            {
                // The connection is released on every path, including the early return false.
                FinalizaConexao();
            }

            return true;
        }

        /// <summary>
        /// Atualiza os dados da no negócio com os dados preenchidos no DataSet.
        /// </summary>
        /// <param name="dados">DataSet com os dados a serem atualizados.</param>
        public override void AtualizaDados(DataSet dados)
        {
            // An empty result set clears the fields instead of keeping the previous record's
            // values.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow dr = dados.Tables[0].Rows[0];

				Codigo = dr["IET_CODIGO"].ToString();
                Observacao = Convert.ToString(dr["IET_OBSERVACAO"]); 
                InformacaoExtra = Convert.ToString(dr["IET_DADOS"]);
                NumeroLinhas = Convert.ToInt32(dr["IET_NUMERO_LINHAS"]);
                Data = Convert.ToDateTime(dr["IET_DATA"]);            
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Atualiza os dados da no negócio com os dados preenchidos no TO.
        /// </summary>
        /// <param name="infoExtraTO">TO com os dados a serem atualizados.</param>
        public void AtualizaDados(InformacaoExtraTO infoExtraTO)
        {
            if (infoExtraTO != null)
            {
                Codigo = infoExtraTO.Codigo;
                Observacao = infoExtraTO.Observacao;
                InformacaoExtra = infoExtraTO.InformacaoExtra; 
                NumeroLinhas = infoExtraTO.NumeroLinhas;
                Data = infoExtraTO.Data;
            }
        }

        /// <summary>
        /// Limpa os campos da no negócio.
        /// </summary>
        public override void LimpaCampos()
        {
			Codigo = string.Empty;
            Observacao = string.Empty;
            InformacaoExtra = string.Empty;
            NumeroLinhas = 0;
            Data = DateTime.Now;        

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Obtém os valores dos atributos e os armazena em um vetor de SqlParameter. 
        /// </summary>
        /// <returns>SqlParameter[]</returns>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] sqlParameter = new SqlParameter[5];

            sqlParameter[0] = new SqlParameter("@IET_CODIGO", Codigo);
            sqlParameter[1] = new SqlParameter("@IET_OBSERVACAO", Observacao); 
            sqlParameter[2] = new SqlParameter("@IET_DADOS", InformacaoExtra);
            sqlParameter[3] = new SqlParameter("@IET_NUMERO_LINHAS", NumeroLinhas);
            sqlParameter[4] = new SqlParameter("@IET_DATA", Data);

            return sqlParameter;
        }


        /// <summary>
        /// Responsável por atualizar os dados da Balança.
        /// </summary>
        internal override void Atualiza()
        {
            base.Atualiza();

            // After each update, the scales linked to this code are marked as changed so the
            // record is sent again.
            BalancaInformacaoExtra.AtualizaEstadoBalanca(Convert.ToInt32(Codigo), EstadoBalancaEnum.ADICIONADO);
        }
        
        /// <summary>
        /// Valida o objeto antes de chamar a operação de salvar
        /// </summary>
        public override void ValidaSalvar()
        {
            // The line count is recomputed from the text on every save rather than taken from the
            // caller, so the required-field check below sees the real count.
            if (InformacaoExtra != null) 
                NumeroLinhas = Formatacao.CalculaNumeroLinhas(56, InformacaoExtra);

            // The exception depends on the path: a remote load reports invalid data and names the
            // code, while an interactive save reports a missing required field.
            if (!CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                    throw new DadosInvalidosException("53504", Codigo);
                else
                    throw new CampoObrigatorioException("998");
            }

            // Codes must lie between 1 and 999999.
            if (!ValidaCodigo(1, 999999))
            {
                throw new DadosInvalidosException("9500");
            }

            // Right-pads each line to 56 columns before the length check, so the stored text keeps
            // a fixed column grid that MontaTO can slice by position.
            InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(InformacaoExtra, 56, "\r\n");

            string texto = Formatacao.InsereQuebraDeLinha(InformacaoExtra, 56, NumeroLinhas, "\r\n");

            // The text may hold at most 20 lines of 56 columns.
            if (!Validador.TamanhoMaximoPermitido(texto, 20, 56))
            {
                throw new DadosInvalidosException("9501");                 
            }

            // The date is set at validation time, so every save stamps the record with the current
            // time.
            Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Verifica se os campos obrigatórios estão preenchidos.
        /// </summary>
        /// <returns></returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // The record is incomplete when it has an empty or blank code, empty or blank text, or
            // a line count of zero.
            if (Codigo.Trim().Equals(string.Empty) || InformacaoExtra.Trim().Equals(string.Empty) || NumeroLinhas <= 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// Seleciona todos os registros apartir dos parâmetros passados de filtro.
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> listaRetorno = new List<AbstractTO>();

            DataSet dados = Seleciona("selecionarTodos");

            if (dados.Tables.Count > 0)
            {                                                
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    listaRetorno.Add(MontaTO(row));
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Seleciona todas as informações extras e retorna em um dicionário
        /// indexado pelo código, adicionando ao objeto as 20 linhas existentes.
        /// </summary>
        /// <returns>IDictionary[string, InformacaoExtraTO]</returns>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO infoExtra;
            IDictionary<string, AbstractTO> listaRetorno = new Dictionary<string, AbstractTO>();
            
            DataSet dados = Seleciona("selecionarTodos");

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    infoExtra = MontaTO(row);
                    // Dictionary.Add throws if the query returns the same code twice.
                    listaRetorno.Add(infoExtra.Codigo, infoExtra);
                }
            }

            return listaRetorno;
        } 

        /// <summary>
        /// Instancia um TO e preenche seus valores a partir do DataRow passado por parâmetro.
        /// </summary>
        /// <param name="dr">DataRow</param>
        private AbstractTO MontaTO(DataRow dr)
        {
            InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();

            infoExtraTO.Codigo = dr["IET_CODIGO"].ToString();
            infoExtraTO.Observacao = Convert.ToString(dr["IET_OBSERVACAO"]); 
            infoExtraTO.InformacaoExtra = Convert.ToString(dr["IET_DADOS"]);
            infoExtraTO.NumeroLinhas = Convert.ToInt32(dr["IET_NUMERO_LINHAS"]);
            infoExtraTO.Data = Convert.ToDateTime(dr["IET_DATA"]);

            // Each line is a fixed 56-column slice of the stored text, padded first so Substring
            // never runs past the end: a 60-character text gives Linha1 = chars 0–55, Linha2 =
            // chars 56–59 plus 52 spaces, Linha3..20 all spaces. Text beyond 1120 characters (20 ×
            // 56) never reaches any line.
            infoExtraTO.Linha1 = infoExtraTO.InformacaoExtra.PadRight(56).Substring(0, 56);
            infoExtraTO.Linha2 = infoExtraTO.InformacaoExtra.PadRight(112).Substring(56, 56);
            infoExtraTO.Linha3 = infoExtraTO.InformacaoExtra.PadRight(168).Substring(112, 56);
            infoExtraTO.Linha4 = infoExtraTO.InformacaoExtra.PadRight(224).Substring(168, 56);
            infoExtraTO.Linha5 = infoExtraTO.InformacaoExtra.PadRight(280).Substring(224, 56);
            infoExtraTO.Linha6 = infoExtraTO.InformacaoExtra.PadRight(336).Substring(280, 56);
            infoExtraTO.Linha7 = infoExtraTO.InformacaoExtra.PadRight(392).Substring(336, 56);
            infoExtraTO.Linha8 = infoExtraTO.InformacaoExtra.PadRight(448).Substring(392, 56);
            infoExtraTO.Linha9 = infoExtraTO.InformacaoExtra.PadRight(504).Substring(448, 56);
            infoExtraTO.Linha10 = infoExtraTO.InformacaoExtra.PadRight(560).Substring(504, 56);
            infoExtraTO.Linha11 = infoExtraTO.InformacaoExtra.PadRight(616).Substring(560, 56);
            infoExtraTO.Linha12 = infoExtraTO.InformacaoExtra.PadRight(672).Substring(616, 56);
            infoExtraTO.Linha13 = infoExtraTO.InformacaoExtra.PadRight(728).Substring(672, 56);
            infoExtraTO.Linha14 = infoExtraTO.InformacaoExtra.PadRight(784).Substring(728, 56);
            infoExtraTO.Linha15 = infoExtraTO.InformacaoExtra.PadRight(840).Substring(784, 56);
            infoExtraTO.Linha16 = infoExtraTO.InformacaoExtra.PadRight(896).Substring(840, 56);
            infoExtraTO.Linha17 = infoExtraTO.InformacaoExtra.PadRight(952).Substring(896, 56);
            infoExtraTO.Linha18 = infoExtraTO.InformacaoExtra.PadRight(1008).Substring(952, 56);
            infoExtraTO.Linha19 = infoExtraTO.InformacaoExtra.PadRight(1064).Substring(1008, 56);
            infoExtraTO.Linha20 = infoExtraTO.InformacaoExtra.PadRight(1120).Substring(1064, 56);

            return infoExtraTO;
        }
        #endregion Métodos Sobrepostos

        #region Métodos Públicos

        /// <summary>
        /// Retorna uma lista com as informacoes extras que nao constam na lista de associacoes informada.
        /// </summary>
        /// <param name="listaAssociacaoEntidade">Lista de códigos de informacoes extras ja associadas, que devem ser ignoradas.</param>
        /// <returns>Lista de informacoes extra</returns>
        public List<InformacaoExtraTO> ConsultaInformacoesExtraNaoAssociadasBalanca(List<string> listaAssociacaoEntidade)
        {
            // Returns null, not an empty list, when the query gives back no table.
            List<InformacaoExtraTO> listaInformacoesExtra = null;

            DataSet dsInformacaoExtra = Seleciona("selecionarInfoExtraNaoAssociadas");

            if (dsInformacaoExtra.Tables.Count > 0)
            {
                listaInformacoesExtra = new List<InformacaoExtraTO>();
                foreach (DataRow drInf in dsInformacaoExtra.Tables[0].Rows)
                {
                    // Progress advances once per row read, skipped rows included, so the bar
                    // tracks rows scanned rather than rows returned.
                    BarraProgresso.IncrementaProgresso();
                    if (!listaAssociacaoEntidade.Contains(drInf["IET_CODIGO"].ToString()))
                    {
                        InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
						infoExtraTO.Codigo = drInf["IET_CODIGO"].ToString();
                        infoExtraTO.Observacao = Convert.ToString(drInf["IET_OBSERVACAO"]);
                        infoExtraTO.InformacaoExtra = Convert.ToString(drInf["IET_DADOS"]);
                        infoExtraTO.NumeroLinhas = Convert.ToInt32(drInf["IET_NUMERO_LINHAS"]);
                        infoExtraTO.Data = Convert.ToDateTime(drInf["IET_DATA"]);

                        listaInformacoesExtra.Add(infoExtraTO);
                    }
                }
            }

            return listaInformacoesExtra;
        }

        /// <summary>
        /// Retorna a lista de Informações Extras de uma determinada balança.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança</param>
        /// <param name="query">Query de seleção</param>
        /// <returns>Retorna uma lista de Abstract TO</returns>
        public List<AbstractTO> ConsultaInformacoesExtrasBalanca(int codigoBalanca, string query)
        {
            List<AbstractTO> listaInformacoesExtra = null;

            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

            DataSet dsInformacaoExtra = Seleciona(query, sqlParameter);

            // The list is created only when a table exists, yet the loop below reads Tables[0]
            // regardless.
            if (dsInformacaoExtra.Tables.Count > 0)
                listaInformacoesExtra = new List<AbstractTO>();

            foreach (DataRow drInf in dsInformacaoExtra.Tables[0].Rows)
            {
                InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
                infoExtraTO.Codigo = drInf["IET_CODIGO"].ToString();
                infoExtraTO.Observacao = Convert.ToString(drInf["IET_OBSERVACAO"]);
                infoExtraTO.InformacaoExtra = Convert.ToString(drInf["IET_DADOS"]);
                infoExtraTO.NumeroLinhas = Convert.ToInt32(drInf["IET_NUMERO_LINHAS"]);
                infoExtraTO.Data = Convert.ToDateTime(drInf["IET_DATA"]);
                listaInformacoesExtra.Add(infoExtraTO);
            }

            return listaInformacoesExtra;
        }

        /// <summary>
        /// Retorna a quantidade de Informações Extras de uma determinada balança.
        /// </summary>
        /// <param name="codigoBalanca">Código da balança</param>
        /// <param name="query">Query de seleção</param>
        /// <returns>Quantidade de Informações Extras</returns>
        public int ConsultaQtdInformacoesExtrasBalanca(int codigoBalanca, string query)
        {
            int qtd = 0;

            try
            {
                AbreConexao();
                // Connected mode is switched on only for the scalar query and restored in finally,
                // even when the query throws.
                TrabalharDesconectado = false;

                SqlParameter[] sqlParameter = new SqlParameter[1];
                sqlParameter[0] = new SqlParameter("@BAL_CODIGO", codigoBalanca);

                // The cast assumes the query returns an int; another numeric type or a DBNull
                // throws InvalidCastException.
                qtd = (int)ExecutaEscalar(query, sqlParameter, false);
            }
            finally
            {
                TrabalharDesconectado = true;
                FinalizaConexao();
            }

            return qtd;
        }

        /// <summary>
        /// Retorna a lista de Informações Extras que estão associados a alguma entidade de balanças mgvIII
        /// </summary>
        /// <returns></returns>
        public List<AbstractTO> ConsultaInformacoesExtrasAssociadasBalancaMGVIII()
        {
            List<AbstractTO> listaInformacoesExtra = null;

            DataSet dsInformacaoExtra = Seleciona("selecionarInfoExtraAssociadasMGVIII");

            if (dsInformacaoExtra.Tables.Count > 0)
                listaInformacoesExtra = new List<AbstractTO>();

            foreach (DataRow drInf in dsInformacaoExtra.Tables[0].Rows)
            {
                InformacaoExtraTO infoExtraTO = new InformacaoExtraTO();
                infoExtraTO.Codigo = drInf["IET_CODIGO"].ToString();
                infoExtraTO.Observacao = Convert.ToString(drInf["IET_OBSERVACAO"]);
                infoExtraTO.InformacaoExtra = Convert.ToString(drInf["IET_DADOS"]);
                infoExtraTO.NumeroLinhas = Convert.ToInt32(drInf["IET_NUMERO_LINHAS"]);
                infoExtraTO.Data = Convert.ToDateTime(drInf["IET_DATA"]);
                listaInformacoesExtra.Add(infoExtraTO);
            }

            return listaInformacoesExtra;
        }


        /// <summary>
        /// Seleciona Informação extra por Código.
        /// </summary>
        /// <param name="codInformacaoExtra">Código da informação extra.</param>
        public InformacaoExtraTO SelecionaPorCodigo(int codInformacaoExtra)
        {
            InformacaoExtraTO infoExtra = new InformacaoExtraTO();

            SqlParameter[] sqlParameter = new SqlParameter[1];
            sqlParameter[0] = new SqlParameter("@IET_CODIGO", codInformacaoExtra);

            DataSet dados = Seleciona("selecionarPorCodigo", sqlParameter);

            if (dados.Tables.Count > 0)
            {
                // When several rows match, the last one wins; with none, the empty TO made above
                // is returned.
                foreach (DataRow row in dados.Tables[0].Rows)
                {
                    infoExtra = (InformacaoExtraTO)MontaTO(row);
                }
            }

            return infoExtra;
        }

        #endregion Métodos Públicos

        #region Implementação IExportaInformacaoExtraXml

        public void ExportaInformacaoExtra(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoInformacaoExtra exportacao = new ExportacaoInformacaoExtra(exportaArquivoTO, new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);
            List<AbstractTO> listaTO = this.SelecionaTOs();
            exportacao.Exporta(listaTO);
        }

        #endregion

        #region Implementação IExportaDadosBalancaFTP
        /// <summary>
        /// Método para exportar as informações extras.
        /// </summary>
        /// <param name="exportaArquivoTO">O objeto do tipo exportaArquivoTO</param>
        /// <param name="lista">A lista de informações extras</param>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            // Scales of the BalancaAclas type get their own file layout. Every other scale, and a
            // missing scale, gets the default layout.
            if (exportaArquivoTO.Balanca != null && exportaArquivoTO.Balanca is Comunicacao.Balancas.BalancaAclas)
            {
                ExportacaoInformacaoExtra exportacao = new ExportacaoInformacaoExtra(exportaArquivoTO, new LayoutArquivoInformacaoExtraAclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
                exportacao.Exporta(lista);
            }
            else
            {
                ExportacaoInformacaoExtra exportacao = new ExportacaoInformacaoExtra(exportaArquivoTO, new LayoutArquivoInformacaoExtra(), NumeroUnidadeNegocio);
                exportacao.Exporta(lista);
            }
        }

        #endregion

        #region Implementaçao IConsultaRelatorioNegocio

        /// <summary>
        /// Método para realizar a consulta do relatorio de informações extras
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtros para consulta</param>
        /// <returns></returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            DataSet dsInformacaoExtra = Seleciona("selecionarTodos");
            return AjustaDataTable(dsInformacaoExtra);
        }

        private DataTable AjustaDataTable(DataSet dsInformacaoExtra)
        {
            // The columns are renamed so the report can bind to neutral names. This changes the
            // DataSet passed in.
            dsInformacaoExtra.Tables[0].Columns["IET_CODIGO"].ColumnName = "Codigo";
            dsInformacaoExtra.Tables[0].Columns["IET_DADOS"].ColumnName = "InformacaoExtra";
            dsInformacaoExtra.Tables[0].Columns["IET_DATA"].ColumnName = "Data";

            foreach (DataRow dr in dsInformacaoExtra.Tables[0].Rows)
            {
                string texto = dr["InformacaoExtra"].ToString();

                // Line breaks are inserted every 56 columns for the report, using a line count
                // computed from the text and not the stored IET_NUMERO_LINHAS.
                int qtdLinhas = Formatacao.CalculaNumeroLinhas(56, texto);
                dr["InformacaoExtra"] = Formatacao.InsereQuebraDeLinha(texto, 56, qtdLinhas, "\r\n");
            }

            return dsInformacaoExtra.Tables[0];
        }

        #endregion

        #region Marcar Informações Extras como atualizadas na balança

        /// <summary>
        /// Responsável por marcar as i.e que foram baixadas em login ftp ok
        /// </summary>
        /// <param name="balanca">Balança ftp</param>
        public void MarcaIEsParaAtualizadas(int balanca, DateTime dataPreparacao)
        {
            SqlParameter[] sqlParameter = new SqlParameter[2];
            sqlParameter[0] = new SqlParameter("@BAL_CODIGO", balanca);
            sqlParameter[1] = new SqlParameter("@DATA", dataPreparacao);

            // Marks this scale's links as updated for the given preparation date after a
            // successful FTP transfer.
            Executa("marcarInfoExtraAtualizadas", sqlParameter);
        }

        #endregion

    }
}
