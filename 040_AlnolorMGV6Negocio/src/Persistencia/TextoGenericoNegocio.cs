namespace Alnolor.MGV6.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;

    using Componentes;
    using Comuns;
    using Comuns.Exceptions;
    using Comuns.TOs;
    using Comuns.Utils;
    using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;

    /// <summary>
    /// Negócio do texto genérico
    /// </summary>
    public class TextoGenericoNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IInformacoesEntidade
    {
        #region Atributos

        /// <summary>
        /// Atributo para referenciar a propriedade Observação.
        /// </summary>
        private string FObservacao = string.Empty;

        /// <summary>
        /// Atributo para referenciar a propriedade TextoGenerico.
        /// </summary>
        private string FTextoGenerico = string.Empty;

        /// <summary>
        /// Atributo para referenciar a propriedade Data.
        /// </summary>
        private DateTime FData = DateTime.Now;

        /// <summary>
        /// Referenciar o dicionário dos textos genéricos inseridos para que possamos reutilizar a string
        /// ao invés de recriá-la a cada exposição
        /// </summary>
        private Dictionary<string, string> FTextoGenDetalhado = new Dictionary<string, string>();

        #endregion

        #region Construtores

        #region TextoGenericoNegocio

        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public TextoGenericoNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region TextoGenericoNegocio

        /// <summary>
        /// Construtor da classe TextoGenericoNegocio.
        /// </summary>
        public TextoGenericoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade para manipulação e ou obtenção do atributo Observação.
        /// </summary>
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Propriedade para seleção, inserção ou alteração da coluna de texto genérico.
        /// </summary>
        public string TextoGenerico
        {
            get { return FTextoGenerico; }
            set { FTextoGenerico = value; }
        }

        /// <summary>
        /// Propriedade para seleção, inserção ou alteração da coluna data.
        /// </summary>
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        /// <summary>
        /// Função utilizada para retornar (se existir) a string correspondente ao código do texto genérico passado.
        /// Caso ela não exista, monta o texto a partir do cadastro de texto genérico.
        /// </summary>
        public string Exibe(string codigo)
        {
            if (FTextoGenDetalhado.ContainsKey(codigo))
            {
                return FTextoGenDetalhado[codigo];
            }
            // A non-numeric code throws here; a missing record gives a null TO and an empty
            // text is returned.
            TextoGenericoTO TO = SelecionaPorCodigo(Convert.ToInt32(codigo));
            if (TO == null)
            {
                return string.Empty;
            }
            string textoConstruido;
            // Wraps the text to at most 6 lines of 56 characters, the layout the display template
            // expects.
            string textoFormatado = Formatacao.InsereQuebraDeLinha(TO.TextoGenerico, 56, 6, "\r\n");

            string[] aux = textoFormatado.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            // Pads to exactly 6 lines so aux[0] to aux[5] below always exist; for example, 2 lines
            // become 2 text lines plus 4 empty ones.
            if (aux.Length < 6)
            {
                aux = Formatacao.PreencheLinhasRestantesVazia(aux.Length, aux, 6);
            }

            textoConstruido = string.Format(TraducaoAlnolor.TraduzTagCache(87500), TO.Codigo, aux[0], aux[1], aux[2],
                aux[3], aux[4], aux[5]);
            // Cached per code for the life of this instance; later edits to the same text are not
            // seen by Exibe.
            FTextoGenDetalhado.Add(codigo, textoConstruido);
            return textoConstruido;
        }

        /// <summary>
        /// Inicializa a classe e define os dados da tabela.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbTextoGenerico";
            Chave = "GEN_CODIGO";
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Exclui o registro da base de dados.
        /// </summary>        
        /// <returns>true - Se a exclusão do registro no banco for efetuada com sucesso.
        /// false - Se ocorreu falha na exclusão do registro no banco.</returns>
        public override bool Exclui()
        {
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            BalancaNegocio balancaNegocio = trans.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();

                trans.BeginTransaction();

                // Scales are unlinked from the text inside the same transaction as the delete, so
                // a failed delete leaves them linked.
                balancaNegocio.CodTexto = Convert.ToInt32(Codigo);
                balancaNegocio.DesassociaTextoGenerico();

                if (!base.Exclui())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                trans.CommitTransaction();

            }
            catch (SqlException ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), (System.Reflection.MethodBase.GetCurrentMethod()).Name, InformacoesMGV.CodigoUsuarioCorrente);
                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), (System.Reflection.MethodBase.GetCurrentMethod()).Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = ex.Message;
				ChamaErroEvento();
				return false;
			}
			finally
			{
				FinalizaConexao();
			}
			return true;
		}

		/// <summary>
		/// Atualiza os campos do objeto com os dados do DataSet.
		/// </summary>
		/// <param name="dados">Contém os dados que serão colocados nos atributos da classe.</param>
		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				Codigo = dr["GEN_CODIGO"].ToString();
				Observacao = dr["GEN_OBSERVACAO"].ToString();
				TextoGenerico = dr["GEN_DADOS"].ToString();
				// Parses through a string, so it depends on the current culture's date format
				// matching ToString output.
				Data = DateTime.Parse(dr["GEN_DATA"].ToString());
			}
			else
			{
				LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

		/// <summary>
		/// Atualiza os campos do objeto que foi passado no TO
		/// </summary>
		public void AtualizaDados(TextoGenericoTO textoGenericoTO)
		{
			if(textoGenericoTO != null)
			{
				Codigo = textoGenericoTO.Codigo;
				Observacao = textoGenericoTO.Observacao;
				TextoGenerico = textoGenericoTO.TextoGenerico;
				Data = textoGenericoTO.Data;
			}
		}

		/// <summary>
		/// Limpa os campos para inclusão de novos dados.
		/// </summary>
		public override void LimpaCampos()
		{
			Codigo = string.Empty;
			Observacao = string.Empty;
			TextoGenerico = string.Empty;
			Data = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

		/// <summary>
		/// Obtém todos os parâmetros da classe.
		/// </summary>
		/// <returns>Retorna a lista de parâmetros com todos os campos da classe.</returns>
		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] sqlParams = new SqlParameter[4];

			sqlParams[0] = new SqlParameter("@GEN_CODIGO", Codigo);
			sqlParams[1] = new SqlParameter("@GEN_OBSERVACAO", Observacao);
			sqlParams[2] = new SqlParameter("@GEN_DADOS", TextoGenerico);
			sqlParams[3] = new SqlParameter("@GEN_DATA", Data);

			return sqlParams;
		}
        
        /// <summary>
        /// Faz a validação dos campos antes de salvar.
        /// </summary>
		public override void ValidaSalvar()
		{
            if (!CamposObrigatoriosPreenchidos())
            {
                throw new CampoObrigatorioException("998");
            }

            // Generic text codes are limited to the range 1 to 999999.
            if (!ValidaCodigo(1, 999999))
            {
                throw new DadosInvalidosException("5500");
            }

            // Lines are padded on the right to 56 characters before counting, so each line is
            // measured at full width.
            TextoGenerico = Formatacao.PreencheEspacoBrancoDireitaLinha(TextoGenerico, 56, "\r\n");

            // For example, 120 characters at 56 per line gives 3 lines; the wrapped text must fit
            // in 6 lines of 56 characters or validation fails.
            var linhas = Formatacao.CalculaNumeroLinhas(56, TextoGenerico);
            var textoFormatado = Formatacao.InsereQuebraDeLinha(TextoGenerico, 56, linhas, "\r\n");

            if (!Validador.TamanhoMaximoPermitido(textoFormatado, 6, 56))
            {
                throw new DadosInvalidosException("5501");
            }

            //Pega a data atual
            Data = DateTime.Now;

            base.ValidaSalvar();
		}

		/// <summary>
		/// Verifica se algum campo requerido não está preenchido.
		/// </summary>
		/// <returns>true - campos obrigatórios não estão preenchidos.
		/// false - todos campos obrigatórios foram preenchidos.</returns>
		private bool CamposObrigatoriosPreenchidos()
		{
			return !Codigo.Trim().Equals(string.Empty) &&
                   !TextoGenerico.Trim().Equals(string.Empty);
        }

		/// <summary>
		/// Realiza a consulta de todos os textos genéricos.
		/// </summary>
		/// <returns>Textos genéricos.</returns>
		public override List<AbstractTO> SelecionaTOs()
		{
			List<AbstractTO> lista = new List<AbstractTO>();
			DataSet ds = Seleciona("selecionarTodos");
			if (ds.Tables.Count > 0)
			{
				foreach (DataRow drAtual in ds.Tables[0].Rows)
				{
					lista.Add((TextoGenericoTO)MontaTO(drAtual));
				}
			}

			return lista;
        }

        /// <summary>
        /// Realiza a consulta de um texto genérico de acordo com o código informado.
        /// </summary>
        /// <param name="codTextoGenerico">Código do texto genérico</param>
        /// <returns>Texto genérico solicitado.</returns>
        public TextoGenericoTO SelecionaPorCodigo(int codTextoGenerico)
		{
            // Returns null when no row matches, unlike the keyboard lookup, which returns an empty
            // TO.
            TextoGenericoTO textoGenerico = null;

			SqlParameter[] sqlParam = new SqlParameter[1];
			sqlParam[0] = new SqlParameter("@GEN_CODIGO", codTextoGenerico);

			DataSet ds = Seleciona("selecionarPorCodigo", sqlParam);

			if (ds.Tables.Count > 0)
			{
				foreach (DataRow drAtual in ds.Tables[0].Rows)
				{
                    textoGenerico = (TextoGenericoTO)MontaTO(drAtual);
                }
			}

			return textoGenerico;
		}

		/// <summary>
		/// Realiza a consulta de um texto genérico e retorna dictionary
		/// </summary>
		/// <returns>Dictionary de Texto Genérico.</returns>
		public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
		{
			AbstractTO TO;
			IDictionary<string, AbstractTO> dicionario = new Dictionary<string, AbstractTO>();
			DataSet ds = Seleciona("selecionarTodos");
			if (ds.Tables.Count > 0)
			{
				foreach (DataRow drAtual in ds.Tables[0].Rows)
				{
				    TO = MontaTO(drAtual);
					// Add throws on a repeated GEN_CODIGO, so codes must be unique in the result.
					dicionario.Add(TO.Codigo, TO);
				}
			}

			return dicionario;
        }
        
        /// <summary>
        /// Monta o TO de texto genérico.
        /// </summary>
        /// <param name="drAtual">Linha da tabela.</param>
        /// <returns>TO preenchido com os dados do banco.</returns>
        private AbstractTO MontaTO(DataRow drAtual)
        {
            TextoGenericoTO TO = new TextoGenericoTO();
            TO.Codigo = drAtual["GEN_CODIGO"].ToString();
            TO.Data = Convert.ToDateTime(drAtual["GEN_DATA"]);
            TO.Observacao = drAtual["GEN_OBSERVACAO"].ToString();
            TO.TextoGenerico = drAtual["GEN_DADOS"].ToString();
            
            return TO;
        }

        /// <summary>
        /// The filter is ignored; the report always lists every generic text.
        /// </summary>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            return AjustaDataTable(Seleciona("selecionarTodos"));
        }

        private DataTable AjustaDataTable(DataSet ds)
        {
            ds.Tables[0].Columns["GEN_CODIGO"].ColumnName = "Codigo";
            ds.Tables[0].Columns["GEN_DADOS"].ColumnName = "TextoGenerico";
            ds.Tables[0].Columns["GEN_DATA"].ColumnName = "Data";

			foreach (DataRow dr in ds.Tables[0].Rows)
			{
			    var textoGenerico = dr["TextoGenerico"].ToString();
			    var linhas = Formatacao.CalculaNumeroLinhas(56, textoGenerico);
			    // Rewraps each text at 56 characters per line for the report, with as many lines
			    // as the length needs and no 6-line cap.
			    dr["TextoGenerico"] = Formatacao.InsereQuebraDeLinha(textoGenerico, 56, linhas, "\r\n");
			}

			return ds.Tables[0];
        }
        #endregion
    }
}
