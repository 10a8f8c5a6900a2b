namespace Alnolor.MGV6.Negocio.Persistencia
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlClient;
    using System.Linq;

    using Componentes;
    using Comuns;
    using static Comuns.BD_SQL.Tabela;
    using Comuns.Exceptions;
    using Comuns.TOs;
    using Comuns.Utils;
    using Importacao;
    using BalancaTO = Alnolor.MGV7.Comuns.TOs.BalancaTO;
    using InfLayerTecladoTO = Alnolor.MGV7.Comuns.TOs.InfLayerTecladoTO;

    /// <summary>
    /// Classe de negócio que contém todos os métodos de Teclado.
    /// </summary>
    public class TecladoNegocio : AbstractNegocio, IConsultaRelatorioNegocio, IExportaDadosBalancaFTP
    {
        #region Atributos

        /// <summary>
        /// Atributo para referenciar a propriedade observação.
        /// </summary>
        private string FObservacao = string.Empty;

        /// <summary>
        /// Atributo para referenciar a propriedade DataHora.
        /// </summary>
        private DateTime FDataHora = DateTime.Now;

        #endregion

        #region Construtores

        #region TecladoNegocio

        /// <summary>
        /// Construtor da classe TecladoNegocio.
        /// </summary>
        public TecladoNegocio()
        {
            ConstroiClasse();
        }

        #endregion

        #region TecladoNegocio

        /// <summary>
        /// Construtor da classe TecladoNegocio.
        /// </summary>
        public TecladoNegocio(int unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion
        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade que contém a observação do teclado
        /// </summary>
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        /// <summary>
        /// Propriedade que contém a hora e data que o teclado foi salvo
        /// </summary>
        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }
        #endregion

        #region Métodos

        /// <summary>
        /// Define os dados da tabela
        /// </summary>
        private void ConstroiClasse()
        {
            // Table and key name used by the base class to build its commands; every other method
            // here relies on them being set by both constructors.
            Tabela = "tbTeclado";
            Chave = "TCL_CODIGO";
        }

		/// <summary>
		/// Exclui o relacionamento das teclas cadastradas
		/// </summary>
		public void RemoveTeclas()
		{
			// Sends all three fields, so Codigo must already hold the keyboard whose key links are
			// removed.
			SqlParameter[] sqlParams = ObtemParametros();  
			Executa("excluirRelacionamentoTeclas", sqlParams, false);  
		}

        /// <summary>
        /// Exclui o registro da base de dados.
        /// </summary>        
        /// <returns>true - Se a exclusão do registro no banco for efetuada com sucesso.
        /// false - Se ocorreu falha na exclusão do registro no banco.</returns>
        public override bool Exclui()
        {
            // Both helpers come from the same facade, so unlinking scales, unlinking keys and the
            // base delete commit or roll back together.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            BalancaNegocio balancaNegocio = trans.Fabrica<BalancaNegocio>(NumeroUnidadeNegocio);
            TeclaTecladoNegocio teclaTecladoNegocio = trans.Fabrica<TeclaTecladoNegocio>(NumeroUnidadeNegocio);
            try
            {
                AbreConexao();

				// Unlinking must happen before the delete inside one transaction; otherwise rows
				// in scales or keys would still point at a keyboard that no longer exists, or be
				// left unlinked if the delete fails.
				trans.BeginTransaction();

                // Codigo must be numeric here; an empty or non-numeric code makes Convert.ToInt32
                // throw, which lands in the generic catch and rolls back.
                balancaNegocio.CodTeclado = Convert.ToInt32(Codigo);
                balancaNegocio.DesassociaTeclado();

                teclaTecladoNegocio.CodTeclado = Convert.ToInt32(Codigo);
                teclaTecladoNegocio.DesassociaTeclasPorTeclado();
                
                // A false result from the base delete rolls back the unlinking too, so a failed
                // delete leaves scales and keys as they were.
                if (!base.Exclui())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                trans.CommitTransaction();
                 
            }
            catch (SqlException ex)
            {
                // SQL errors are translated into a user message code; other errors pass their raw
                // message on.
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Componentes.Logger.CategoriaLogAplicacao.Erro, ex, GetType().ToString(), (System.Reflection.MethodBase.GetCurrentMethod()).Name, InformacoesMGV.CodigoUsuarioCorrente);
                MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex);
						ChamaErroEvento();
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
			// Only the first row is read; an empty result clears the fields instead of leaving the
			// previous keyboard loaded.
			if (dados.Tables[0].Rows.Count > 0)
			{
				DataRow dr = dados.Tables[0].Rows[0];
				Codigo = dr["TCL_CODIGO"].ToString();
				Observacao = Convert.ToString(dr["TCL_OBSERVACAO"]);
				DataHora = Convert.ToDateTime(dr["TCL_DATA_HORA"]);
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
		public void AtualizaDados(TecladoTO tecladoTO)
		{
			// A null TO is ignored and the current fields are kept.
			if(tecladoTO != null)
			{
				Codigo = tecladoTO.Codigo;
				Observacao = tecladoTO.Observacao;
				DataHora = tecladoTO.DataHora;
			}
		}

		/// <summary>
		/// Limpa os campos para inclusão de novos dados.
		/// </summary>
		public override void LimpaCampos()
		{
			Codigo = string.Empty;
			Observacao = string.Empty;
			// A cleared record gets the current time, which ValidaSalvar overwrites again on save.
			DataHora = DateTime.Now;
            ChamaEventoCadastroVazio();
        }

		/// <summary>
		/// Obtém todos os parâmetros da classe.
		/// </summary>
		/// <returns>Retorna a lista de parâmetros com todos os campos da classe.</returns>
		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] sqlParams = new SqlParameter[3];

			sqlParams[0] = new SqlParameter("@TCL_CODIGO", Codigo);
			sqlParams[1] = new SqlParameter("@TCL_OBSERVACAO", Observacao);
			sqlParams[2] = new SqlParameter("@TCL_DATA_HORA", DataHora);

			return sqlParams;
		}
		
		/// <summary>
		/// Monta o TO de teclado.
		/// </summary>
		/// <param name="drAtual">Linha da tabela.</param>
		/// <returns>TO preenchido com os dados do banco.</returns>
		private AbstractTO MontaTO(DataRow drAtual)
		{
            TecladoTO TO = new TecladoTO();
            TO.Codigo = drAtual["TCL_CODIGO"].ToString();
            TO.Observacao = Convert.ToString(drAtual["TCL_OBSERVACAO"]);
            TO.DataHora = Convert.ToDateTime(drAtual["TCL_DATA_HORA"]);
            TO.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            // The layers come from a static member of InfLayerTecladoNegocio, not from this row,
            // so every TO built here shares the same value.
            TO.LayersDoTeclado = InfLayerTecladoNegocio.ObtemLayersDoTeclado;

            return TO;   
        }

        /// <summary>
        /// Seleciona todos os registros do teclado
        /// </summary>
        /// <returns>Retorna a lista de tos</returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            var lista = new List<AbstractTO>();
            DataSet ds = Seleciona("selecionarTodos");
            if (ds.Tables.Count > 0)
            {
                AbstractTO TO;
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    TO = MontaTO(drAtual);
                    lista.Add(TO);
                }
            }
            return lista; 
        }

		/// <summary>
		/// Seleciona todos os registros do teclado
		/// </summary>
		/// <returns>Retorna a lista de tos</returns>
		public List<AbstractTO> SelecionaExportacaoTO()
		{
			var lista = new List<AbstractTO>();
			DataSet ds = Seleciona("selecionarTodos");
			if (ds.Tables.Count > 0)
			{
				AbstractTO TO;
				foreach (DataRow drAtual in ds.Tables[0].Rows)
				{
					// Called per keyboard before building its TO, so the layer check runs before
					// the shared layer value is read by MontaTO.
					VerificaSeExisteLayers(drAtual["TCL_CODIGO"].ToString());
				    TO = MontaTO(drAtual);
					lista.Add(TO);
				}
			}
			return lista;
		}

		private void VerificaSeExisteLayers(string codigoTeclado)
		{
		    using (InfLayerTecladoNegocio infNeg = new InfLayerTecladoNegocio(NumeroUnidadeNegocio))
		    {
		        infNeg.ExisteLayersTeclasTeclado(codigoTeclado);
		    }
		}

        /// <summary>
        /// Seleciona todos os registros do teclado
        /// </summary>
        /// <returns>Retorna um dicionário de tos</returns>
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
                    // Dictionary.Add throws on a repeated TCL_CODIGO, so the query must return
                    // unique codes.
                    dicionario.Add(TO.Codigo, TO);
                }
            }

            return dicionario;
        }
        
        /// <summary>
        /// Realiza a consulta de um teclado de acordo com o código informado.
        /// </summary>
        /// <param name="codTeclado">Código do teclado</param>
        /// <returns>Teclado solicitado.</returns>
        public TecladoTO SelecionaPorCodigo(int codTeclado)
        {
            // When no row matches, an empty TO is returned rather than null; if several rows
            // match, the last one wins.
            TecladoTO teclado = new TecladoTO();

            SqlParameter[] sqlParam = new SqlParameter[1];
            sqlParam[0] = new SqlParameter("@TCL_CODIGO", codTeclado);
            
            DataSet ds = Seleciona("selecionarPorCodigo", sqlParam);
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    teclado = (TecladoTO)MontaTO(drAtual);
                }
            }

            return teclado;
        }

        /// <summary>
        /// Faz a conatagem de teclas associadas a um teclado.
        /// </summary>
        /// <param name="codTeclado">Codigo do teclado.</param>
        /// <param name="layerTeclado">Layer do teclado informado.</param>
        /// <returns>O número de teclas cadastradas de um teclado.</returns>
        public int ContagemTeclasAssociadas(int codTeclado, int layerTeclado)
        {
            SqlParameter[] sqlParams = new SqlParameter[2];
            sqlParams[0] = new SqlParameter("@TTC_LAYER_TECLADO", layerTeclado);
            sqlParams[1] = new SqlParameter("@TCL_CODIGO", codTeclado);

            // The cast assumes the scalar is a non-null int; a null or other numeric type would
            // throw.
            return (int)ExecutaEscalar("contagemTodasTeclasAssociadas", sqlParams, false, false);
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

            // Keyboard codes are limited to the range 1 to 99.
            if (!ValidaCodigo(1, 99))
            {
                throw new DadosInvalidosException("17500");
            }

            // Observation length must stay between 0 and 100 characters.
            if (!(Validador.TamanhoMaximoPermitido(Observacao, 0, 100)))
            {
                throw new DadosInvalidosException("16506");
            }

            //Pega a data atual
            DataHora = DateTime.Now;
		}

		/// <summary>
		/// Verifica se algum campo requerido não está preenchido.
		/// </summary>
		/// <returns>true - campos obrigatórios não estão preenchidos.
		/// false - todos campos obrigatórios foram preenchidos.</returns>
		private bool CamposObrigatoriosPreenchidos()
		{
			return !Codigo.Trim().Equals(string.Empty);
        }

        /// <summary>
        /// Função utilizada para importar a importação do arquivo de teclado
        /// </summary>
        public void ImportaTeclado(System.IO.StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio, string pastaComArquivos)
	    {
            LayoutArquivoTeclas layoutArquivoTeclas = new LayoutArquivoTeclas(NumeroUnidadeNegocio);
	        // Ensures a trailing backslash so file names can be appended directly to the folder.
	        if (!pastaComArquivos.EndsWith(@"\")) pastaComArquivos += @"\";
	        layoutArquivoTeclas.PastaUsadaNaImportacao = pastaComArquivos;
	        // Scale-keyboard links are read before the import because importing deletes keyboards,
	        // and deletion unlinks them from scales.
	        DataSet dsTecladoBalanca =
	            Seleciona("selecionarTecladoBalancaRelacionamento");
            try
            {
                ImportacaoTeclas importacao = new ImportacaoTeclas(layoutArquivoTeclas, NumeroUnidadeNegocio);
                importacao.EstadoImportNegocio = estadoImportacaoNegocio;
                importacao.Importa(stream, qtdeLinhas);
            }
            finally
            {
                // Runs in finally so links are restored even when the import throws partway;
                // Tables[0] is assumed to exist.
                if (dsTecladoBalanca.Tables[0].Rows.Count > 0)
                {
                    AssociarTecladosBalanca(dsTecladoBalanca.Tables[0]);
                }
            }
            
	    }

        /// <summary>
        /// Refaz a associação dos teclados às balanças.
        /// </summary>
        /// <param name="dataTable">Relacionamentos entre balança e teclado.</param>
	    private void AssociarTecladosBalanca(DataTable dataTable)
	    {
	        foreach (DataRow dataRow in dataTable.Rows)
	        {
                SqlParameter[] listaParametros = new SqlParameter[2];
                // Values are taken as stored, so a link is restored with the exact codes it had
                // before the import.
                listaParametros[0] = new SqlParameter("BAL_CODIGO", dataRow["BAL_CODIGO"]);
                listaParametros[1] = new SqlParameter("TCL_CODIGO", dataRow["TCL_CODIGO"]);
	            Executa("atualizaRelacionamentoTecladoBalanca", listaParametros, false);
	        }
	    }

	    /// <summary>
		/// Função utilizada para exportar o teclado.
		/// </summary>
		public void ExportaTeclado(ExportaArquivoTO exportaArquivoTO)
		{
			ExportacaoTeclas Exportacao = new ExportacaoTeclas(exportaArquivoTO, new LayoutArquivoTeclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
			// Exports every keyboard in the database, unlike the FTP path, which exports only the
			// list it is given.
			List<AbstractTO> listaTecla = SelecionaTOs();
            Exportacao.Exporta(listaTecla);
		}

        /// <summary>
        /// Esta função é utilizada para exportar o teclado para a balanca FTP
        /// </summary>
        /// <param name="exportaArquivoTO"></param>
        /// <param name="lista"></param>
        public void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista)
        {
            ExportacaoTeclas Exportacao = new ExportacaoTeclas(exportaArquivoTO, new LayoutArquivoTeclas(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
            Exportacao.Exporta(lista);
        }

        /// <summary>
        /// Realiza a consulta do relatório de teclado
        /// </summary>
        /// <param name="filtroRelatorioTO">Filtro do cadastro do teclado</param>
        /// <returns>DataTable contendo os teclados</returns>
        public DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO)
        {
            var parametros = new SqlParameter[] { new SqlParameter("@BAL_CODIGO", filtroRelatorioTO.CodBalanca) };
            return AjustaDataTable(Seleciona("selecionarTecladoRelatorio", parametros));
        }

        /// <summary>
        /// Ajusta o nome das colunas do datatable
        /// </summary>
        private DataTable AjustaDataTable(DataSet dsTeclado)
        {
		    // Renames the columns to the names the report expects; each source column must be
		    // present or this throws.
		    dsTeclado.Tables[0].Columns["TCL_CODIGO"].ColumnName = "Codigo";
            dsTeclado.Tables[0].Columns["TTC_LAYER_TECLADO"].ColumnName = "LayerTeclado";
            dsTeclado.Tables[0].Columns["TTC_TECLA"].ColumnName = "NumeroTecla";
            dsTeclado.Tables[0].Columns["ITN_CODIGO"].ColumnName = "CodigoItem";
            dsTeclado.Tables[0].Columns["ITN_DESCRITIVO"].ColumnName = "DescricaoItem";
            dsTeclado.Tables[0].Columns["TCL_DATA_HORA"].ColumnName = "Data";
            dsTeclado.Tables[0].Columns["DPT_CODIGO"].ColumnName = "CodDepartamento";
            dsTeclado.Tables[0].Columns["DPT_NOME"].ColumnName = "DescricaoDepartamento";

			foreach (DataRow dr in dsTeclado.Tables[0].Rows)
			{
			    var descricaoItem = dr["DescricaoItem"].ToString();
			    // Item descriptions store line breaks as "$#$"; they are turned back into CRLF for
			    // display.
			    dr["DescricaoItem"] = descricaoItem.Replace("$#$", "\r\n");
			}

	        return dsTeclado.Tables[0];
        }

		/// <summary>
		/// Importa um teclado do dataset
		/// </summary>
		/// <param name="row">Linha com os dados do teclado a ser importado</param>
		/// <param name="dsDados">Dataset com o dados de teclado</param>
		public void ImportaDataRow(DataRow row, DataSet dsDados)
		{
			int idTeclado = Convert.ToInt32(row["TCL_CODIGO"].ToString());

			BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
			try
			{
			balancaNegocio.Link(this);
			// The scales using this keyboard are captured before Exclui unlinks them, so they can
			// be relinked at the end.
			List<BalancaTO> listaBalanca = balancaNegocio.SelecionaTOs(false).ConvertAll(b => (BalancaTO)b).Where(b => b.CodTeclado == idTeclado).ToList();

            Codigo = idTeclado.ToString();
			// The existing keyboard is deleted first so the imported one is inserted fresh; its
			// return value is not checked, so a missing keyboard does not stop the import.
			Exclui();

			AbstractTO TO = MontaTO(row);

            // The TO comes from the imported row, not the database; NovoRegistro forces an insert.
            AtualizaDados(TO as TecladoTO);
			NovoRegistro = true;
			if(!Salva())
				throw new Exception(MensagemErroCadastro);

			DataTable tbTeclasTeclado = null;
			DataTable tbInfLayerTecladoNegocio = null;
            if (dsDados.Tables.Contains("tbTeclasTeclado"))
                tbTeclasTeclado = dsDados.Tables["tbTeclasTeclado"];
            if (dsDados.Tables.Contains(new tbInfLayerTeclado().Nome))
                tbInfLayerTecladoNegocio = dsDados.Tables[new tbInfLayerTeclado().Nome];

			if(tbInfLayerTecladoNegocio != null)
			{
				using(InfLayerTecladoNegocio infLayerTecladoNegocio = new InfLayerTecladoNegocio(NumeroUnidadeNegocio))
				{
					infLayerTecladoNegocio.Link(this);
					foreach(DataRow drInfLayerTecladoNegocio in tbInfLayerTecladoNegocio.Rows)
					{
						// The imported tables may contain several keyboards; only rows with this
						// keyboard's code are used.
						if(drInfLayerTecladoNegocio["TCL_CODIGO"].ToString() == row["TCL_CODIGO"].ToString())
						{
							InfLayerTecladoTO infLayerTecladoTO = infLayerTecladoNegocio.MontaTO(drInfLayerTecladoNegocio, tbTeclasTeclado);
							// A media code pointing at media that does not exist is cleared, so
							// the layer is saved without it instead of failing.
							if(infLayerTecladoTO.CodigoMidia != null && infLayerTecladoTO.CodigoMidia != 0)
							{
								using(MidiaNegocio midiaNegocio = new MidiaNegocio())
								{
									midiaNegocio.Link(this);
									midiaNegocio.Codigo = infLayerTecladoTO.CodigoMidia.ToString();
									if(!midiaNegocio.EntidadeExiste())
										infLayerTecladoTO.CodigoMidia = null;
								}
							}
							infLayerTecladoNegocio.AtualizaDados(infLayerTecladoTO);
							infLayerTecladoNegocio.NovoRegistro = true;
							if(!infLayerTecladoNegocio.Salva())
								throw new Exception(infLayerTecladoNegocio.MensagemErroCadastro);
						}
					}
				}
			}


			if(tbTeclasTeclado != null)
			{
				using(ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
				{
					itemNegocio.Link(this);
					using(TeclaTecladoNegocio teclaTecladoNegocio = new TeclaTecladoNegocio(NumeroUnidadeNegocio))
					{
						teclaTecladoNegocio.Link(this);
						foreach(DataRow drTeclasTeclado in tbTeclasTeclado.Rows)
						{
							if(drTeclasTeclado["TCL_CODIGO"].ToString() == row["TCL_CODIGO"].ToString())
							{
								int idItem = Convert.ToInt32(drTeclasTeclado["ITN_CODIGO"]);
								itemNegocio.Codigo = idItem.ToString();
								// Keys whose item does not exist are skipped without error.
								if(itemNegocio.EntidadeExiste())
								{
									TeclaTecladoTO TecladoTO = teclaTecladoNegocio.MontaTeclaTecladoTO(drTeclasTeclado);
									teclaTecladoNegocio.AtualizaDados(TecladoTO);
									teclaTecladoNegocio.NovoRegistro = true;
									if(!teclaTecladoNegocio.Salva())
										throw new Exception(teclaTecladoNegocio.MensagemErroCadastro);
								}
							}
						}
					}
				}
			}
			// Each captured scale is pointed back at the re-created keyboard; a failed Salva
			// raises an exception.
			foreach(BalancaTO balancaTO in listaBalanca)
			{
				balancaTO.CodTeclado = idTeclado;
				balancaNegocio.AtualizaDados(balancaTO);
				balancaNegocio.NovoRegistro = false;
				if(!balancaNegocio.Salva())
					throw new Exception(balancaNegocio.MensagemErroCadastro);
			}
			}
			finally
			{
				balancaNegocio.Dispose();
			}
		}
        #endregion
    }

}
