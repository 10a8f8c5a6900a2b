/*
 * Imports a configuration file whose lines are each encrypted: every line is decrypted and written
 * to an INI file in the common data area, and that INI is then read section by section into the
 * current application configuration, which is saved afterwards. Importa writes the INI and records
 * its path in _ArquivoINI, and ProcessaImportacao reads that path, so Importa has to run first.
 * ProcessaImportacao loads the stored configuration, runs the five section loaders and only then
 * calls Salva. Many keys fall back to the value just loaded, so a key that is absent keeps the
 * current setting. Errors are collected in the log and raised once when Importa finishes.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
	/// <summary>
	/// Import step for the configuration entity, built on ImportacaoTemplateAbstract. It uses the
	/// inherited LogErro, BarraProgresso, EstadoImportNegocio, ConexaoBD and NumeroUnidadeNegocio,
	/// and overrides Importa, ProcessaImportacao and DescricaoEntidade.
	/// </summary>
	internal class ImportacaoConfiguracaoMGV5 : ImportacaoTemplateAbstract
	{
		#region CONSTANTES

		/// <summary>
		/// Section names (the SESSAO_ constants) and key names of the decrypted INI. The region a
		/// constant sits in does not always match the section it is read from: for example,
		/// TENTATIVAS_CS is read from SESSAO_CFG, and the two SESSAO_ATIVACAO keys are read by two
		/// different loaders.
		/// </summary>
		public class CONSTANTES
		{
			#region ArquivoTexto
			/// <summary>
			/// Section holding folders, file patterns, the "only change" flags and the
			/// centralization flags. It is read by CarregaDadosAbaArquivoTexto and
			/// ObtemManutencaoArquivo.
			/// </summary>
			public const string SESSAO_CONF_ARQUIVOS		= "TConfArquivos";
			/// <summary>
			/// The three folder keys are trimmed, given a trailing backslash and checked for
			/// existence by TestaPasta before they are stored.
			/// </summary>
			public const string LOCAL_ARQUIVO				= "LocalArquivo";
			public const string LOCAL_IMAGEM				= "DirImportImg";
			public const string LOCAL_SOM					= "DirImportSom";
			public const string PADRAO_ITEM					= "PadraoDeArquivoItens";
			public const string PADRAO_FORNECEDOR			= "PadraoArqForn";
			public const string IMPORTA_NOME_VARIAVEL		= "TipoNomeArqImport";
			public const string INIBE_PESQUISA_ARQUIVO		= "InibePesquisaCaminho";
			public const string SOMENTE_ALTERA_ITENS		= "SomenteAlteraItens";
			public const string SOMENTE_ALTERA_IN			= "SomenteAlteraINs";
			public const string SOMENTE_ALTERA_IE			= "SomenteAlteraIEs";
			public const string SOMENTE_ALTERA_FORN			= "SomenteAlteraForns";
			public const string SOMENTE_ALTERA_TARA			= "SomenteAlteraTaras";
			public const string SOMENTE_ALTERA_FRAC			= "SomenteAlteraFrac";
			public const string SOMENTE_ALTERA_CONS			= "SomenteAlteraConserv";
			public const string SOMENTE_ALTERA_CE1			= "SomenteAlteraCE1";
			public const string SOMENTE_ALTERA_CE2			= "SomenteAlteraCE2";
			public const string SOMENTE_ALTERA_DEPTO		= "SomenteAlteraDepto";
			public const string SOMENTE_ALTERA_BAL			= "SomenteAlteraBal";
			public const string SOMENTE_ALTERA_GLAC			= "SomenteAlteraTeorAgua";
			public const string SOMENTE_ALTERA_OPER			= "SomenteAlteraOperador";
			/// <summary>
			/// CENTRALIZA_FLEX is read four times, for CampoExtra1, CampoExtra2, Fracionador and
			/// Conservacao, so one key sets all four centralization entries.
			/// </summary>
			public const string CENTRALIZA_DESCRITIVO		= "CentralizaDescritivo";
			public const string CENTRALIZA_FORNECEDOR		= "CentralizaFornecedor";
			public const string CENTRALIZA_IE				= "CentralizaInfExtra";
			public const string CENTRALIZA_FLEX				= "CentralizaDadosFlex";
			#endregion ArquivoTexto

			#region OpcoesCadastro
			/// <summary>
			/// Section read by CarregaDadosAbaOpcoesCadastro. Its SO_IMP_ keys are compared with
			/// "1" to mark a data type as coming from the text file only.
			/// </summary>
			public const string SESSAO_OPCOES_CADASTRO		= "TOpcoesDeCadastro";
			public const string SO_IMP_ITEM					= "SoImpItem";
			public const string SO_IMP_DESCRICAO			= "SoImpDescricao";
			public const string SO_IMP_LOTE					= "SoImpLote";
			public const string SO_IMP_PRECO				= "SoImpPreco";
			public const string SO_IMP_PROMOCAO				= "SoImpPromocao";
			public const string SO_IMP_VALIDADE				= "SoImpValidade";
			public const string SO_IMP_TIPO_VENDA			= "SoImpTipoDeVenda";
			public const string SO_IMP_DATAS				= "SoImpImprimirDatas";
			public const string SO_IMP_COD_ESPECIAL			= "SoImpCodEspecial";
			public const string SO_IMP_IN					= "SoImpInfNutri";
			public const string SO_IMP_FORN					= "SoImpFornecedor";
			public const string SO_IMP_FRAC					= "SoImpFracionador";
			public const string SO_IMP_CONS					= "SoImpConservacao";
			public const string SO_IMP_CE1					= "SoImpCampoExtra1";
			public const string SO_IMP_CE2					= "SoImpCampoExtra2";
			public const string SO_IMP_DEPTO				= "SoImpDepartamento";
			public const string SO_IMP_IE					= "SoImpExtra";
			public const string SO_IMP_IMAGEM				= "SoImpImagem";
			public const string SO_IMP_GLACI				= "SoImpTeorAgua";
			public const string SO_IMP_TARA					= "SoImpTara";
			public const string SO_IMP_OPER					= "SoImpOperador";
			
			/// <summary>
			/// Read from SESSAO_OPCOES_CADASTRO. "0" or a missing key gives
			/// PrecoPromocionalEnum.SemRetorno, and any other value gives Venda.
			/// </summary>
			public const string PRECO_PROMOCIONAL			= "PromoTransBarcode";
			/// <summary>
			/// Section read for PERMITE_ITENS_DUPLICADOS in the registration loader and for
			/// RECEBE_ANTES_TX in the remote load loader.
			/// </summary>
			public const string SESSAO_ATIVACAO				= "TAtivacao";
			public const string PERMITE_ITENS_DUPLICADOS	= "ImpItensDuplicados";

			public const string RECEBE_ANTES_TX				= "RxAntesTx";
			#endregion
		        
			#region CargaRemotaMT1
			/// <summary>
			/// Section holding the remote load flags. Its keys are read only through
			/// PassaValorIniBoolean with a default of false, so a missing key counts as off.
			/// </summary>
			public const string SESSAO_MEXPRESS			= "TConfMExpress";
			/// <summary>
			/// IMPORTAÇÕES
			/// </summary>
			public const string INIBIR_TX					= "InibeTx";
			/// <summary>
			/// The IMPORTA_ keys are only counted, by ObtemQuantidadeArquivosImportacao. The result
			/// decides CargaRemotaArqSinalizacao and no single flag is stored.
			/// </summary>
			public const string IMPORTA_ITEM				= "ImpriItensMexp";
			public const string IMPORTA_IE					= "ImpIEMexp";
			public const string IMPORTA_IN					= "ImpINMexp";
			public const string IMPORTA_FORN				= "ImpFornecMexp";
			public const string IMPORTA_TECLA				= "ImpTeclaMexp";
			public const string IMPORTA_MSG					= "ImpMsgMexp";
			public const string IMPORTA_FRAC				= "ImpFracionadorMexp";
			public const string IMPORTA_CONS				= "ImpConservacaoMexp";
			public const string IMPORTA_CE1					= "ImpCampoExtra1Mexp";
			public const string IMPORTA_CE2					= "ImpCampoExtra2Mexp";
			public const string IMPORTA_TARA				= "ImpTaraMExp";
			public const string IMPORTA_OPCOES_TRANSMISSAO	= "UtilizaBalCarga";
			public const string IMPORTA_EXLUSAO_ITEM		= "ImpExclusaoItens";
			public const string IMPORTA_DEPTOS_BAL			= "ImpDeptosBal";
			public const string IMPORTA_PROMOCAO			= "ImpPromocao";
			public const string IMPORTA_DEPTOS				= "ImpDeptos";
			public const string IMPORTA_BALS				= "ImpBals";
			public const string IMPORTA_CONF_BALS			= "ImpConfBals";
			public const string IMPORTA_REQ_STATUS 		    = "ReqStatus";
			public const string IMPORTA_REQ_ACUM			= "ReqAcum";
			public const string IMPORTA_GLACIADOS			= "ImpTeorAgua";
			public const string IMPORTA_OPERADORES			= "ImpOperador";

			/// <summary>
			/// TXs
			/// </summary>
			public const string TX_TODOS_ITENS				= "TxTodosItens";
			public const string TX_ALTERADOS_ITENS			= "TxAlterados";
			/// <summary>
			/// The TX_TODOS_ / TX_ALTERADOS_ pairs are counted in SESSAO_MEXPRESS to choose the
			/// remote load type. The pairs other than items are read again from SESSAO_CARGA_AUTO
			/// by ObtemOpcaoTxCargaAutomatica.
			/// </summary>
			public const string TX_TODOS_IE					= "TxIETotal";
			public const string TX_ALTERADOS_IE				= "TxIEAlterada";
			public const string TX_TODOS_IN					= "TxINTotal";
			public const string TX_ALTERADOS_IN				= "TxINAlterada";
			public const string TX_TODOS_FORN				= "TxFornec";
			public const string TX_ALTERADOS_FORN			= "TxFornecAlt";
			public const string TX_TODOS_FRAC				= "TxFracionador";
			public const string TX_ALTERADOS_FRAC			= "TxFracionadorAlterado";
			public const string TX_TODOS_CONS				= "TxConservacao";
			public const string TX_ALTERADOS_CONS			= "TxConservacaoAlterado";
			public const string TX_TODOS_CE1				= "TxCampoExtra1";
			public const string TX_ALTERADOS_CE1			= "TxCampoExtra1Alterado";
			public const string TX_TODOS_CE2				= "TxCampoExtra2";
			public const string TX_ALTERADOS_CE2			= "TxCampoExtra2Alterado";
			#endregion

			#region HorariosCargaRemota
			/// <summary>
			/// Schedule section. QTD_HORARIOS gives the number of schedules N, and each schedule
			/// has a start key and an end key numbered from 1 to N.
			/// </summary>
			public const string SESSAO_HORARIO_MEXPRESS	= "THorariosMExpress";
			public const string QTD_HORARIOS			= "intQtd";
			/// <summary>
			/// Format templates: index 1 gives "tmInicio1" and "tmTermino1".
			/// </summary>
			public const string TMI						= "tmInicio{0}";
			public const string TMF						= "tmTermino{0}";

			/// <summary>
			/// Used when a start or end key is missing, so that schedule boundary becomes midnight
			/// of the import day.
			/// </summary>
			public const string DEFAULT_HORA			= "00:00:00";
			#endregion

			#region Loja
			/// <summary>
			/// Section read for the store fields in CarregaDadosAbaLoja, and also for TENTATIVAS_CS
			/// in the automatic load loader.
			/// </summary>
			public const string SESSAO_CFG					= "PUTES";

			public const string NOME_CLIENTE				= "NomedoCliente";
			public const string UTILIZA_LOGO				= "UtilizaLogotipo";
			public const string ARQUIVO_LOGO				= "CaminhoImagem";
			/// <summary>
			/// The flag's meaning is inverted when stored: "1" here sets TrabalharCentavos to
			/// false. See CarregaDadosAbaLoja.
			/// </summary>
			public const string TRABALHAR_CENTAVOS			= "CasasDecimais";
			public const string UTILIZA_DV					= "DigitoVerificador";
			public const string UNIDADE_MONETARIA			= "UnidMonetaria";
			public const string TIPO_BARCODE				= "TipoCodigoBarras";
			public const string IMPRIME_ULTIMO_DIGITO		= "UltimoDigito";
			public const string UTILIZA_INDICADOR_USO		= "UtilizaIU";
			public const string DIGITOS_EAN					= "QuantidadeDigitos";
			public const string PRECO_PESO					= "PrecoPeso";
            #endregion

            #region CargaAutomatica
			/// <summary>
			/// Declared in this region but read from SESSAO_CFG, not from SESSAO_CARGA_AUTO.
			/// </summary>
			public const string TENTATIVAS_CS				= "TentativasControleSuper";
			public const string SESSAO_CARGA_AUTO			= "TConfCargaAuto";
			public const string TEMPO_CHECAGEM				= "TempoChecagem";
			/// <summary>
			/// "0" or a missing key gives a complete item transmission, and any other value gives
			/// changed items only.
			/// </summary>
			public const string TX_ITEM_CA					= "OpcaoTransmissaoItem";
			/// <summary>
			/// Each of these keys is passed as both arguments of ObtemOpcaoTxCargaAutomatica, so
			/// "1" gives Alterados and anything else gives NaoEnviar; Completo can never result.
			/// </summary>
			public const string TX_CONFIGURACAO				= "TxConfig";
			public const string TX_TARA						= "TxTara";
			public const string TX_TEXTO_GENERICO			= "TxTextoGen";
			public const string TX_MENSAGEM					= "TxMensagem";
			public const string TX_TECLADO					= "TxTecla";
			public const string TX_LIMPA_IMAGEM				= "TxLimparImagem";
			public const string TX_IMAGEM					= "TxImagem";
			#endregion
		}
		#endregion CONSTANTES

		/// <summary>
		/// Full path of the decrypted INI. It stays empty until Importa sets it, and
		/// ProcessaImportacao opens it, so the two calls must happen in that order on the same
		/// instance.
		/// </summary>
		private string _ArquivoINI = string.Empty;

		/// <summary>
		/// Gives the shared error log its own file name and the business unit number before any
		/// import runs, so the errors logged by both methods land in that file.
		/// </summary>
		public ImportacaoConfiguracaoMGV5(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
		{
			LogErro.NomeArquivoLogImportacao = "ErroImportacaoConfiguracaoMGV5.log";
			LogErro.NumeroUnidadeNegocio = unidadeNegocio;
		}
			
		/// <summary>
		/// Copies the stream into the INI, decrypting one line at a time, and then processes it.
		/// The progress total is qtdeLinhas + 2: one step per line read, one after the file is
		/// closed and one after processing. For 10 lines that is 12 steps.
		/// </summary>
		internal override void Importa (StreamReader stream, int qtdeLinhas)
		{
			StreamWriter gravarTxt = null;

			try
			{
				EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), qtdeLinhas + 2, "116601");
				BarraProgresso.incrementoProgresso = qtdeLinhas + 2;

				// The INI path is the common interop data folder followed by the configuration
				// file name constant. Because the two are joined as plain text, the folder value
				// must end with a separator.
				_ArquivoINI = InfoProduto.AreaSalvacaoDadosComumInterop() + ConstantesComuns.ARQUIVO_INI_CONFIGURACAO_MGV5;
				Criptografia cript = new Criptografia();
				// StreamWriter(string) creates the file or overwrites it, so any INI left by an
				// earlier import is replaced, not appended to.
				gravarTxt = new StreamWriter(_ArquivoINI);
				string linhaArquivo = string.Empty;

				// Each input line is decrypted on its own and written as exactly one output line,
				// so the INI keeps the same line count as the input. Errors logged later by line
				// number refer to these lines.
				while ((linhaArquivo = stream.ReadLine()) != null)
				{
					gravarTxt.WriteLine(cript.DescriptografaDado(linhaArquivo));
					BarraProgresso.IncrementaProgresso();
					EstadoImportNegocio.IncrementaProcesso();
				}

				// The writer must be closed before ProcessaImportacao so that IniFile reads the
				// fully flushed file. Setting it to null stops the finally block from closing it a
				// second time.
				gravarTxt.Close();
				gravarTxt = null;
				BarraProgresso.IncrementaProgresso();
				EstadoImportNegocio.IncrementaProcesso();
				
				// Processing is skipped when an error is already logged, so the configuration is
				// neither read nor saved from a partly decrypted file.
				if (! LogErro.ExisteErro)
					this.ProcessaImportacao(null);

				BarraProgresso.IncrementaProgresso();
				EstadoImportNegocio.IncrementaProcesso();
			}
			catch(SqlException)
			{
				// A database failure while reading or writing is logged as a fixed message instead
				// of propagating, so the finally block still finishes the progress bar.
				LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
			}
			catch (ImportarException ex)
			{
				// ImportarException carries a message tag and auxiliary info, and both are passed
				// to the log.
				LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
			}
			finally
			{
				// Reached with a non-null writer only when an exception left the try block before
				// the explicit Close, so the INI file handle is released on that path too.
				if(gravarTxt != null)
					gravarTxt.Close();

				BarraProgresso.FinalizaProgresso(null);

				// Both Importa and ProcessaImportacao only log their failures. This is the single
				// place where logged errors are raised to the caller, and it runs after the
				// progress bar has been finalized.
				if (LogErro.ExisteErro)
					LogErro.LancaErro();  
			}
		}
		
		/// <summary>
		/// A null list is the only supported input, and it means "read the INI written by Importa".
		/// A non-null list raises ImportarException with tag "111502" and auxiliary value "1",
		/// which the handler below turns into a log entry. Every failure is logged here and not
		/// rethrown.
		/// </summary>
		protected override void ProcessaImportacao(List<AbstractTO> lista)
		{
			try
			{
				if (lista == null)
				{
					// Opens the file written by Importa. This relies on _ArquivoINI having been
					// set first; otherwise the path is empty.
					IniFile ini = new IniFile(_ArquivoINI);

					// The using block disposes the configuration business object even when a
					// loader throws.
					using(ConfiguracaoAplicacaoNegocio configuracaoNegocio = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio))
					{
						// Shares the import's own connection so the load and save run on it.
						configuracaoNegocio.Conexao = this.ConexaoBD;
					
						// Must run before the loaders, because they pass the values loaded here as
						// defaults for missing keys.
						configuracaoNegocio.CarregaConfiguracaoAtual();
						this.CarregaDadosAbaArquivoTexto(configuracaoNegocio, ini);
						this.CarregaDadosAbaOpcoesCadastro(configuracaoNegocio, ini);
						this.CarregaDadosAbaCargaRemotaMT1(configuracaoNegocio, ini);
						this.CarregaDadosAbaLoja(configuracaoNegocio, ini);
						this.CarregaDadosAbaCargaAutomatica(configuracaoNegocio, ini);
						// Reached only if every loader finished. An exception in any loader (for
						// example a FormatException from Convert.ToInt32 on non-numeric text)
						// jumps to the handlers and Salva is not called, so none of the imported
						// values are saved.
						configuracaoNegocio.Salva();
					}
				}
				else
				{
					//ERRO NA QUANTIDADE DE SECTIONS ENVIADA NO ARQUIVO GERADO PELO MGV5
					throw new ImportarException("111502", 1.ToString());
				}
			}
			catch(SqlException)
			{
				// Same handling as in Importa: a database error becomes a fixed log message.
				LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
			}
			catch (ImportarException ex)
			{
				// Also catches the ImportarException raised above for a non-null list.
				LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
			}
			catch(DadosInvalidosException ex)
			{
				//ADICIONA NO LOG DE ERROS A LINHA DO ARQUIVO INI COM ERRO
				LogErro.GravaLogErro("111501", Convert.ToInt32(ex.Message), false);
			}
			catch(Exception ex)
			{
				// Any other failure, such as a non-numeric or unparsable value in the INI, is
				// logged as the translated tag "111500" followed by the exception message.
				LogErro.GravaLogErro(TraducaoAlnolor.TraduzTagCache("111500") + " " + ex.Message);
			}
		}

		#region Seções CargaAutomatica
		/// <summary>
		/// Fills the automatic load settings. The numeric keys keep their current values when
		/// missing; the transmission options do not and fall back to "0" through
		/// ObtemOpcaoTxCargaAutomatica.
		/// </summary>
		private void CarregaDadosAbaCargaAutomatica(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
		{
			// Convert.ToInt32 throws on non-numeric text, which aborts the whole configuration
			// import before Salva.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica	= Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, CONSTANTES.TEMPO_CHECAGEM, configuracaoNegocio.FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica.ToString()));
			configuracaoNegocio.FConfiguracaoAplicacaoTO.NumTentativasSuperPc			= Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.TENTATIVAS_CS, configuracaoNegocio.FConfiguracaoAplicacaoTO.NumTentativasSuperPc.ToString()));
			// Always set to Manual, whatever the INI contains; the per-type options below fill
			// ListaCargaAutomaticaManual.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica			= TipoCargaAutomaticaEnum.Manual;

			// For items, only "0" or a missing key selects full transmission (Completo). Any other
			// value selects Alterados.
			if(ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, CONSTANTES.TX_ITEM_CA, "0") == "0")
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Item]		= OpcoesComunicacaoEnum.Completo;
			}
			else
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Item]		= OpcoesComunicacaoEnum.Alterados;
			}

			// When both keys are the same constant, one flag decides: "1" gives Alterados,
			// anything else gives NaoEnviar.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Configuracao]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_CONFIGURACAO, CONSTANTES.TX_CONFIGURACAO);
			// Pairs of distinct keys: a changed-only flag of "1" gives Alterados, otherwise a
			// complete flag of "1" gives Completo, otherwise NaoEnviar. Example: TxFornec=1 and
			// TxFornecAlt=0 gives Completo; both set to 1 gives Alterados.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Fornecedor]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_FORN, CONSTANTES.TX_ALTERADOS_FORN);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Tara]			= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TARA, CONSTANTES.TX_TARA);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Fracionador]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_FRAC, CONSTANTES.TX_ALTERADOS_FRAC);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.TextoGenerico]= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TEXTO_GENERICO, CONSTANTES.TX_TEXTO_GENERICO);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Mensagem]		= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_MENSAGEM, CONSTANTES.TX_MENSAGEM);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Teclado]		= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TECLADO, CONSTANTES.TX_TECLADO);
			// The information, conservation and extra field pairs follow the same rule and are
			// read from SESSAO_CARGA_AUTO, although the same key names also appear in
			// SESSAO_MEXPRESS.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InformacaoExtra]		= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_IE, CONSTANTES.TX_ALTERADOS_IE);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.InformacaoNutricional]		= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_IN, CONSTANTES.TX_ALTERADOS_IN);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Conservacao]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CONS, CONSTANTES.TX_ALTERADOS_CONS);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra1]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CE1, CONSTANTES.TX_ALTERADOS_CE1);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.CampoExtra2]	= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_TODOS_CE2, CONSTANTES.TX_ALTERADOS_CE2);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.LimparImagem]= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_LIMPA_IMAGEM, CONSTANTES.TX_LIMPA_IMAGEM);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[TipoDadoEnum.Imagem]		= this.ObtemOpcaoTxCargaAutomatica(ini, CONSTANTES.TX_IMAGEM, CONSTANTES.TX_IMAGEM);
		}

		/// <summary>
		/// Maps a pair of flags to a transmission option. "Changed only" wins over "complete":
		/// keyAlterado = "1" gives Alterados whatever keyCompleto holds. keyCompleto = "1" alone
		/// gives Completo, and neither gives NaoEnviar. A missing key counts as "0".
		/// </summary>
		private OpcoesComunicacaoEnum ObtemOpcaoTxCargaAutomatica(IniFile ini, string keyCompleto, string keyAlterado)
		{
			// Both keys are read from SESSAO_CARGA_AUTO with "0" as the default. The current
			// configuration value is not used, so a missing pair always ends as NaoEnviar.
			string txCompleto = ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, keyCompleto, "0");
			string txAlterado = ini.ReadValue(CONSTANTES.SESSAO_CARGA_AUTO, keyAlterado, "0");
			OpcoesComunicacaoEnum opcaoTx = OpcoesComunicacaoEnum.NaoEnviar;

			// The comparison is an exact string match, so values such as "2" or "true" count as
			// off.
			if(txAlterado == "1")
			{
				opcaoTx = OpcoesComunicacaoEnum.Alterados;
			}
			else if (txCompleto == "1")
			{
				opcaoTx = OpcoesComunicacaoEnum.Completo;
			}

			return opcaoTx;
		}
		#endregion Seções CargaAutomatica

		#region Seções Loja
		/// <summary>
		/// Fills the store section: client name, logo, cents handling, check digit, barcode type
		/// and EAN-13 presentation.
		/// </summary>
		private void CarregaDadosAbaLoja(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
		{
			configuracaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente			= ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.NOME_CLIENTE, configuracaoNegocio.FConfiguracaoAplicacaoTO.NomeCliente);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_LOGO, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo);
			// The default is empty, not the current path, so a missing key clears the logo path
			// and the check below then turns the logo off.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo		= ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.ARQUIVO_LOGO, string.Empty);
			
			// File.Exists returns false for an empty path, so a missing key and a path to a file
			// that does not exist both end with UtilizaLogo false and an empty path. The stored
			// Logotipo bytes are left as they were in that case.
			if(File.Exists(configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo))
			{
				// The image is read into the configuration as bytes at import time, so later
				// changes to the file do not affect the saved logo.
				configuracaoNegocio.FConfiguracaoAplicacaoTO.Logotipo			= Formatacao.ArquivoParaByte(configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo);
			}
			else
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaLogo		= false;
				configuracaoNegocio.FConfiguracaoAplicacaoTO.CaminhoLogotipo	= string.Empty;
			}
			
			// Double negation, because the INI flag means the opposite of TrabalharCentavos. With
			// "1" the helper returns true and the result is false; with "0" the result is true.
			// With a missing key the default is !current, which the helper returns, and negating
			// it restores the current value.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos		= ! this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.TRABALHAR_CENTAVOS, ! configuracaoNegocio.FConfiguracaoAplicacaoTO.TrabalharCentavos);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv				= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_DV, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaDv);
			// The integer read is cast straight to TipoCodigoBarrasEnum. The default is the
			// numeric value of the current setting, so a missing key keeps it.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13		= (TipoCodigoBarrasEnum)(Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.TIPO_BARCODE, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.ConfiguracaoEan13).ToString())));
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13	= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.IMPRIME_ULTIMO_DIGITO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso	= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CFG, CONSTANTES.UTILIZA_INDICADOR_USO, configuracaoNegocio.FConfiguracaoAplicacaoTO.UtilizaIndicadorUso);
			// Convert.ToInt32 throws on non-numeric text here as well, which aborts the import
			// before saving.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13		= Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.DIGITOS_EAN, configuracaoNegocio.FConfiguracaoAplicacaoTO.DigitosCodigoEan13.ToString()));
			
			// "0" or a missing key selects PrecoCaixa, and any other value selects PrecoPeso.
			// Unlike most keys, a missing key does not keep the current presentation.
			if(ini.ReadValue(CONSTANTES.SESSAO_CFG, CONSTANTES.PRECO_PESO, "0") == "0")
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13	= ApresentacaoEAN13Enum.PrecoCaixa;
			}
			else
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ApresentacaoEan13	= ApresentacaoEAN13Enum.PrecoPeso;
			}
		}
		#endregion Seções Loja

		#region Seções CargaRemota
		/// <summary>
		/// Fills the remote load settings from SESSAO_MEXPRESS and SESSAO_ATIVACAO, then replaces
		/// the whole schedule list with the schedules in the INI.
		/// </summary>
		private void CarregaDadosAbaCargaRemotaMT1(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
		{
			configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida				= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.INIBIR_TX, configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida);
			// Read from SESSAO_ATIVACAO, not from SESSAO_MEXPRESS.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados 		= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_ATIVACAO, CONSTANTES.RECEBE_ANTES_TX, configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaReceberDados);
			// True only when at least two import flags are "1". For example, 2 flags give true,
			// and 1 flag or none gives false.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao		= this.ObtemQuantidadeArquivosImportacao(ini) > 1;

			// When remote load is inhibited, CargaRemotaBalanca keeps its current value.
			if(! configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaInibida)
			{
				// Strictly more complete flags than changed-only flags gives Balanca; anything
				// else, including a tie such as 3 against 3 or 0 against 0, gives MExpress.
				if(this.ObtemQuantidadeTxCompleto(ini) > this.ObtemQuantidadeTxAlterado(ini))
				{
					configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca		= TipoCargaRemotaEnum.Balanca;
				}
				else
				{
					configuracaoNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca		= TipoCargaRemotaEnum.MExpress;
				}
			}

			//Carrega os Horarios de carga remota
			int qtdHorarios = Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, CONSTANTES.QTD_HORARIOS, "0"));
			// The list is emptied before schedules are added, so existing schedules are replaced.
			// If intQtd is missing or "0" the loop does not run and the list stays empty.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Clear();

			// Keys are numbered from 1, so intQtd=2 reads tmInicio1/tmTermino1 and
			// tmInicio2/tmTermino2.
			for(int i = 1;i <= qtdHorarios;i++)
			{
				string tmi = string.Format(CONSTANTES.TMI, i);
				string tmt = string.Format(CONSTANTES.TMF, i);

				string tmiHora = ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, tmi, CONSTANTES.DEFAULT_HORA);
				string tmtHora = ini.ReadValue(CONSTANTES.SESSAO_HORARIO_MEXPRESS, tmt, CONSTANTES.DEFAULT_HORA);

				HorariosCargaRemotaTO horarioMExpress	= new HorariosCargaRemotaTO();
				// Every imported schedule is enabled; the INI holds no per-schedule switch.
				horarioMExpress.Habilitado				= true;
				// Only the time of day comes from the INI. It is joined to today's date as
				// "yyyy-MM-dd HH:mm:ss"-style text and parsed, and text that cannot be parsed
				// throws, which aborts the import.
				horarioMExpress.HoraInicio				= Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + tmiHora);
				horarioMExpress.HoraTermino				= Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd") + " " + tmtHora);
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota.Add(horarioMExpress);
			}
		}

		/// <summary>
		/// Counts the changed-only transmission flags in SESSAO_MEXPRESS that equal "1". Missing
		/// keys count as off, so the result ranges from 0 to 8.
		/// </summary>
		private int ObtemQuantidadeTxAlterado(IniFile ini)
		{
			int qtde = 0;
			
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_ITENS, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_IE, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_IN, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_FORN, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_FRAC, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CONS, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CE1, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_ALTERADOS_CE2, false))
				qtde++;

			return qtde;
		}

		/// <summary>
		/// Counts the complete transmission flags for the same eight data types, from 0 to 8. It is
		/// compared with ObtemQuantidadeTxAlterado to choose the remote load type.
		/// </summary>
		private int ObtemQuantidadeTxCompleto(IniFile ini)
		{
			int qtde = 0;

			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_ITENS, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_IE, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_IN, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_FORN, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_FRAC, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CONS, false))
				qtde++;
			if(this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CE1, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.TX_TODOS_CE2, false))
				qtde++;

			return qtde;
		}

		/// <summary>
		/// Counts the 22 import flags in SESSAO_MEXPRESS that equal "1", with missing keys counted
		/// as off. The caller only checks whether the count exceeds 1.
		/// </summary>
		private int ObtemQuantidadeArquivosImportacao(IniFile ini)
		{
			int qtde = 0;
			
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_ITEM, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_IE, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_IN, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_FORN, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_TECLA, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_MSG, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_FRAC, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CONS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CE1, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CE2, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_TARA, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_OPCOES_TRANSMISSAO, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_EXLUSAO_ITEM, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_DEPTOS_BAL, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_PROMOCAO, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_DEPTOS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_BALS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_CONF_BALS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_REQ_STATUS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_REQ_ACUM, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_GLACIADOS, false))
				qtde++;
			if (this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_MEXPRESS, CONSTANTES.IMPORTA_OPERADORES, false))
				qtde++;

			return qtde;
		}
		#endregion Seções CargaRemota

		#region Seções OpcoesCadastro
		/// <summary>
		/// Acts only when the key equals "1": it marks the type as registered from the text file,
		/// turns its manual registration off and returns true. Any other value, or a missing key,
		/// leaves both lists untouched and returns false; it does not switch the type back to
		/// manual.
		/// </summary>
		private bool AtualizaListaArquivoTextoManual(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini, string keyINI,  TipoDadoEnum tipoDado)
		{
			bool resultado = false;
			if (ini.ReadValue(CONSTANTES.SESSAO_OPCOES_CADASTRO, keyINI, "0") == "1")
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado] = true;
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado] = false;
				resultado = true;
			}
			return resultado; 
		}


		private void CarregaDadosAbaOpcoesCadastro(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
		{
			// The whole-item flag uses only the helper's own effect and does not touch any other
			// entry.
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_ITEM,          TipoDadoEnum.AIC_ITEM);
						
			// Each item sub-field marked file-only also turns off manual registration of the whole
			// item, but does not mark AIC_ITEM as coming from the file. For example, SoImpPreco=1
			// with SoImpItem=0 leaves AIC_ITEM manual false and its file flag unchanged.
			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_PRECO,         TipoDadoEnum.AIC_ITEM_PRECO))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;
			
			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_VALIDADE,      TipoDadoEnum.AIC_ITEM_VALIDADE))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DATAS,         TipoDadoEnum.AIC_ITEM_IMP_DATA))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DESCRICAO,     TipoDadoEnum.AIC_ITEM_DESCRICAO))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_PROMOCAO,      TipoDadoEnum.AIC_ITEM_PROMOCIONAL))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_TIPO_VENDA,    TipoDadoEnum.AIC_ITEM_TIPO_VENDA))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			if (this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_LOTE,			TipoDadoEnum.AIC_ITEM_LOTE))
				configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.AIC_ITEM] = false;

			// The remaining data types are independent: each flag affects only its own entries.
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_FORN,				TipoDadoEnum.AIC_FORNECEDOR);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IMAGEM,			TipoDadoEnum.AIC_IMAGEM);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_FRAC,				TipoDadoEnum.AIC_FRACIONADOR);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CE1,				TipoDadoEnum.AIC_CAMPO_EXTRA_1);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CE2,				TipoDadoEnum.AIC_CAMPO_EXTRA_2);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IE,				TipoDadoEnum.AIC_INFO_EXTRA);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_GLACI,			TipoDadoEnum.AIC_GLACIAMENTO);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_CONS,				TipoDadoEnum.AIC_CONSERVACAO);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_TARA,				TipoDadoEnum.AIC_TARA);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_DEPTO,				TipoDadoEnum.AIC_DEPARTAMENTO);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_IN,				TipoDadoEnum.AIC_INFO_NUTRICIONAL);
			this.AtualizaListaArquivoTextoManual(configuracaoNegocio, ini, CONSTANTES.SO_IMP_OPER,				TipoDadoEnum.AIC_OPERADOR);

			// Read from SESSAO_OPCOES_CADASTRO. "0" or a missing key gives SemRetorno, so a
			// missing key does not keep the current value.
			if(ini.ReadValue(CONSTANTES.SESSAO_OPCOES_CADASTRO, CONSTANTES.PRECO_PROMOCIONAL, "0") == "0")
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional			= PrecoPromocionalEnum.SemRetorno;
			}
			else
			{
				configuracaoNegocio.FConfiguracaoAplicacaoTO.PrecoPromocional			= PrecoPromocionalEnum.Venda;
			}

			// Read from SESSAO_ATIVACAO. A missing key keeps the current setting.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_ATIVACAO, CONSTANTES.PERMITE_ITENS_DUPLICADOS, configuracaoNegocio.FConfiguracaoAplicacaoTO.PermiteItensDuplicados);
		}
		#endregion Seções OpcoesCadastro

		#region Metodos auxiliares
		/// <summary>
		/// Retorna o valor atual do parametro no arquivo ini. Caso o parametro nao exista,
		/// prevalece o valor passado pelo produto.
		/// </summary>
		/// <returns>Valor atual do parametro no arquivo ini.</returns>
		private bool PassaValorIniBoolean(IniFile ini, string sessao, string key, bool valorDefault)
		{
			// The default bool becomes "1" or "0" through Convert.ToInt32, so a missing key
			// returns the default unchanged. A present key is true only when it is exactly "1";
			// for example, "2" gives false even when the default is true.
			string valor = Convert.ToInt32(valorDefault).ToString();
			return (ini.ReadValue(sessao, key, valor) == "1");
		}

		/// <summary>
		/// Faz o "tuning" necessario para adequar uma pasta lida do ini aos padroes do MGV6
		/// </summary>
		private string TestaPasta(string pasta) 
		{
			// Trims the path and adds a trailing backslash before checking it, so the stored path
			// always ends with one. An empty value stays empty, and a folder that does not exist
			// is replaced by the common interop data folder.
			pasta = pasta.Trim();
			if ((pasta.Length > 0) && (!pasta.EndsWith("\\"))) 
				pasta = pasta + '\\';
			if ((pasta.Length > 0) && (! Directory.Exists(pasta))) 
				pasta = InfoProduto.AreaSalvacaoDadosComumInterop();
			return pasta;
		}

		#endregion Metodos auxiliares
		
		#region Seções ArquivoTexto

		/// <summary>
		/// Fills the text file settings: file patterns, import folders, file search options, the
		/// "only change" mode for each data type and the centralization flags. Each key defaults to
		/// its current value.
		/// </summary>
		private void CarregaDadosAbaArquivoTexto(ConfiguracaoAplicacaoNegocio configuracaoNegocio, IniFile ini)
		{
			// The integers read are cast straight to the pattern enums. Non-numeric text throws
			// and aborts the import before saving.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem						= (TipoArquivoItemEnum)Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.PADRAO_ITEM, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoItem).ToString()));
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor				= (TipoArquivoFornecedorEnum)Convert.ToInt32(ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.PADRAO_FORNECEDOR, ((int)configuracaoNegocio.FConfiguracaoAplicacaoTO.PadraoFornecedor).ToString()));
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos		= ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_ARQUIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens			= ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_IMAGEM, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons			= ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.LOCAL_SOM, configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons);
			// Runs after all three folder keys have been read, so both INI values and kept current
			// values are normalised by TestaPasta.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos		= TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens			= TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons			= TestaPasta(configuracaoNegocio.FConfiguracaoAplicacaoTO.PastaImportacaoSons);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel	= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.IMPORTA_NOME_VARIAVEL, configuracaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos		= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.INIBE_PESQUISA_ARQUIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos);
			// Each entry passes its current value as the default, so ObtemManutencaoArquivo keeps
			// it when the key is missing.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_DEPTO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item]				= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_ITENS, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Item]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoNutricional]			= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_IN, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoNutricional]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Tara]				= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_TARA, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Tara]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fracionador]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_FRAC, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fracionador]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra1]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CE1, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra1]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra2]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CE2, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra2]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Balanca]			= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_BAL, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Balanca]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoExtra]			= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_IE, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoExtra]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_FORN, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Glaciamento]= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_GLAC, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Glaciamento]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Conservacao]		= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_CONS, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Conservacao]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Operadores]			= this.ObtemManutencaoArquivo(ini, CONSTANTES.SOMENTE_ALTERA_OPER, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Operadores]);
			// Centralization flags are booleans that default to each entry's current value.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ItemDescricao]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_DESCRITIVO, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.ItemDescricao]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FORNECEDOR, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra]				= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_IE, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra]);
			// One key, CENTRALIZA_FLEX, sets all four entries from here down. If the key is
			// present they all get the same value; if it is missing each entry keeps its own
			// current value.
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra2]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador]);
			configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao]			= this.PassaValorIniBoolean(ini, CONSTANTES.SESSAO_CONF_ARQUIVOS, CONSTANTES.CENTRALIZA_FLEX, configuracaoNegocio.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Conservacao]);
		}

		/// <summary>
		/// "1" (the file only changes what it holds) maps to partial upkeep and anything else to
		/// complete. A missing key keeps the current value.
		/// </summary>
		private ManutencaoArquivoEnum ObtemManutencaoArquivo(IniFile ini, string key, ManutencaoArquivoEnum valorDefault)
		{
			string txtDefault = "0";

			if(valorDefault == ManutencaoArquivoEnum.PARCIAL)
			{
				txtDefault = "1";
			}

			ManutencaoArquivoEnum retorno = ManutencaoArquivoEnum.TODOS;

			if(ini.ReadValue(CONSTANTES.SESSAO_CONF_ARQUIVOS, key, txtDefault) == "1")
			{
				retorno = ManutencaoArquivoEnum.PARCIAL;
			}

			return retorno;
		}
		#endregion Seções ArquivoTexto

		/// <summary>
		/// Translated description of the entity. Importa passes it to EstadoImportNegocio when the
		/// file starts.
		/// </summary>
		protected override string DescricaoEntidade()
		{
			return TraducaoAlnolor.TraduzTagCache("110535");
		}
	}
}
