/*
 * Validates and runs the export of one kind of record from a business unit to a file, and builds a
 * spreadsheet of the scales of several stores. A separate business object handles each kind of
 * record. Each one is created on first use from NumeroUnidadeNegocio and then cached.
 * ValidaExportacao checks the requested path before anything is written: it creates the folder,
 * works out the expected file name, applies the encryption naming rules and refuses to overwrite a
 * file when the entity has records. RealizaExportacao sets the unit, links the cached objects and
 * loads the configuration, then passes the request to the object for the chosen entity.
 * ExportaConsolidadoBalancas gathers scale data store by store and derives its columns by
 * reflection.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Negocio.Exportacao
{
	/// <summary>
	/// Coordinates export validation and dispatch. Each entity's file is written by its own
	/// business object, reached through the lazy properties below.
	/// </summary>
	public class ExportacaoArquivo : IExportarArquivo
	{
		/// <summary>
		/// Unit used to build every lazily created business object. A property that was already
		/// built keeps the unit it was built with, even if this value changes later.
		/// </summary>
		private int _NumeroUnidadeNegocio;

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

		private ImagemNegocio FImagemNegocio;

		private PrecoFuturoNegocio FPrecoFuturoNegocio;

		/// <summary>
		/// Column separator passed only to the transaction exports, meaning OperadorTransacao,
		/// OperadorTransacaoTotal, TransacoesPendentes and the PDV variant. It starts empty, so
		/// callers set it before RealizaExportacao when those entities need a separator.
		/// </summary>
		private string FSeparadorEscolhido = "";

		public string SeparadorEscolhido
		{
			get
			{
				return FSeparadorEscolhido;
			}
			set
			{
				FSeparadorEscolhido = value;
			}
		}

		public int NumeroUnidadeNegocio
		{
			get
			{
				return _NumeroUnidadeNegocio;
			}
			set
			{
				_NumeroUnidadeNegocio = value;
			}
		}

		/// <summary>
		/// All business-object properties follow this pattern: the first get builds the object with
		/// the current NumeroUnidadeNegocio, and later gets return the same instance. A setter can
		/// inject another instance. Setting null makes the next get build a new one with whatever
		/// unit is current at that moment.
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
			set
			{
				FConfiguracaoAplicacao = value;
			}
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
			set
			{
				FAcumuladosNegocio = value;
			}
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
			set
			{
				FOperadores = value;
			}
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
			set
			{
				FTransacoesBalancaNegocio = value;
			}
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
			set
			{
				FPercentualGlaciamento = value;
			}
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
			set
			{
				FCampoExtra1Negocio = value;
			}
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
			set
			{
				FCampoExtra2Negocio = value;
			}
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
			set
			{
				FCampoExtra3Negocio = value;
			}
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
			set
			{
				FCampoExtra4Negocio = value;
			}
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
			set
			{
				FConservacaoNegocio = value;
			}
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
			set
			{
				FFracionadorNegocio = value;
			}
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
			set
			{
				FTaraNegocio = value;
			}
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
			set
			{
				FFornecedorNegocio = value;
			}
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
			set
			{
				FInformacaoNutricionalNegocio = value;
			}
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
			set
			{
				FInformacaoExtraNegocio = value;
			}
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
			set
			{
				FMensagemPublicitariaNegocio = value;
			}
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
			set
			{
				FDepartamentoNegocio = value;
			}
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
			set
			{
				FBalancaNegocio = value;
			}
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
			set
			{
				FParametroBalancaNegocio = value;
			}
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
			set
			{
				FItemNegocio = value;
			}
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
			set
			{
				FTeclasTeclado = value;
			}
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
			set
			{
				FTeclado = value;
			}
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
			set
			{
				FMidia = value;
			}
		}

		/// <summary>
		/// The property carries the same name as its type, so inside this class "ImagemNegocio" in
		/// member access refers to this cached instance.
		/// </summary>
		public ImagemNegocio ImagemNegocio
		{
			get
			{
				if (FImagemNegocio == null)
				{
					FImagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
				}
				return FImagemNegocio;
			}
			set
			{
				FImagemNegocio = value;
			}
		}

		public PrecoFuturoNegocio PrecoFuturo
		{
			get
			{
				if (FPrecoFuturoNegocio == null)
				{
					FPrecoFuturoNegocio = new PrecoFuturoNegocio(NumeroUnidadeNegocio);
				}
				return FPrecoFuturoNegocio;
			}
			set
			{
				FPrecoFuturoNegocio = value;
			}
		}

		public void ValidaExportacao(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao = EnumTipoExportacao.TXT)
		{
			// The policy and configuration objects here are local, new instances, separate from
			// the cached ConfiguracaoAplicacao property. Loading them does not change what the
			// export later uses.
			string nomeArquivo = string.Empty;
			string nomeArquivoEsperado = string.Empty;
			string caminhoArquivoCriptografado = string.Empty;
			bool usaCriptografia = false;
			PoliticaSegurancaNegocio politicaSegurancaNegocio = new PoliticaSegurancaNegocio(NumeroUnidadeNegocio);
			ConfiguracaoAplicacaoNegocio configuracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
			// Standard MGV III item exports are tied to one department, so a missing department or
			// an empty department code is rejected before any path work is done.
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.ItensPadraoMGVIII && (exportaArquivoTO.DepartamentoItensMGV3 == null || exportaArquivoTO.DepartamentoItensMGV3.Codigo == string.Empty))
			{
				throw new CampoObrigatorioException("110502");
			}
			// A blank path is rejected with the same code as a folder that cannot be created, so
			// callers see one error for both cases.
			if (exportaArquivoTO.CaminhoArquivo.Trim() != string.Empty)
			{
				// A missing folder is created here, during validation, so the folder can exist
				// even if a later check in this method fails.
				string directoryName = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo).Trim();
				try
				{
					if (!Directory.Exists(directoryName))
					{
						Directory.CreateDirectory(directoryName);
					}
				}
				catch
				{
					// Any exception from the existence check or from CreateDirectory is replaced
					// by the file-name error, and the original exception is discarded.
					throw new NomeArquivoException("110525");
				}
			}
			else
			{
				throw new NomeArquivoException("110525");
			}
			// Upper-cased file name with its extension, for example "C:\exp\itens.txt" gives
			// "ITENS.TXT". The name check below compares it with the upper-cased expected name, so
			// letter case never causes a mismatch.
			nomeArquivo = Path.GetFileName(exportaArquivoTO.CaminhoArquivo).ToUpper();
			// For a Geral export of a single item, the expected name is the user's own file name,
			// so the name check further down always passes for that case. Every other export must
			// use the entity's description as its file name.
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.Geral && exportaArquivoTO.Geral != null && !exportaArquivoTO.Geral.TodosItens)
			{
				nomeArquivoEsperado = nomeArquivo;
			}
			else
			{
				// The expected name is the description recovered from the EntidadeExportacao enum
				// value, through Enumerador.RecuperaDescricao.
				nomeArquivoEsperado = Enumerador.RecuperaDescricao(exportaArquivoTO.EntidadeExportacao);
			}
			// Both loads must happen before the reads below: the security policy supplies the
			// encryption algorithm, and the configuration supplies the ImportaArquivosNomeVariavel
			// flag.
			configuracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
			politicaSegurancaNegocio.CarregaPoliticaSegurancaAtual();
			// Whether the security file-generation report feature is active decides which
			// algorithm the policy returns.
			bool isEditandoPolitica = FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.RelatorioGeracaoArquivosSeguranca);
			TipoCriptografiaEnum algoritimoCriptografiaLicenca = politicaSegurancaNegocio.FPoliticaSegurancaTO.GetAlgoritimoCriptografiaLicenca(isEditandoPolitica);
			// usaCriptografia is set for any policy that encrypts, including one that encrypts only on
			// import. When it is set, the file name check below is skipped.
			usaCriptografia = (algoritimoCriptografiaLicenca == TipoCriptografiaEnum.Exporta || algoritimoCriptografiaLicenca == TipoCriptografiaEnum.ExportaImporta || algoritimoCriptografiaLicenca == TipoCriptografiaEnum.Importa);
			if (usaCriptografia)
			{
				// The encrypted output lies next to the requested file, with the same base name
				// and a .mim extension. For example "C:\exp\ITENS.txt" gives "C:\exp\ITENS.mim".
				// The expected name gets the same extension.
				caminhoArquivoCriptografado = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo) + "\\" + Path.GetFileNameWithoutExtension(exportaArquivoTO.CaminhoArquivo) + ".mim";
				nomeArquivoEsperado = Path.GetFileNameWithoutExtension(nomeArquivoEsperado) + ".mim";
			}
			// If the user already typed a .mim name, it is turned back into the plain .txt path.
			// The encrypted sibling in caminhoArquivoCriptografado was built before this step, so it keeps the .mim
			// extension.
			if (usaCriptografia && Path.GetExtension(exportaArquivoTO.CaminhoArquivo).ToUpper() == ".mim".ToUpper())
			{
				exportaArquivoTO.CaminhoArquivo = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo) + "\\" + Path.GetFileNameWithoutExtension(exportaArquivoTO.CaminhoArquivo) + ".txt";
			}
			// For XLSX the extension is swapped after the .mim path was built. Except for
			// ConfiguracaoAplicacao, the existing-file check below therefore looks at the .xlsx
			// path whenever the plain path is checked.
			if (tipoExportacao == EnumTipoExportacao.XLSX && exportaArquivoTO.EntidadeExportacao != EntidadeExportacaoEnum.ConfiguracaoAplicacao)
			{
				exportaArquivoTO.CaminhoArquivo = Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo) + "\\" + Path.GetFileNameWithoutExtension(exportaArquivoTO.CaminhoArquivo) + ".xlsx";
			}
			// With no encryption, or with ExportaImporta, the plain path is checked for an
			// existing file. With Exporta or Importa only the .mim path is checked. In both
			// branches the error is raised only when the file exists and ExisteRegistro reports
			// records for the entity.
			if (!usaCriptografia || algoritimoCriptografiaLicenca == TipoCriptografiaEnum.ExportaImporta)
			{
				if (File.Exists(exportaArquivoTO.CaminhoArquivo) && ExisteRegistro(exportaArquivoTO))
				{
					throw new ArquivoJaExisteException("110524", new string[] { exportaArquivoTO.CaminhoArquivo, null });
				}
			}
			else if (File.Exists(caminhoArquivoCriptografado) && ExisteRegistro(exportaArquivoTO))
			{
				throw new ArquivoJaExisteException("110524", new string[] { caminhoArquivoCriptografado });
			}
			// The fixed-name rule applies only when encryption is off and the configuration does
			// not allow variable file names. With either of those set, any file name passes.
			if (!usaCriptografia && !configuracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel && nomeArquivo != nomeArquivoEsperado.ToUpper())
			{
				throw new NomeArquivoException("110521");
			}
			// Entity-specific checks run last, so path and name errors are reported before missing
			// item or department selections.
			ValidaExportacaoGeral(exportaArquivoTO);
			ValidaExportacaoAcumulado(exportaArquivoTO);
		}

		/// <summary>
		/// A Geral export needs either the "all items" option or a selected item with a non-empty
		/// code.
		/// </summary>
		private void ValidaExportacaoGeral(ExportaArquivoTO exportaArquivoTO)
		{
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.Geral && (exportaArquivoTO.Geral == null || (!exportaArquivoTO.Geral.TodosItens && (exportaArquivoTO.Geral.Item == null || exportaArquivoTO.Geral.Item.Codigo == string.Empty))))
			{
				throw new CampoObrigatorioException("110504");
			}
		}

		/// <summary>
		/// An Acumulados export needs its options object. With the Item type it also needs an item
		/// with a code, and with the Departamento type a department with a code. Any other
		/// accumulated type passes with no further check. The item case and the department case
		/// return different message codes.
		/// </summary>
		private void ValidaExportacaoAcumulado(ExportaArquivoTO exportaArquivoTO)
		{
			if (exportaArquivoTO.EntidadeExportacao == EntidadeExportacaoEnum.Acumulados)
			{
				if (exportaArquivoTO.Acumulados == null || (exportaArquivoTO.Acumulados.TipoAcumulado == TipoAcumuladoEnum.Item && (exportaArquivoTO.Acumulados.Item == null || exportaArquivoTO.Acumulados.Item.Codigo == string.Empty)))
				{
					throw new CampoObrigatorioException("110504");
				}
				// This second condition is reached only after the first has ruled out a null
				// Acumulados, so the property access cannot fail on a missing options object.
				if (exportaArquivoTO.Acumulados.TipoAcumulado == TipoAcumuladoEnum.Departamento && (exportaArquivoTO.Acumulados.Departamento == null || exportaArquivoTO.Acumulados.Departamento.Codigo == string.Empty))
				{
					throw new CampoObrigatorioException("110502");
				}
			}
		}

		/// <summary>
		/// Calls Link with the same source object on 22 of the cached business objects. Because
		/// each property getter runs here, this also builds any of them not yet created, using the
		/// current NumeroUnidadeNegocio. Midia, ImagemNegocio and PrecoFuturo are not in this list,
		/// and they are built on demand when their cases run.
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

		public void RealizaExportacao(ExportaArquivoTO exportaArquivoTO, int unidadeNegocio, EnumTipoExportacao tipoExportacao = EnumTipoExportacao.TXT)
		{
			// The unit is set before the properties are first read in AssociaUnidadesNegocio, so
			// objects built during this call get this unit. Objects built earlier, for example by
			// ValidaExportacao through ExisteRegistro, keep their earlier unit.
			NumeroUnidadeNegocio = unidadeNegocio;
			// A fresh ItemNegocio for the same unit is the common link source. It is not the
			// cached Item instance.
			AssociaUnidadesNegocio(new ItemNegocio(unidadeNegocio));
			// Loads the current configuration into the cached ConfiguracaoAplicacao, which the
			// configuration export cases read below.
			ConfiguracaoAplicacao.CarregaConfiguracaoAtual();
			// The encryption configuration check runs before the switch, so anything it raises
			// stops the export before any entity writes a file.
			new SegurancaArquivo(unidadeNegocio).ValidaConfiguracaoCriptografia(true);
			// This functionality object is linked to the cached Item before loading the translated
			// list for the IntegracaoPriX feature type.
			FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio);
			funcionalidadesSistemaNegocio.Link(Item);
			funcionalidadesSistemaNegocio.ListaTraduzida(TipoFuncionalidadeEnum.IntegracaoPriX);
			// An entity with no case here does nothing and raises no error, so RealizaExportacao
			// returns quietly.
			switch (exportaArquivoTO.EntidadeExportacao)
			{
			case EntidadeExportacaoEnum.CampoExtra1:
				CampoExtra1.ExportaCampoExtra1(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.CampoExtra2:
				CampoExtra2.ExportaCampoExtra2(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.CampoExtra3:
				CampoExtra3.ExportaCampoExtra3(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.CampoExtra4:
				CampoExtra4.ExportaCampoExtra4(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Conservacao:
				Conservacao.ExportaConservacao(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Fracionador:
				Fracionador.ExportaFracionador(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Tara:
				Tara.ExportaTara(exportaArquivoTO, tipoExportacao);
				break;
			// Barcodes and both supplier layouts share one supplier export. The entity value
			// inside exportaArquivoTO is what tells them apart further down.
			case EntidadeExportacaoEnum.CODIGO_BARRAS:
			case EntidadeExportacaoEnum.FornecedorTX:
			case EntidadeExportacaoEnum.FornecedorREC:
				Fornecedor.ExportaFornecedor(exportaArquivoTO, tipoExportacao);
				break;
			// The standard and Chile nutrition layouts use the same cached object through two
			// different methods.
			case EntidadeExportacaoEnum.InformacaoNutricional:
				InformacaoNutricional.ExportaInformacaoNutricional(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.InformacaoNutricionalChile:
				InformacaoNutricional.ExportaInformacaoNutricionalChile(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.InformacaoExtra:
				InformacaoExtra.ExportaInformacaoExtra(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Mensagem:
				MensagemPublicitaria.ExportaMensagemPublicitaria(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Departamento:
				Departamento.ExportaDepartamento(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.ParametroBalanca:
				ParametroBalanca.ExportaParametroBalanca(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Balanca:
				Balanca.ExportaBalanca(exportaArquivoTO, tipoExportacao);
				break;
			// Scale departments are exported by the scale object, not by the department object.
			case EntidadeExportacaoEnum.DeptosBalanca:
				Balanca.ExportaDeptosBalanca(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.ItensPadraoMGVIII:
				// The ItensPadraoMGVIII entity takes no tipoExportacao, so it never produces XLSX output here.
				Item.ExportaItensMGVIII(exportaArquivoTO);
				break;
			// Four item layouts share ExportaItem, which receives the entity inside
			// exportaArquivoTO to tell them apart.
			case EntidadeExportacaoEnum.ItemMGV:
			case EntidadeExportacaoEnum.ItemCadastro:
			case EntidadeExportacaoEnum.ItemTX:
			case EntidadeExportacaoEnum.ItemMgvTX:
				Item.ExportaItem(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Teclas:
				TeclasTeclado.ExportaTeclasTeclado(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.PrecoPromocional:
			{
				// Promotional prices use a new ItemNegocio instead of the cached Item, so this
				// instance has not gone through AssociaUnidadesNegocio.
				ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
				itemNegocio.ExportaPrecoPromocional(exportaArquivoTO, tipoExportacao);
				break;
			}
			// Neither configuration export takes tipoExportacao. This matches ValidaExportacao,
			// which keeps the original extension for ConfiguracaoAplicacao even when XLSX is
			// requested.
			case EntidadeExportacaoEnum.ConfiguracaoAplicacao:
				ConfiguracaoAplicacao.ExportaConfiguracao(exportaArquivoTO);
				break;
			case EntidadeExportacaoEnum.ConfiguracaoAplicacaoJSON:
				ConfiguracaoAplicacao.ExportaConfiguracaoJSON(exportaArquivoTO);
				break;
			case EntidadeExportacaoEnum.Acumulados:
				Acumulados.ExportaAcumulado(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Geral:
				Item.ExportaGeral(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Operador:
				Operadores.ExportaOperadores(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Glaciamento:
				PercentualGlaciamento.ExportaGlaciamento(exportaArquivoTO, tipoExportacao);
				break;
			// The transaction exports are the only ones that use SeparadorEscolhido.
			case EntidadeExportacaoEnum.OperadorTransacao:
				TransacoesBalancaNegocio.ExportaTransacao(exportaArquivoTO, SeparadorEscolhido, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.OperadorTransacaoTotal:
				TransacoesBalancaNegocio.ExportaTransacaoTotal(exportaArquivoTO, SeparadorEscolhido, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.TransacoesPendentes:
				TransacoesBalancaNegocio.ExportaValidadePendente(exportaArquivoTO, SeparadorEscolhido, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.TransacoesPendentesParaECF_PDV:
				// The PDV pending-transaction export takes no tipoExportacao, so an XLSX request
				// still reaches it unchanged.
				TransacoesBalancaNegocio.ExportaValidadePendenteParaPDV(exportaArquivoTO, SeparadorEscolhido);
				break;
			case EntidadeExportacaoEnum.Midias:
			{
				// Only media whose numeric code lies outside 1 to 500 are exported. For example
				// codes "0" and "501" are included and "250" is left out. A code that is not a
				// number makes Convert.ToInt32 throw, which stops the export.
				List<AbstractTO> midias = new List<AbstractTO>();
				foreach (MidiaTO item in Midia.SelecionaTOs())
				{
					if (Convert.ToInt32(item.Codigo) < 1 || Convert.ToInt32(item.Codigo) > 500)
					{
						midias.Add(item);
					}
				}
				// Media files go to a MIDIAS subfolder beside the requested file. For example
				// "C:\exp\x.txt" gives "C:\exp\MIDIAS\".
				Midia.ExportaMidias(exportaArquivoTO, midias, $"{Path.GetDirectoryName(exportaArquivoTO.CaminhoArquivo)}\\{"MIDIAS\\"}", false, false, false, tipoExportacao);
				break;
			}
			case EntidadeExportacaoEnum.BALAN_EXTRA:
				// BALAN_EXTRA uses the same scale export as Balanca.
				Balanca.ExportaBalanca(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.Imagens:
				ImagemNegocio.ExportaImagens(exportaArquivoTO, tipoExportacao);
				break;
			case EntidadeExportacaoEnum.PrecoFuturo:
				PrecoFuturo.ExportaPrecoFuturo(exportaArquivoTO, tipoExportacao);
				break;
			}
		}

		/// <summary>
		/// Tells ValidaExportacao whether the entity has any records, so that an existing file
		/// blocks the export only when there is data to write. The default case returns false.
		/// InformacaoNutricionalChile, DeptosBalanca, ConfiguracaoAplicacaoJSON,
		/// TransacoesPendentesParaECF_PDV, BALAN_EXTRA, Imagens and PrecoFuturo fall into it, so an
		/// existing file never blocks those entities.
		/// </summary>
		private bool ExisteRegistro(ExportaArquivoTO exportaArquivoTO)
		{
			switch (exportaArquivoTO.EntidadeExportacao)
			{
			default:
				return false;
			case EntidadeExportacaoEnum.CampoExtra1:
				return CampoExtra1.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.CampoExtra2:
				return CampoExtra2.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Conservacao:
				return Conservacao.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Fracionador:
				return Fracionador.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Tara:
				return Tara.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Midias:
				return Midia.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.CODIGO_BARRAS:
			case EntidadeExportacaoEnum.FornecedorTX:
			case EntidadeExportacaoEnum.FornecedorREC:
				return Fornecedor.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.InformacaoNutricional:
				return InformacaoNutricional.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.InformacaoExtra:
				return InformacaoExtra.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Mensagem:
				return MensagemPublicitaria.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Departamento:
				return Departamento.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.ParametroBalanca:
				return ParametroBalanca.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Balanca:
				return Balanca.QuantidadeRegistros() > 0;
			// Standard MGV III items, the item layouts, promotional prices and Geral all count
			// records through the same cached Item object.
			case EntidadeExportacaoEnum.ItensPadraoMGVIII:
				return Item.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.ItemMGV:
			case EntidadeExportacaoEnum.ItemCadastro:
			case EntidadeExportacaoEnum.ItemTX:
			case EntidadeExportacaoEnum.ItemMgvTX:
				return Item.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Teclas:
				// Keys count as present when either keyboards or keyboard keys have records.
				return Teclado.QuantidadeRegistros() > 0 || TeclasTeclado.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.PrecoPromocional:
				return Item.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.ConfiguracaoAplicacao:
				return ConfiguracaoAplicacao.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Acumulados:
				return Acumulados.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Geral:
				return Item.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Operador:
				return Operadores.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.Glaciamento:
				return PercentualGlaciamento.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.OperadorTransacao:
				return TransacoesBalancaNegocio.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.OperadorTransacaoTotal:
				return TransacoesBalancaNegocio.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.TransacoesPendentes:
				// Pending transactions are counted by listing them, not through
				// QuantidadeRegistros, so this check returns true only when the list is non-empty.
				return TransacoesBalancaNegocio.ListaTransacoesPendentes().Count > 0;
			case EntidadeExportacaoEnum.CampoExtra3:
				return CampoExtra3.QuantidadeRegistros() > 0;
			case EntidadeExportacaoEnum.CampoExtra4:
				return CampoExtra4.QuantidadeRegistros() > 0;
			}
		}

		public bool ExportaConsolidadoBalancas(List<LojaBalancasTO> lojas, ExportaArquivoTO exportaArquivoTO)
		{
			// One exporter and one layout built with this object's unit serve every store. Only
			// the per-store lookups inside the loop use each store's own code.
			ExportarBalanca exportarBalanca = new ExportarBalanca(exportaArquivoTO, new LayoutArquivoBalancaMGV7(NumeroUnidadeNegocio), NumeroUnidadeNegocio);
			List<AbstractTO> balancasConsolidadas = new List<AbstractTO>();
			foreach (LojaBalancasTO loja in lojas)
			{
				// The nested using blocks create the store's business objects for this store only
				// and dispose all of them at the end of each pass.
				using (BalancaNegocio balancaNegocio = new BalancaNegocio(loja.Loja.CodigoInt))
				{
					using (DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(loja.Loja.CodigoInt))
					{
						using (EtiquetaLojaNegocio etiqLojaNegocio = new EtiquetaLojaNegocio(loja.Loja.CodigoInt))
						{
							using (EtiquetaNegocio etiquetaNegocio = new EtiquetaNegocio(loja.Loja.CodigoInt))
							{
								using (TipoBalancaNegocio tipoBalancaNegocio = new TipoBalancaNegocio(loja.Loja.CodigoInt))
								{
									// Every scale of the store is taken, active or not, with no
									// filtering.
									IEnumerable<BalancaTO> balancas = from BalancaTO to in balancaNegocio.SelecionaTOs()
																		select to;
									List<ConsolidadoBalancasTO> balancasDaLoja = new List<ConsolidadoBalancasTO>();
									foreach (BalancaTO item in balancas)
									{
										// A label number is resolved in two steps, from the
										// store-label code to the label code and then from the
										// label code to its Numero. A null code or a code of zero
										// or less leaves NumeroEtiqueta as it was. The same steps
										// repeat for the second and third labels.
										if (item.CodEtiquetLoja != null && item.CodEtiquetLoja > 0)
										{
											int codigoEtiqueta = etiqLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)item.CodEtiquetLoja).CodigoEtiqueta;
											EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta);
											item.NumeroEtiqueta = etiquetaTO.Numero;
										}
										if (item.CodEtiqueta2.HasValue && item.CodEtiqueta2 > 0)
										{
											int codigoEtiqueta2 = etiqLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)item.CodEtiqueta2).CodigoEtiqueta;
											EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta2);
											item.NumeroEtiqueta2 = etiquetaTO.Numero;
										}
										if (item.CodEtiqueta3.HasValue && item.CodEtiqueta3 > 0)
										{
											int codigoEtiqueta3 = etiqLojaNegocio.SelecionaEtiquetaLojaPorCodigo((int)item.CodEtiqueta3).CodigoEtiqueta;
											EtiquetaTO etiquetaTO = etiquetaNegocio.SelecionaPorCodigo(codigoEtiqueta3);
											item.NumeroEtiqueta3 = etiquetaTO.Numero;
										}
										// The model description is filled only for a positive type
										// code. The department description is always looked up,
										// whatever the value of CodDepartamento.
										if (item.CodTipoBalanca > 0)
										{
											item.DescricaoTipoBalanca = tipoBalancaNegocio.SelecionaPorCodigo(item.CodTipoBalanca).Nome;
										}
										item.DescricaoDepartamento = departamentoNegocio.SelecionaPorCodigo(item.CodDepartamento).Descricao;
										// The stored communication medium number is cast to
										// MeioComunicacaoEnum to get its text.
										item.MeioComunicacaoStr = Enumerador.RecuperaDescricao((MeioComunicacaoEnum)item.MeioComunicacao);
										// Each scale is flattened into one row. The fields come
										// from the scale and from its InformacoesDMP, and the
										// optional language and network type become null when they
										// have no value.
										balancasDaLoja.Add(new ConsolidadoBalancasTO
										{
											CodigoLoja = loja.Loja.CodigoInt,
											Ativa = item.Ativa,
											Channel = item.InformacoesDMP.WIFI_OWNCHAN,
											CodigoBalanca = Convert.ToInt32(item.Codigo),
											CodigoNaBalanca = item.InformacoesDMP.EndRede,
											DescricaoDepartamento = item.DescricaoDepartamento,
											Departamento = item.CodDepartamento,
											DeviceId = item.DeviceId,
											EnderecoIp = item.EnderecoIP,
											Estado = Enumerador.RecuperaDescricao(item.EstadoUltimaCom),
											Idioma = (item.InformacoesDMP.Idioma.HasValue ? Enumerador.RecuperaDescricao(item.InformacoesDMP.Idioma) : null),
											IpGerenciadorWeb = item.InformacoesDMP.IPGerenciadorWeb,
											IpMIT = item.InformacoesDMP.IP_MIT,
											LoteFabricacao = item.LoteFabricacao,
											MACAddress = item.InformacoesDMP.MacAddressWifi,
											Mascara = item.InformacoesDMP.Mask,
											MeioComunicacao = item.MeioComunicacaoStr,
											ModeloBalanca = item.DescricaoTipoBalanca,
											NumeroEtiqueta1 = item.NumeroEtiqueta,
											NumeroEtiqueta2 = item.NumeroEtiqueta2,
											NumeroEtiqueta3 = item.NumeroEtiqueta3,
											NumeroSerie = item.NumeroSerie,
											Observacao = item.Observacao,
											Porta = item.InformacoesDMP.IPPorta,
											PortaMIT = item.InformacoesDMP.IPPorta_MIT,
											QualidadeRede = item.InformacoesDMP.QualidadeSinalWifi,
											SharedKey = item.SharedKey,
											TipoRede = (item.InformacoesDMP.TipoRede.HasValue ? Enumerador.RecuperaDescricao(item.InformacoesDMP.TipoRede) : null),
											UltimaConexaoGerenciadorWeb = item.DataUltimaComunicacaoGW,
											VersaoBalanca = item.VersaoBalanca,
											VersaoIp = item.InformacoesDMP.VersaoIPD,
											VersaoSistemaOperacional = item.InformacoesDMP.VersaoSO,
											VersaoWifiWeb = item.InformacoesDMP.VersaoWifiWeb,
											WifiSSID = item.InformacoesDMP.WIFI_SSID
										});
									}
									// The store's rows are appended only after all its scales are
									// processed, so the output keeps the store order first and
									// then the scale order within each store.
									balancasConsolidadas.AddRange(balancasDaLoja);
									continue;
								}
							}
						}
					}
				}
			}
			// Columns come from the public properties of ConsolidadoBalancasTO. A property marked
			// with IgnoreDataMember or IgnoraAtributoExportacao gives no column.
			List<PropertyInfo> propriedades = typeof(ConsolidadoBalancasTO).GetProperties().Where(delegate (PropertyInfo pi)
			{
				return !Attribute.IsDefined(pi, typeof(IgnoreDataMemberAttribute)) && !Attribute.IsDefined(pi, typeof(IgnoraAtributoExportacaoAttribute));
			}).ToList();
			Dictionary<string, Type> colunas = new Dictionary<string, Type>();
			foreach (PropertyInfo propriedade in propriedades)
			{
				// A string implements IEnumerable, so strings need an explicit check to be kept.
				// Any other collection-typed property is dropped as a column.
				if (propriedade.PropertyType == typeof(string) || !typeof(IEnumerable).IsAssignableFrom(propriedade.PropertyType))
				{
					colunas.Add(propriedade.Name, propriedade.PropertyType);
				}
			}
			// Column order follows the order in which reflection returns the properties, with each
			// name mapped to its property type.
			exportarBalanca.ExportaExcel(balancasConsolidadas, colunas);
			// The method returns true whenever it finishes, and any failure reaches the caller as
			// an exception.
			return true;
		}
	}
}
