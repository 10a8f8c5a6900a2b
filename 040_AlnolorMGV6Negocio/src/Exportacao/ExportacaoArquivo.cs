/*
 * Validates and runs the export of one kind of MGV data to a file, choosing the business component
 * from the EntidadeExportacao value in an ExportaArquivoTO. ValidaExportacao checks the target
 * folder, the file name, the active encryption policy and the required selections, and throws
 * exceptions that carry a message code; it writes nothing. RealizaExportacao sets the
 * business-unit number, links the component objects to one origin and passes the TO to a single
 * component's export method. Both methods share the component objects exposed as properties, and
 * each is built with the NumeroUnidadeNegocio current at its first read. ExisteRegistro lets
 * validation reject an existing target file only when the chosen entity has records.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Exportacao
{

	/// <summary>
	/// Classe que implementa o componente de exportação de arquivos do MGV
	/// </summary>
	public class ExportacaoArquivo : IExportarArquivo
	{
		#region Atributos

		/// <summary>
		/// Separator text that is passed only to the four transaction-based exports in
		/// RealizaExportacao. It stays empty until a caller sets it.
		/// </summary>
		private string FSeparadorEscolhido = "";
		/// <summary>
		/// Business-unit number given to every component constructor. It is 0 until set, and
		/// RealizaExportacao overwrites it with its own argument.
		/// </summary>
		private int _NumeroUnidadeNegocio = 0;


		/// <summary>
		/// Each component field below stays null until its property is first read, and that getter
		/// builds it.
		/// </summary>
		private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacao;
		private AcumuladosNegocio FAcumuladosNegocio;
		private OperadorNegocio FOperadores;
        private TransacaoBalancaNegocio FTransacoesBalancaNegocio;
        private PercentualGlaciamentoNegocio FPercentualGlaciamento;
		private CampoExtra1Negocio FCampoExtra1Negocio;
		private CampoExtra2Negocio FCampoExtra2Negocio;
		private CampoExtra3Negocio FCampoExtra3Negocio;
		private CampoExtra4Negocio FCampoExtra4Negocio;
		private ConservacaoNegocio FConservacaoNegocio;
		private FracionadorNegocio FFracionadorNegocio;
		private TaraNegocio FTaraNegocio;
		private FornecedorNegocio FFornecedorNegocio;
		private InformacaoNutricionalNegocio FInformacaoNutricionalNegocio;
		private InformacaoExtraNegocio FInformacaoExtraNegocio;
		private MensagemPublicitariaNegocio FMensagemPublicitariaNegocio;
		private DepartamentoNegocio FDepartamentoNegocio;
		private BalancaNegocio FBalancaNegocio;
		private ParametroBalancaNegocio FParametroBalancaNegocio;
		private ItemNegocio FItemNegocio;
		private TeclaTecladoNegocio FTeclasTeclado;
		private TecladoNegocio FTeclado;
		private MidiaNegocio FMidia;
		#endregion

		#region Propriedades

		/// <summary>
		/// A caller sets this before RealizaExportacao for the transaction, total-transaction and
		/// pending-validity exports. All other entities ignore it.
		/// </summary>
		public string SeparadorEscolhido
		{
			get { return FSeparadorEscolhido; }
			set { FSeparadorEscolhido = value; }
		}

		/// <summary>
		/// Changing this does not rebuild components that already exist. They keep the number they
		/// were constructed with.
		/// </summary>
		public int NumeroUnidadeNegocio
		{
			get { return _NumeroUnidadeNegocio; }
			set { _NumeroUnidadeNegocio = value; }
		}

		/// <summary>
		/// Every component property below follows this lazy pattern. The first read builds the
		/// object with the current NumeroUnidadeNegocio, and later reads return that same instance.
		/// The setter can inject another instance, or set null so that the next read builds a fresh
		/// one.
		/// </summary>
		public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
		{
			get
			{
				if (FConfiguracaoAplicacao == null)
				{
					FConfiguracaoAplicacao = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
				}
				return FConfiguracaoAplicacao;
			}
			set { FConfiguracaoAplicacao = value; }
		}

		public AcumuladosNegocio Acumulados
		{
            get
            {
                if (FAcumuladosNegocio == null)
				{
                    FAcumuladosNegocio = new AcumuladosNegocio(NumeroUnidadeNegocio);
				}
                return FAcumuladosNegocio;
			}
            set { FAcumuladosNegocio = value; }
		}

		public OperadorNegocio Operadores
		{
			get
			{
				if (FOperadores == null)
				{
					FOperadores = new OperadorNegocio(NumeroUnidadeNegocio);
				}
				return FOperadores;
			}
			set { FOperadores = value; }
		}

        public TransacaoBalancaNegocio TransacoesBalancaNegocio
        {
            get
            {
                if (FTransacoesBalancaNegocio == null)
                {
                    FTransacoesBalancaNegocio = new TransacaoBalancaNegocio(NumeroUnidadeNegocio);
                }
                return FTransacoesBalancaNegocio;
            }
            set { FTransacoesBalancaNegocio = value; }
        }

        public PercentualGlaciamentoNegocio PercentualGlaciamento
        {
            get
            {
                if (FPercentualGlaciamento == null)
                {
                    FPercentualGlaciamento = new PercentualGlaciamentoNegocio(NumeroUnidadeNegocio);
                }
                return FPercentualGlaciamento;
            }
            set { FPercentualGlaciamento = value; }
        }

		public CampoExtra1Negocio CampoExtra1
		{
			get
			{
				if (FCampoExtra1Negocio == null)
				{
					FCampoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
				}
				return FCampoExtra1Negocio;
			}
			set { FCampoExtra1Negocio = value; }
		}

		public CampoExtra2Negocio CampoExtra2
		{
			get
			{
				if (FCampoExtra2Negocio == null)
				{
					FCampoExtra2Negocio = new CampoExtra2Negocio(NumeroUnidadeNegocio);
				}
				return FCampoExtra2Negocio;
			}
			set { FCampoExtra2Negocio = value; }
		}

		public CampoExtra3Negocio CampoExtra3
		{
			get
			{
				if (FCampoExtra3Negocio == null)
				{
					FCampoExtra3Negocio = new CampoExtra3Negocio(NumeroUnidadeNegocio);
				}
				return FCampoExtra3Negocio;
			}
			set { FCampoExtra3Negocio = value; }
		}

		public CampoExtra4Negocio CampoExtra4
		{
			get
			{
				if (FCampoExtra4Negocio == null)
				{
					FCampoExtra4Negocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
				}
				return FCampoExtra4Negocio;
			}
			set { FCampoExtra4Negocio = value; }
		}

		public ConservacaoNegocio Conservacao
		{
			get
			{
				if (FConservacaoNegocio == null)
				{
					FConservacaoNegocio = new ConservacaoNegocio(NumeroUnidadeNegocio);
				}
				return FConservacaoNegocio;
			}
			set { FConservacaoNegocio = value; }
		}

		public FracionadorNegocio Fracionador
		{
			get
			{
				if (FFracionadorNegocio == null)
				{
					FFracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
				}
				return FFracionadorNegocio;
			}
			set { FFracionadorNegocio = value; }
		}

		public TaraNegocio Tara
		{
			get
			{
				if (FTaraNegocio == null)
				{
					FTaraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
				}
				return FTaraNegocio;
			}
			set { FTaraNegocio = value; }
		}

		public FornecedorNegocio Fornecedor
		{
			get
			{
				if (FFornecedorNegocio == null)
				{
					FFornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
				}
				return FFornecedorNegocio;
			}
			set { FFornecedorNegocio = value; }
		}

		public InformacaoNutricionalNegocio InformacaoNutricional
		{
			get
			{
				if (FInformacaoNutricionalNegocio == null)
				{
					FInformacaoNutricionalNegocio = new InformacaoNutricionalNegocio(NumeroUnidadeNegocio);
				}
				return FInformacaoNutricionalNegocio;
			}
			set { FInformacaoNutricionalNegocio = value; }
		}

		public InformacaoExtraNegocio InformacaoExtra
		{
			get
			{
				if (FInformacaoExtraNegocio == null)
				{
					FInformacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
				}
				return FInformacaoExtraNegocio;
			}
			set { FInformacaoExtraNegocio = value; }
		}

		public MensagemPublicitariaNegocio MensagemPublicitaria
		{
			get
			{
				if (FMensagemPublicitariaNegocio == null)
				{
					FMensagemPublicitariaNegocio = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
				}
				return FMensagemPublicitariaNegocio;
			}
			set { FMensagemPublicitariaNegocio = value; }
		}

		public DepartamentoNegocio Departamento
		{
			get
			{
				if (FDepartamentoNegocio == null)
				{
					FDepartamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
				}
				return FDepartamentoNegocio;
			}
			set { FDepartamentoNegocio = value; }
		}

		public BalancaNegocio Balanca
		{
			get
			{
				if (FBalancaNegocio == null)
				{
					FBalancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
				}
				return FBalancaNegocio;
			}
			set { FBalancaNegocio = value; }
		}

		public ParametroBalancaNegocio ParametroBalanca
		{
			get
			{
				if (FParametroBalancaNegocio == null)
				{
					FParametroBalancaNegocio = new ParametroBalancaNegocio(NumeroUnidadeNegocio);
				}
				return FParametroBalancaNegocio;
			}
			set { FParametroBalancaNegocio = value; }
		}

		public ItemNegocio Item
		{
			get
			{
				if (FItemNegocio == null)
				{
					FItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
				}
				return FItemNegocio;
			}
			set { FItemNegocio = value; }
		}

		public TeclaTecladoNegocio TeclasTeclado
		{
			get
			{
				if (FTeclasTeclado == null)
				{
					FTeclasTeclado = new TeclaTecladoNegocio(NumeroUnidadeNegocio);
				}
				return FTeclasTeclado;
			}
			set { FTeclasTeclado = value; }
		}

		public TecladoNegocio Teclado
		{
			get
			{
				if (FTeclado == null)
				{
					FTeclado = new TecladoNegocio(NumeroUnidadeNegocio);
				}
				return FTeclado;
			}
			set { FTeclado = value; }
		}

		public MidiaNegocio Midia
		{
			get
			{
				if (FMidia == null)
				{
					FMidia = new MidiaNegocio(NumeroUnidadeNegocio);
				}
				return FMidia;
			}
			set { FMidia = value; }
		}
		
		#endregion

		#region Métodos

		/// <summary>
		/// Checks an export request before anything is written. It throws
		/// CampoObrigatorioException, NomeArquivoException or ArquivoJaExisteException with a
		/// message code. When encryption is active it may also rewrite
		/// exportaArquivoTO.CaminhoArquivo from .mim to .txt, and the caller keeps that changed
		/// path afterwards.
		/// </summary>
		public void ValidaExportacao(ExportaArquivoTO exportaArquivoTO)
		{
			string nomeArquivo = string.Empty;
			string nomeTela = string.Empty;
			string caminhoArquivoMIM = string.Empty;
			bool criptografarArquivo = false; 
            
			//Carrega a política de segurança que está ativa.
            PoliticaSegurancaNegocio lPoliticaSegurancaNegocio = new PoliticaSegurancaNegocio(NumeroUnidadeNegocio);

            // A new configuration object is loaded here instead of the ConfiguracaoAplicacao
            // property. Validation therefore reads the stored configuration without depending on
            // any instance injected into this object.
            ConfiguracaoAplicacaoNegocio lConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);

			//Alteração feita para que o MGV retorne um código de mensagem para os departamentos estarem vazios quando for importar itens por departamento.
            if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.ItemUnidadeMedida && (exportaArquivoTO.DepartamentoItensMGV3 == null || exportaArquivoTO.DepartamentoItensMGV3.Codigo == string.Empty))
            {
                // An item-by-unit-of-measure export needs a department. A missing department or an
                // empty code stops validation before the path is examined.
                throw new CampoObrigatorioException("110502");

            }

			// A blank or whitespace-only path fails with 110525, and so does a path whose
			// directory does not exist. A bare name such as "ITENS.TXT" gives an empty directory,
			// which Directory.Exists reports as missing, so it fails too.
			if (exportaArquivoTO.CaminhoArquivo.Trim() != string.Empty)
			{
				string DiretorioArquivo = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo).Trim();
				if (!Directory.Exists(DiretorioArquivo))
				{
					throw new NomeArquivoException("110525");
				}
			}
			else
			{
				throw new NomeArquivoException("110525");
			}

			// The name is upper-cased so that the later comparison with the expected name ignores
			// case on this side as well.
			nomeArquivo = Path.GetFileName(exportaArquivoTO.CaminhoArquivo).ToUpper();
			// For a single-item general export the expected name is the chosen file name itself,
			// so the name rule below always passes. Every other case, including a null Geral,
			// expects the description registered for the entity enum value.
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.GeralInformacoesPlu && exportaArquivoTO.Geral != null && !exportaArquivoTO.Geral.TodosItens)
			{
				nomeTela = nomeArquivo;
			}
			else
			{
				nomeTela = Enumerador.RecuperaDescricao(exportaArquivoTO.EntidadeExportacao);
			}

			// Both loads must run before their TOs are read below for the encryption algorithm and
			// the variable-name setting.
			lConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();

			lPoliticaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
			
            // Aes256, Rij128 and SomenteAssinatura all set criptografarArquivo. Any other
            // algorithm leaves it false.
            criptografarArquivo = lPoliticaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Aes256 || lPoliticaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.Rij128 || lPoliticaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.SomenteAssinatura;
            
			if (criptografarArquivo)
			{
				// Example: "C:\Exp\ITENS.TXT" gives caminhoArquivoMIM "C:\Exp\ITENS.mim", and the
				// expected name also takes the .mim extension.
				caminhoArquivoMIM = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo) + @"\" + Path.GetFileNameWithoutExtension(exportaArquivoTO.CaminhoArquivo) + ".mim";
				nomeTela = Path.GetFileNameWithoutExtension(nomeTela) + ".mim";
			}

			// If the chosen path already ends in .mim (any letter case), the TO's path is
			// rewritten to the same folder and name with .txt. For example, "C:\Exp\ITENS.MIM"
			// becomes "C:\Exp\ITENS.txt", while caminhoArquivoMIM keeps the .mim form.
			if (criptografarArquivo && (Path.GetExtension(exportaArquivoTO.CaminhoArquivo).ToUpper() == ".mim".ToUpper()))
			{
				exportaArquivoTO.CaminhoArquivo = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo) + @"\" + Path.GetFileNameWithoutExtension(exportaArquivoTO.CaminhoArquivo) + ".txt";
			}

			// Unencrypted and signature-only exports test the plain path, which may have been
			// rewritten to .txt above. AES and Rijndael exports test the .mim path instead. In
			// both cases an existing file is rejected only when ExisteRegistro reports records, so
			// an existing file passes for an entity with no data.
			if (!criptografarArquivo || lPoliticaSegurancaNegocio.FPoliticaSegurancaTO.AlgoritimoCriptografia == TipoCriptografiaEnum.SomenteAssinatura)
			{
				if ((File.Exists(exportaArquivoTO.CaminhoArquivo)) && ExisteRegistro(exportaArquivoTO))
				{
					throw new ArquivoJaExisteException("110524", new string[] { exportaArquivoTO.CaminhoArquivo, null });
				}
			}
			else
			{
				if (File.Exists(caminhoArquivoMIM) && ExisteRegistro(exportaArquivoTO))
				{
					throw new ArquivoJaExisteException("110524", new string[] { caminhoArquivoMIM });
				}
			}

			// The naming rule applies only to unencrypted exports, and only when the configuration
			// does not allow variable file names. Both sides are upper-cased before comparison.
			if (!criptografarArquivo)
			{
				if (lConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel == false)
				{
					if (nomeArquivo.ToUpper() != nomeTela.ToUpper())
					{
						throw new NomeArquivoException("110521");
					}
				}
			}
			
			// These checks run last, so path, file-existence and naming errors are reported before
			// a missing item or accumulator selection.
			ValidaExportacaoGeral(exportaArquivoTO);
			ValidaExportacaoAcumulado(exportaArquivoTO);
		}
		
		private void ValidaExportacaoGeral(ExportaArquivoTO exportaArquivoTO)
		{
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.GeralInformacoesPlu)
			{
				if (exportaArquivoTO.Geral == null || (exportaArquivoTO.Geral.TodosItens == false && (exportaArquivoTO.Geral.Item == null || exportaArquivoTO.Geral.Item.Codigo == string.Empty)))
				{
					throw new CampoObrigatorioException("110504");
				}
			}
		}
		
		/// <summary>
		/// Applies only to accumulated-data exports. A null Acumulados, or an item-type request
		/// without an item code, raises 110504. Because the null case is caught first, the
		/// department check below can read Acumulados without a null test. A department-type
		/// request without a department code raises 110502.
		/// </summary>
		private void ValidaExportacaoAcumulado(ExportaArquivoTO exportaArquivoTO)
		{
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.Acumulado)
			{
				if ((exportaArquivoTO.Acumulados == null) || ((exportaArquivoTO.Acumulados.TipoAcumulado == TipoAcumuladoEnum.Item) && ((exportaArquivoTO.Acumulados.Item == null) || (exportaArquivoTO.Acumulados.Item.Codigo == string.Empty))))
				{
					throw new CampoObrigatorioException("110504");
				}

				if ((exportaArquivoTO.Acumulados.TipoAcumulado == TipoAcumuladoEnum.Departamento && ((exportaArquivoTO.Acumulados.Departamento == null) || (exportaArquivoTO.Acumulados.Departamento.Codigo == string.Empty))))
				{
					throw new CampoObrigatorioException("110502");
				}
			}
		}
		
		/// <summary>
		/// Reads each listed component property, which creates any that are still null with the
		/// current NumeroUnidadeNegocio. It then calls Link on each one with the same origin
		/// object, in the order shown.
		/// </summary>
		private void AssociaUnidadesNegocio(AbstractNegocio negocioOrigem)
		{
			ConfiguracaoAplicacao.Link(negocioOrigem);
			Acumulados.Link(negocioOrigem);
			Operadores.Link(negocioOrigem);
			TransacoesBalancaNegocio.Link(negocioOrigem);
			PercentualGlaciamento.Link(negocioOrigem);
			CampoExtra1.Link(negocioOrigem);
			CampoExtra2.Link(negocioOrigem);
			CampoExtra3.Link(negocioOrigem);
			CampoExtra4.Link(negocioOrigem);
			Conservacao.Link(negocioOrigem);
			Fracionador.Link(negocioOrigem);
			Tara.Link(negocioOrigem);
			Fornecedor.Link(negocioOrigem);
			InformacaoNutricional.Link(negocioOrigem);
			InformacaoExtra.Link(negocioOrigem);
			MensagemPublicitaria.Link(negocioOrigem);
			Departamento.Link(negocioOrigem);
			Balanca.Link(negocioOrigem);
			ParametroBalanca.Link(negocioOrigem);
			Item.Link(negocioOrigem);
			TeclasTeclado.Link(negocioOrigem);
			Teclado.Link(negocioOrigem);
		}
		
		/// <summary>
		/// Runs the export selected by EntidadeExportacao. The unit number is stored first because
		/// the properties read during linking create their components with it; components created
		/// earlier keep their own number.
		/// </summary>
		public void RealizaExportacao(ExportaArquivoTO exportaArquivoTO, int unidadeNegocio)
		{
			NumeroUnidadeNegocio = unidadeNegocio;

			// A new ItemNegocio for the same unit becomes the origin passed to every component's
			// Link.
			AssociaUnidadesNegocio(new ItemNegocio(unidadeNegocio));
			this.ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
            SegurancaArquivo SegurancaGravarArquivo = new SegurancaArquivo(unidadeNegocio);

            // The cryptography configuration is checked, with the argument true, before any
            // export. If the check throws, the switch below is never reached and nothing is
            // exported.
            SegurancaGravarArquivo.ValidaConfiguracaoCriptografia(true);
            
            FuncionalidadesSistemaNegocio lFuncionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio);
            lFuncionalidadesSistemaNegocio.Link(Item);
            
            List<FuncionalidadesMGVTO> listaFuncionalidadesExportacao = lFuncionalidadesSistemaNegocio.ListaTraduzida(TipoFuncionalidadeEnum.GravarArquivoLoja);            

			// At most one component export runs per call. Entity values without a case here fall
			// through and nothing is written.
			switch (exportaArquivoTO.EntidadeExportacao)
			{				
                case EntidadeExportacaoEnum.CampoExtra1:
                    CampoExtra1.ExportaCampoExtra1(exportaArquivoTO);
                    break;
				case EntidadeExportacaoEnum.CampoExtra2:
					CampoExtra2.ExportaCampoExtra2(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.CampoExtra3:
					CampoExtra3.ExportaCampoExtra3(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.CampoExtra4:
					CampoExtra4.ExportaCampoExtra4(exportaArquivoTO);
					break;	
                case EntidadeExportacaoEnum.Conservacao:
                    Conservacao.ExportaConservacao(exportaArquivoTO);
                    break;				
				case EntidadeExportacaoEnum.Fracionador:
					Fracionador.ExportaFracionador(exportaArquivoTO);
					break;									
				case EntidadeExportacaoEnum.Tara:
					Tara.ExportaTara(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.Fornecedor:
				// EspecificarPesoItem is exported by the supplier component, which matches its
				// handling in ExisteRegistro.
				case EntidadeExportacaoEnum.EspecificarPesoItem:
					Fornecedor.ExportaFornecedor(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.InformacaoNutricional:
					InformacaoNutricional.ExportaInformacaoNutricional(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.InformacaoAdicional:
					InformacaoExtra.ExportaInformacaoExtra(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.MensagemPublicitaria:
					MensagemPublicitaria.ExportaMensagemPublicitaria(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.Departamento:
					Departamento.ExportaDepartamento(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.ParametroBalanca:
					ParametroBalanca.ExportaParametroBalanca(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.Balanca:
					Balanca.ExportaBalanca(exportaArquivoTO);
					break;
                // Already-registered departments are exported by the scale component, not by
                // Departamento.
                case EntidadeExportacaoEnum.DepartamentoJaCadastrados:
                    Balanca.ExportaDeptosBalanca(exportaArquivoTO);
                    break;
				// ItemUnidadeMedida uses the MGV III item method. The four other item variants
				// share ExportaItem and receive the same TO with its entity value.
				case EntidadeExportacaoEnum.ItemUnidadeMedida:
                    Item.ExportaItensMGVIII(exportaArquivoTO);
					break;
                case EntidadeExportacaoEnum.ItemUnidadeMedidaTodosCampos:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaCodBarraBasico:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaCodBarraBasicoPromocional:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaBasico:
                    Item.ExportaItem(exportaArquivoTO);
                    break;				
				case EntidadeExportacaoEnum.TeclasTeclado:
					TeclasTeclado.ExportaTeclasTeclado(exportaArquivoTO);
					break;
                case EntidadeExportacaoEnum.PrecoPromocional:
                    // A new ItemNegocio for this unit is used instead of the Item property. It is
                    // therefore not the instance that AssociaUnidadesNegocio linked.
                    ItemNegocio lItemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                    lItemNegocio.ExportaPrecoPromocional(exportaArquivoTO);
                    break;
                case EntidadeExportacaoEnum.Configuracao:
                    ConfiguracaoAplicacao.ExportaConfiguracao(exportaArquivoTO);
					break;				
				case EntidadeExportacaoEnum.Acumulado:
                    Acumulados.ExportaAcumulado(exportaArquivoTO);
					break;
				case EntidadeExportacaoEnum.GeralInformacoesPlu:
					Item.ExportaGeral(exportaArquivoTO);
					break;				
				case EntidadeExportacaoEnum.OperadoresVendas:
					Operadores.ExportaOperadores(exportaArquivoTO);
					break;							
				case EntidadeExportacaoEnum.Glaciamento:
                    PercentualGlaciamento.ExportaGlaciamento(exportaArquivoTO);
					break;		
                case EntidadeExportacaoEnum.Transacao:
                    // Only these transaction-based exports receive SeparadorEscolhido.
                    TransacoesBalancaNegocio.ExportaTransacao(exportaArquivoTO, this.SeparadorEscolhido);
                    break;
                case EntidadeExportacaoEnum.TransacaoTotal:
                    TransacoesBalancaNegocio.ExportaTransacaoTotal(exportaArquivoTO, this.SeparadorEscolhido);
                    break;                
                case EntidadeExportacaoEnum.ValidadePendente:
                    TransacoesBalancaNegocio.ExportaValidadePendente(exportaArquivoTO, this.SeparadorEscolhido);
                    break;
                case EntidadeExportacaoEnum.ValidadePendenteParaPDV:
                    TransacoesBalancaNegocio.ExportaValidadePendenteParaPDV(exportaArquivoTO, this.SeparadorEscolhido);
                    break;
                case EntidadeExportacaoEnum.Midia:
                    // Builds the media list from every record returned by SelecionaTOs on the
                    // Midia component.
                    List<AbstractTO> listaMidiasComFullScreen = new List<AbstractTO>();

                    foreach (MidiaTO midia in this.Midia.SelecionaTOs())
                    {
                        // Keeps only media whose code is below 1 or above 500. For example, codes
                        // 0 and 501 are kept, while 1 and 500 are left out. Convert.ToInt32 throws
                        // FormatException on a code that is not an integer string.
                        if (Convert.ToInt32(midia.Codigo) < 1 || Convert.ToInt32(midia.Codigo) > 500)
                        {
                            listaMidiasComFullScreen.Add(midia);
                        }
                    }

                    // The media go to a MIDIAS subfolder beside the chosen file. For example,
                    // "C:\Exp\X.TXT" gives "C:\Exp\MIDIAS\".
                    Midia.ExportaMidias(exportaArquivoTO, listaMidiasComFullScreen, string.Format("{0}\\{1}", Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo), "MIDIAS\\"), false, false, false);
                    break;
                // Same call as the Balanca case above.
                case EntidadeExportacaoEnum.ConfiguracaoBalanca:
                    Balanca.ExportaBalanca(exportaArquivoTO);
                    break;                
			}
		}
		
		/// <summary>
		/// Tells ValidaExportacao whether the entity has data, so an existing target file blocks
		/// validation only when the export would have content. Most cases count the component's
		/// records with a null argument and test for more than zero.
		/// </summary>
		private bool ExisteRegistro(ExportaArquivoTO exportaArquivoTO)
		{
			switch (exportaArquivoTO.EntidadeExportacao)
			{
                case EntidadeExportacaoEnum.CampoExtra1:
                    return CampoExtra1.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.CampoExtra2:
					return CampoExtra2.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.Conservacao:
                    return Conservacao.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Fracionador:
					return Fracionador.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Tara:
					return Tara.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.Midia:
                    return Midia.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Fornecedor:
				case EntidadeExportacaoEnum.EspecificarPesoItem:
					return Fornecedor.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.InformacaoNutricional:
					return InformacaoNutricional.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.InformacaoAdicional:
					return InformacaoExtra.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.MensagemPublicitaria:
					return MensagemPublicitaria.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Departamento:
					return Departamento.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.ParametroBalanca:
					return ParametroBalanca.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Balanca:
					return Balanca.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.ItemUnidadeMedida:
					return Item.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.ItemUnidadeMedidaTodosCampos:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaCodBarraBasico:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaCodBarraBasicoPromocional:
                case EntidadeExportacaoEnum.ItemUnidadeMedidaBasico:
                    return Item.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.TeclasTeclado:
					// A keyboard export counts as having data when either keyboards or keys exist.
					return Teclado.QuantidadeRegistros(null) > 0 || TeclasTeclado.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.PrecoPromocional:
                    // Promotional prices, like the item variants and general PLU data, are judged
                    // by the item record count.
                    return Item.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.Configuracao:
                    return ConfiguracaoAplicacao.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Acumulado:
                    return Acumulados.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.GeralInformacoesPlu:
					return Item.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.OperadoresVendas:
					return Operadores.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.Glaciamento:
					return PercentualGlaciamento.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.Transacao:
                    return TransacoesBalancaNegocio.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.TransacaoTotal:
                    return TransacoesBalancaNegocio.QuantidadeRegistros(null) > 0;
                case EntidadeExportacaoEnum.ValidadePendente:
                    // Pending validity is measured by the size of the pending-transaction list,
                    // not by the record count.
                    return TransacoesBalancaNegocio.ListaTransacoesPendentes().Count > 0;                     
				case EntidadeExportacaoEnum.CampoExtra3:
					return CampoExtra3.QuantidadeRegistros(null) > 0;
				case EntidadeExportacaoEnum.CampoExtra4:
					return CampoExtra4.QuantidadeRegistros(null) > 0;
				// Entities without a case, such as DepartamentoJaCadastrados,
				// ValidadePendenteParaPDV and ConfiguracaoBalanca, return false. For them an
				// existing file never makes validation fail.
				default: return false;					
			}
		}

		#endregion
		
	}
}
