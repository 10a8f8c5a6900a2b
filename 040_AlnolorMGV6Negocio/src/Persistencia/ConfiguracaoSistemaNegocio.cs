/*
 * Loads and saves one system-configuration record. AtualizaDados copies the first row of a query
 * result into fields and properties, and ObtemParametros turns the same values back into 37 SQL
 * parameters for the base class's save. Both constructors run ConstroiClasse, which binds the
 * object to tbConfiguracaoSistema and its key, so CarregaConfiguracaoAtual, Salva and the static
 * helpers all work on that table. The web-service and contingency keywords are encrypted when
 * written and decrypted when read. The static helpers create short-lived instances, read one or a
 * few columns, and return defaults when no row exists.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Criptografia;
using System.Linq;

namespace Alnolor.MGV6.Negocio.Persistencia
{
	/// <summary>
	/// Objeto de Negocios para as configurações do sistema
	/// </summary>
	public class ConfiguracaoSistemaNegocio : AbstractNegocio
	{
		#region Constantes
		/// <summary>
		/// Address templates where {0} takes the host and {1} the port; 9300 is the web-service
		/// port that LimpaCampos sets by default.
		/// </summary>
		public struct CONSTANTES
		{
			public const string TCP_ADDRESS = "net.tcp://{0}:{1}/tcp";
			public const string HTTP_ADDRESS = "http://{0}:{1}/MGV6_WCF/";
		}
		#endregion

		#region Atributos

		/// <summary>
		/// Matches the value LimpaCampos restores, so a new instance and a cleared one agree on the
		/// price-update mode.
		/// </summary>
		private ModoAtualizacaoPrecoEnum FModoAtualizacaoPrecoEnum = ModoAtualizacaoPrecoEnum.SomenteQuandoChamadosPelaBalanca;

		/// <summary>
		///      variavel que recebera o valor do simnao
		/// </summary>
		private SimNaoEnum FModoAtualizacaoEstadoOperacaoConstanteEnum = SimNaoEnum.Nao;
		/// <summary>
		/// Both timings start at zero and change only when AtualizaDados reads a row; LimpaCampos
		/// does not reset them.
		/// </summary>
		private double FTempoAtualizacaoConstante = 0;
		private double FTempoTentarReconectar = 0;
		/// <summary>
		/// Starts at DateTime.MinValue, which LimpaCampos also restores; ObtemParametros replaces
		/// it with the current time on every save outside central mode.
		/// </summary>
		private DateTime FDataArquivoLojas = DateTime.MinValue;
		/// <summary>
		/// Unit symbols are pushed to the TraducaoAlnolor instance after a successful Salva;
		/// LimpaCampos leaves them unchanged.
		/// </summary>
		private string FUnidadeMassa = "kg";
		private string FUnidadeMonetaria = "R$";
		private string FEnderecoIpGW_Balancas = null;
		private string FEnderecoIpMitManager = null;
		private string FPortaMitManager = null;

		/// <summary>
		/// Padrão de Informação Nutricional utilizada na unidade
		/// </summary>
		public EnumPadraoInfoNutricional PadraoDeInformacaoNutricional { get; set; } = EnumPadraoInfoNutricional.RDCN_429_2020;
		/// <summary>
		/// Se true utiliza a variavel TextoLegendaPersonalizadaPesoLiquido para adicionar uma legenda entre o peso liquido e a unidade de medida na etiqueta. Caso contrario, utiliza a legenda padrão (N).
		/// </summary>
		public bool UtilizaLegendaPersonalisadaPesoLiquido { get; set; } = false;

		#endregion

		#region Propriedades

		/// <summary>
		/// Verifica como o sistema atualizar o preço do produto
		/// </summary>
		public ModoAtualizacaoPrecoEnum ModoAtualizacaoPreco
		{
			get
			{
				return FModoAtualizacaoPrecoEnum;
			}
			set
			{
				FModoAtualizacaoPrecoEnum = value;
			}
		}

		/// <summary>
		/// Indica que o estado de operação constantemente estará sendo transmitido para a balanca
		/// </summary>
		public SimNaoEnum ModoAtualizacaoEstadoOperacaoConstante
		{
			get
			{
				return FModoAtualizacaoEstadoOperacaoConstanteEnum;
			}
			set
			{
				FModoAtualizacaoEstadoOperacaoConstanteEnum = value;
			}
		}

		/// <summary>
		/// Tempo de atulização se o ModoAtualizacaoEstadoOperacaoConstante for sim
		/// </summary>
		public double TempoAtualizacaoConstante
		{
			get
			{
				return FTempoAtualizacaoConstante;
			}
			set
			{
				FTempoAtualizacaoConstante = value;
			}
		}

		/// <summary>
		/// tempo de tentar reconectar uma balanca conectando por ethernet (GW)
		/// </summary>
		public double TempoTentarReconectar
		{
			get
			{
				return FTempoTentarReconectar;
			}
			set
			{
				FTempoTentarReconectar = value;
			}
		}

		/// <summary>
		/// Data de geração do arquivo para as lojas
		/// </summary>
		public DateTime DataAquivoLojas
		{
			get
			{
				return FDataArquivoLojas;
			}
			set
			{
				FDataArquivoLojas = value;
			}
		}

		/// <summary>
		/// Variável que determina o símbolo da unidade de pesos, sendo que o valor default deverá ser 'kg'.
		/// </summary>
		public string UnidadeMassa
		{
			get
			{
				return FUnidadeMassa;
			}
			set
			{
				FUnidadeMassa = value;
			}
		}


		/// <summary>
		/// Variável que determina o símbolo da unidade monetária, que será utilizada na balança, em operações e tickets de vendas, sendo que o valor default deverá ser 'R$'.
		/// </summary>
		public string UnidadeMonetaria
		{
			get
			{
				return FUnidadeMonetaria;
			}
			set
			{
				FUnidadeMonetaria = value;
			}
		}
		/// <summary>
		/// Utiliza as configurações de servidores na central ao invés das configurações da loja
		/// </summary>
		public bool UtilizaCfgServidoresCentralizada { get; set; }

		/// <summary>
		/// Determina o ip para o gerenciador para advances ATTILLA/PRIX/TORINO
		/// </summary>
		public string IPCargaRemota { get; set; }

		/// <summary>
		/// endereço de IP para a geração do checksum ethernet
		/// </summary>
		public string IPControle { get; set; }
		/// <summary>
		/// Endereco para o gerenciador da balanca
		/// </summary>
		public string IPGerenciadorWeb { get; set; }
		/// <summary>
		/// Porta para acesso web da balanca (9000)
		/// </summary>
		public int PortaGerenciadorWeb { get; set; }
		/// <summary>
		/// Chave para geração do checksum ethernet
		/// </summary>
		public string ChaveCriptoControle { get; set; }

		/// <summary>
		/// Stored as XML: ObtemParametros serializes it with
		/// Funcoes.ConverteOpcoesComunicacaoParaXml and AtualizaDados parses it back;
		/// SalvaOpcoesComunicacao replaces the whole list.
		/// </summary>
		public List<OpcoesComunicacaoTO> OpcoesDeComunicacaoDefault { get; set; }

		public string IdiomaWindows { get; set; }

		#region WebService

		/// <summary>
		/// Held as plain text in memory; ObtemParametros encrypts it for the colCFG_PALAVRA_CHAVE
		/// column and AtualizaDados decrypts it.
		/// </summary>
		public string PalavraChaveWS { get; set; }
		public int PortaWS { get; set; }

		public string EnderecoWS { get; set; }
		/// <summary>
		/// AtualizaDados assigns this only when the stored number is a defined EnumProtocolo value,
		/// so an unknown number keeps the previous protocol.
		/// </summary>
		public EnumProtocolo TipoProtocoloWS { get; set; }
		public int TimeOutWS { get; set; }

		#endregion

		#region WS Global

		/// <summary>
		/// Contingency settings follow the same rules as the web-service group: the keyword is
		/// stored encrypted and the protocol is accepted only when defined.
		/// </summary>
		public string PalavraChaveContingencia { get; set; }
		public int PortaContingencia { get; set; }
		public EnumProtocolo TipoProtocoloContingencia { get; set; }
		public String EnderecoWSGlobal { get; set; }
		public Boolean SincronizacaoGlobalHabilitada { get; set; }
		/// <summary>
		/// Nullable so that an empty database column stays distinct from a real date; LimpaCampos
		/// sets it back to null.
		/// </summary>
		public DateTime? DataUltimaVerificaoWSGlobal { get; set; }

		#endregion

		/// <summary>
		/// Se o texto (N) será substituido por outro legenda.
		/// </summary>
		public String TextoLegendaPersonalizadaPesoLiquido { get; set; }

		/// <summary>
		///Atualiza a interface atraves do end. IP da balança automaticamente (Geral e IG-PRO)
		/// </summary>
		public Boolean AtualizaIgPorta
		{
			get
			{
				return FAtualizaIgPorta;
			}
			set
			{
				FAtualizaIgPorta = value;
			}
		}
		/// <summary>
		/// Backing field for AtualizaIgPorta. AtualizaDados reads it from colATUALIZACAO_IG_PORTA,
		/// and ObtemParametros writes it under a literal column name.
		/// </summary>
		private Boolean FAtualizaIgPorta;

		/// <summary>
		///Endereço IP do Gw das balanças
		/// </summary>
		public string EnderecoIpGw_Balancas
		{
			get
			{
				return FEnderecoIpGW_Balancas;
			}
			set
			{
				FEnderecoIpGW_Balancas = value;
			}
		}

		public Boolean AtualizaCfgMitManager
		{
			get
			{
				return FAtualizaCfgMitManager;
			}
			set
			{
				FAtualizaCfgMitManager = value;
			}
		}
		private Boolean FAtualizaCfgMitManager;

		public string EnderecoIpMitManager
		{
			get
			{
				return FEnderecoIpMitManager;
			}
			set
			{
				FEnderecoIpMitManager = value;
			}
		}

		public string PortaMitManager
		{
			get
			{
				return FPortaMitManager;
			}
			set
			{
				FPortaMitManager = value;
			}
		}

		/// <summary>
		///Atualiza a interface TCP/IP Server atraves do end. IP da balança automaticamente.
		/// </summary>
		public Boolean AtualizaPortaTCPServer { get; set; }

		/// <summary>
		///Configuração da Porta TCP Server da balança.
		/// </summary>
		public string PortaTCPServerBalanca { get; set; }

		#endregion

		#region Métodos privados
		/// <summary>
		/// Shared setup for both constructors. It must run before any query, because Seleciona and
		/// the save use SQLObj, Tabela and Chave.
		/// </summary>
		private void ConstroiClasse()
		{
			// The matrix connection is used in either central mode, whether ModoCentral or
			// ModoCentralLoja.
			UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
			SQLObj = new tbConfiguracaoSistema();

			Tabela = SQLObj.Nome;
			Chave = tbConfiguracaoSistema.PkTbConfiguracaoSistema.NomeCampo;

		}
		#endregion

		#region Construtores
		/// <summary>
		/// The static helpers pass -1 or a code from InformacoesMGV as the unit number.
		/// </summary>
		public ConfiguracaoSistemaNegocio(Int32 numeroUnidade)
			: base(numeroUnidade)
		{

			ConstroiClasse();

		}

		public ConfiguracaoSistemaNegocio()
		{

			ConstroiClasse();

		}
		#endregion

		#region implementação de virtuais
		/// <summary>
		/// Reads only the first row of the first table. With no table or no rows it falls back to
		/// LimpaCampos, and the data-updated event fires in both cases.
		/// </summary>
		public override void AtualizaDados(DataSet dados)
		{
			if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
			{
				DataRow row = dados.Tables[0].Rows[0];

                // The key goes through Convert.ToInt32 before becoming a string, so a stored 7
                // yields "7". This and the other Convert calls down to FDataArquivoLojas throw if
                // the column holds DBNull.
                Codigo = Convert.ToInt32(row[tbConfiguracaoSistema.pkCSI_CODIGO.NomeCampo]).ToString();

				FModoAtualizacaoPrecoEnum = (ModoAtualizacaoPrecoEnum)Convert.ToInt32(row[tbConfiguracaoSistema.pkCSI_MODO_ATUALIZA_PRECO.NomeCampo]);

				FModoAtualizacaoEstadoOperacaoConstanteEnum = (SimNaoEnum)Convert.ToInt32(row[tbConfiguracaoSistema.pkCSI_MODO_ATUALIZACAO_ESTADO_OPERACAO.NomeCampo]);
				FTempoAtualizacaoConstante = Convert.ToDouble(row[tbConfiguracaoSistema.pkCSI_TEMPO_ATUALIZACAO_CONSTANTE.NomeCampo]);
				FTempoTentarReconectar = Convert.ToDouble(row[tbConfiguracaoSistema.pkCSI_TEMPO_TENTA_RECONECTAR.NomeCampo]);
				FDataArquivoLojas = Convert.ToDateTime(row[tbConfiguracaoSistema.pkCSI_DATA_ARQ_LOJA.NomeCampo]);
				// From here on the DBNullAs helpers are used, so these columns may be null in the
				// database.
				FUnidadeMassa = row[tbConfiguracaoSistema.pkCSI_UNIDADE_MASSA.NomeCampo].DBNullAsString();
				FUnidadeMonetaria = row[tbConfiguracaoSistema.pkCSI_UNIDADE_MONETARIA.NomeCampo].DBNullAsString();
				UtilizaCfgServidoresCentralizada = row[tbConfiguracaoSistema.pkCSI_UTILIZA_CFG_SRV_CENTRALIZADA.NomeCampo].DBNullAsBoolean();
				IPGerenciadorWeb = row[tbConfiguracaoSistema.pkCSI_END_IP_COM_GERENC_WEB.NomeCampo].DBNullAsString();

                IPCargaRemota = row[tbConfiguracaoSistema.pkCSI_ENDERECO_IP_CARGA_REMOTA.NomeCampo].DBNullAsString();
				IPControle = row[tbConfiguracaoSistema.pkCSI_END_IP_CONTROLE.NomeCampo].DBNullAsString();
				ChaveCriptoControle = row[tbConfiguracaoSistema.pkCSI_CHAVE_OBRIG_BAL_ETH.NomeCampo].DBNullAsString();

				// Passes 9000, the same port LimpaCampos uses, to DBNullAsInt.
				PortaGerenciadorWeb = row[tbConfiguracaoSistema.pkCSI_PORTA_COM_BAL_ETH.NomeCampo].DBNullAsInt(9000);
				PortaWS = row[tbConfiguracaoSistema.colCFG_PORTA.NomeCampo].DBNullAsInt();
				// If the column is null or empty, the keyword is not assigned and keeps its
				// previous value. If decryption throws, the raw stored text is kept instead.
				try
				{
					if (row[tbConfiguracaoSistema.colCFG_PALAVRA_CHAVE.NomeCampo] != DBNull.Value && row[tbConfiguracaoSistema.colCFG_PALAVRA_CHAVE.NomeCampo].ToString() != string.Empty)
						PalavraChaveWS = CriptografiaMGV6.Descriptografa(row[tbConfiguracaoSistema.colCFG_PALAVRA_CHAVE.NomeCampo].ToString());
				}
				catch
				{
					PalavraChaveWS = row[tbConfiguracaoSistema.colCFG_PALAVRA_CHAVE.NomeCampo].DBNullAsString();
				}

				// Example: a stored protocol number that EnumProtocolo does not define fails
				// IsDefined and leaves TipoProtocoloWS as it was.
				Int32 protocoloNumero = row[tbConfiguracaoSistema.colCFG_PROTOCOLO.NomeCampo].DBNullAsInt();
				if (Enum.IsDefined(typeof(EnumProtocolo), protocoloNumero))
					TipoProtocoloWS = (EnumProtocolo)protocoloNumero;

				TimeOutWS = row[tbConfiguracaoSistema.colCFG_TIME_OUT.NomeCampo].DBNullAsInt();
				// Turns the XML text in the column into the list of communication options.
				OpcoesDeComunicacaoDefault = Funcoes.ConverteXmlParaOpcoesComunicacao(row[tbConfiguracaoSistema.colOPCAO_COMUNICACAO.NomeCampo].DBNullAsString());
				IdiomaWindows = row[tbConfiguracaoSistema.colCFG_IDIOMA_WINDOWS.NomeCampo].DBNullAsString();

				#region Contingencia
				PortaContingencia = row[tbConfiguracaoSistema.colPORTA_CONTINGENCIA.NomeCampo].DBNullAsInt();
				// Same decrypt-or-keep-raw handling as the web-service keyword, applied to the
				// contingency keyword.
				try
				{
					if (row[tbConfiguracaoSistema.colPALAVRA_CHAVE_CONTINGENCIA.NomeCampo] != DBNull.Value && row[tbConfiguracaoSistema.colPALAVRA_CHAVE_CONTINGENCIA.NomeCampo].ToString() != string.Empty)
						PalavraChaveContingencia = CriptografiaMGV6.Descriptografa(row[tbConfiguracaoSistema.colPALAVRA_CHAVE_CONTINGENCIA.NomeCampo].ToString());
				}
				catch
				{
					PalavraChaveContingencia = row[tbConfiguracaoSistema.colPALAVRA_CHAVE_CONTINGENCIA.NomeCampo].DBNullAsString();
				}

				Int32 protocoloContigenciaNumero = row[tbConfiguracaoSistema.colPROTOCOLO_CONTINGENCIA.NomeCampo].DBNullAsInt();
				if (Enum.IsDefined(typeof(EnumProtocolo), protocoloContigenciaNumero))
					TipoProtocoloContingencia = (EnumProtocolo)protocoloContigenciaNumero;

				EnderecoWSGlobal = row[tbConfiguracaoSistema.colENDERECO_WEB_SERVICE.NomeCampo].DBNullAsString();
				SincronizacaoGlobalHabilitada = row[tbConfiguracaoSistema.colHABILITA_CONTINGENCIA_REDE.NomeCampo].DBNullAsBoolean();
				AtualizaIgPorta = row[tbConfiguracaoSistema.colATUALIZACAO_IG_PORTA.NomeCampo].DBNullAsBoolean();
				EnderecoIpGw_Balancas = row[tbConfiguracaoSistema.colENDERECO_IP_GW_BALANCAS.NomeCampo].DBNullAsString();
				AtualizaCfgMitManager = row[tbConfiguracaoSistema.colATUALIZAE_CONFIGURACAO_MIT_MANAGER.NomeCampo].DBNullAsBoolean();
				EnderecoIpMitManager = row[tbConfiguracaoSistema.colEND_IP_MIT_MANAGER.NomeCampo].DBNullAsString();
				PortaMitManager = row[tbConfiguracaoSistema.colPORTA_MIT_MANAGER.NomeCampo].DBNullAsString();
				EnderecoWS = row[tbConfiguracaoSistema.colWS_IP.NomeCampo].DBNullAsString();
				DataUltimaVerificaoWSGlobal = row[tbConfiguracaoSistema.colWS_DATA_ULT_VERIFICACAO.NomeCampo].DBNullAsDateTimeNullable();
				AtualizaPortaTCPServer = row[tbConfiguracaoSistema.colAUTOMATIC_PORTA_TCP_BALANCA.NomeCampo].DBNullAsBoolean();
				PortaTCPServerBalanca = row[tbConfiguracaoSistema.colCONF_PORTA_TCP_SERVER_BALANCA.NomeCampo].DBNullAsString();
				// Converted with Convert.ToInt16 and cast, so a DBNull here throws rather than
				// falling back to RDCN_429_2020.
				PadraoDeInformacaoNutricional = (EnumPadraoInfoNutricional) Convert.ToInt16(row[tbConfiguracaoSistema.colCSI_PADRAO_INF_NUTRI.NomeCampo]);
				UtilizaLegendaPersonalisadaPesoLiquido = row[tbConfiguracaoSistema.colCSI_IMP_LEG_PERSONALIZADA_NO_PESO.NomeCampo].DBNullAsBoolean();
				TextoLegendaPersonalizadaPesoLiquido = row[tbConfiguracaoSistema.colCSI_LEGENDA_PESO_LIQUIDO.NomeCampo].DBNullAsString();
				#endregion

			}
			else
			{
				// The empty-result path resets defaults instead of leaving values from an earlier
				// load in place.
				LimpaCampos();
			}
			ChamaEventoDadoAtualizado();
		}

		/// <summary>
		/// Resets only the members listed here. The timings, unit symbols, state-update mode,
		/// communication options and the MIT manager, IG port and gateway fields keep their current
		/// values.
		/// </summary>
		public override void LimpaCampos()
		{

            Codigo = "0";
            FModoAtualizacaoPrecoEnum = ModoAtualizacaoPrecoEnum.SomenteQuandoChamadosPelaBalanca;
			FDataArquivoLojas = DateTime.MinValue;
			IPGerenciadorWeb = IPControle = IPCargaRemota = String.Empty;
			PortaGerenciadorWeb = 9000;
			// Default control key and ports: 9000 for the web manager, 9300 for both the web
			// service and contingency, and a TimeOutWS of 10.
			ChaveCriptoControle = "0000";
			PortaWS = 9300;
			TipoProtocoloWS = EnumProtocolo.TCP;
			UtilizaCfgServidoresCentralizada = false;
			PalavraChaveWS = string.Empty;
			TimeOutWS = 10;
			IdiomaWindows = string.Empty;
			PortaContingencia = 9300;
			TipoProtocoloContingencia = EnumProtocolo.TCP;
			PalavraChaveContingencia = string.Empty;
			EnderecoWSGlobal = string.Empty;
			SincronizacaoGlobalHabilitada = false;
			EnderecoWS = string.Empty;
			DataUltimaVerificaoWSGlobal = null;
			AtualizaPortaTCPServer = false;
			PortaTCPServerBalanca = string.Empty;
			PadraoDeInformacaoNutricional = EnumPadraoInfoNutricional.RDCN_429_2020;
			UtilizaLegendaPersonalisadaPesoLiquido = false;
			// LimpaCampos sets the legend text to "(N)" and turns the custom legend off.
			TextoLegendaPersonalizadaPesoLiquido = "(N)";
		}

		/// <summary>
		/// Obtém os dados referente a configuração do sistema atual
		/// </summary>
		public void CarregaConfiguracaoAtual()
		{
			// Selects with SQLObj's select-all query and hands the result to AtualizaDados, which
			// uses only the first row.
			AtualizaDados(Seleciona(SQLObj.QuerySelecionaTodos));
		}

		/// <summary>
		/// Clears the flag in every row of tbConfiguracaoSistema, since the statement has no WHERE.
		/// SincronizacaoGlobalHabilitada on this instance is not changed.
		/// </summary>
		public void DesabilitaContingenciaDeRede()
		{
			Executa("update tbConfiguracaoSistema set " +
					tbConfiguracaoSistema.colHABILITA_CONTINGENCIA_REDE.NomeCampo + " = 0");
		}

		#endregion

		#region Obtém Parâmetros
		/// <summary>
		/// Builds exactly 37 parameters in slots 0 to 36. Adding a column means growing the array
		/// and filling the new slot; an unfilled slot stays null in the returned array.
		/// </summary>
		protected override SqlParameter[] ObtemParametros()
		{
			SqlParameter[] lista = new SqlParameter[37];

			// Side effect: outside central mode each save stamps the store-file date with the
			// current time, and the field keeps that value afterwards.
			if (!InformacoesMGV.ModoCentral)
				FDataArquivoLojas = DateTime.Now;
			lista[0] = new SqlParameter(tbConfiguracaoSistema.pkCSI_CODIGO.NomeCampo, Codigo);
			lista[1] = new SqlParameter(tbConfiguracaoSistema.pkCSI_MODO_ATUALIZA_PRECO.NomeCampo, (int)FModoAtualizacaoPrecoEnum);

			lista[2] = new SqlParameter(tbConfiguracaoSistema.pkCSI_MODO_ATUALIZACAO_ESTADO_OPERACAO.NomeCampo,
					   (int)FModoAtualizacaoEstadoOperacaoConstanteEnum);

			lista[3] = new SqlParameter(tbConfiguracaoSistema.pkCSI_TEMPO_ATUALIZACAO_CONSTANTE.NomeCampo,
					   FTempoAtualizacaoConstante);

			lista[4] = new SqlParameter(tbConfiguracaoSistema.pkCSI_TEMPO_TENTA_RECONECTAR.NomeCampo,
						FTempoTentarReconectar);
			lista[5] = new SqlParameter(tbConfiguracaoSistema.pkCSI_DATA_ARQ_LOJA.NomeCampo,
						FDataArquivoLojas);

			lista[6] = new SqlParameter(tbConfiguracaoSistema.pkCSI_UNIDADE_MASSA.NomeCampo,
						FUnidadeMassa);

			lista[7] = new SqlParameter(tbConfiguracaoSistema.pkCSI_UNIDADE_MONETARIA.NomeCampo,
						FUnidadeMonetaria);
			lista[8] = new SqlParameter(tbConfiguracaoSistema.pkCSI_UTILIZA_CFG_SRV_CENTRALIZADA.NomeCampo,
						UtilizaCfgServidoresCentralizada);

			lista[9] = new SqlParameter(tbConfiguracaoSistema.pkCSI_PORTA_COM_BAL_ETH.NomeCampo,
						PortaGerenciadorWeb);

			lista[10] = new SqlParameter(tbConfiguracaoSistema.pkCSI_CHAVE_OBRIG_BAL_ETH.NomeCampo,
						ChaveCriptoControle);

			lista[11] = new SqlParameter(tbConfiguracaoSistema.pkCSI_END_IP_COM_GERENC_WEB.NomeCampo,
						IPGerenciadorWeb);

			lista[12] = new SqlParameter(tbConfiguracaoSistema.pkCSI_END_IP_CONTROLE.NomeCampo,
						IPControle);

            lista[13] = new SqlParameter(tbConfiguracaoSistema.pkCSI_ENDERECO_IP_CARGA_REMOTA.NomeCampo,
                        IPCargaRemota);

			lista[14] = new SqlParameter(tbConfiguracaoSistema.colOPCAO_COMUNICACAO.NomeCampo,
						Funcoes.ConverteOpcoesComunicacaoParaXml(OpcoesDeComunicacaoDefault));

			lista[15] = new SqlParameter(tbConfiguracaoSistema.colCFG_PORTA.NomeCampo, PortaWS);

			// A null or empty keyword is passed on without encryption. Any other value is
			// encrypted, and AtualizaDados reverses this when reading.
			string PalavraChaveWSCriptografada = PalavraChaveWS;
			if (!string.IsNullOrEmpty(PalavraChaveWSCriptografada)) PalavraChaveWSCriptografada = CriptografiaMGV6.Criptografa(PalavraChaveWS);
			lista[16] = new SqlParameter(tbConfiguracaoSistema.colCFG_PALAVRA_CHAVE.NomeCampo, PalavraChaveWSCriptografada.NullAsDBNull());
			lista[17] = new SqlParameter(tbConfiguracaoSistema.colCFG_PROTOCOLO.NomeCampo, TipoProtocoloWS);
			lista[18] = new SqlParameter(tbConfiguracaoSistema.colCFG_TIME_OUT.NomeCampo, TimeOutWS);
			lista[19] = new SqlParameter(tbConfiguracaoSistema.colCFG_IDIOMA_WINDOWS.NomeCampo, IdiomaWindows);

			//contingencia
			lista[20] = new SqlParameter(tbConfiguracaoSistema.colPORTA_CONTINGENCIA.NomeCampo, PortaContingencia);

			string PalavrachaveContingenciaCriptografada = PalavraChaveContingencia;
			if (!string.IsNullOrEmpty(PalavrachaveContingenciaCriptografada)) PalavrachaveContingenciaCriptografada = CriptografiaMGV6.Criptografa(PalavraChaveContingencia);
			lista[21] = new SqlParameter(tbConfiguracaoSistema.colPALAVRA_CHAVE_CONTINGENCIA.NomeCampo, PalavrachaveContingenciaCriptografada.NullAsDBNull());
			lista[22] = new SqlParameter(tbConfiguracaoSistema.colPROTOCOLO_CONTINGENCIA.NomeCampo, TipoProtocoloContingencia);
			lista[23] = new SqlParameter(tbConfiguracaoSistema.colENDERECO_WEB_SERVICE.NomeCampo, EnderecoWSGlobal);
			lista[24] = new SqlParameter(tbConfiguracaoSistema.colHABILITA_CONTINGENCIA_REDE.NomeCampo, SincronizacaoGlobalHabilitada);
			// From here several entries use literal column names instead of tbConfiguracaoSistema
			// constants, so renaming a column means updating both kinds.
			lista[25] = new SqlParameter("CSI_ATUALIZA_CFG_MIT_MANAGER", AtualizaCfgMitManager);
			lista[26] = new SqlParameter("CSI_ENDERECO_IP_MIT_MANAGER", EnderecoIpMitManager.NullAsDBNull());
			lista[27] = new SqlParameter(tbConfiguracaoSistema.colPORTA_MIT_MANAGER.NomeCampo, PortaMitManager.NullAsDBNull());
			lista[28] = new SqlParameter("CSI_ATUALIZA_CFG_IG_PORTA_AUTOMATICAMENTE_BALANCAS", AtualizaIgPorta);
			lista[29] = new SqlParameter(tbConfiguracaoSistema.colENDERECO_IP_GW_BALANCAS.NomeCampo, EnderecoIpGw_Balancas.NullAsDBNull());

			lista[30] = new SqlParameter("CSI_ENDERECO_IP_WEB_SERVICE", EnderecoWS.NullAsDBNull());
			lista[31] = new SqlParameter("CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO", DataUltimaVerificaoWSGlobal.NullAsDBNull());

			lista[32] = new SqlParameter("CSI_ATUALIZA_AUTOMATIC_PORTA_TCP_BAL", AtualizaPortaTCPServer.NullAsDBNull());
			lista[33] = new SqlParameter("CSI_PORTA_TCP_SERVER_BAL", PortaTCPServerBalanca.NullAsDBNull());

			lista[34] = new SqlParameter(tbConfiguracaoSistema.colCSI_PADRAO_INF_NUTRI.NomeCampo,(int)PadraoDeInformacaoNutricional);
			lista[35] = new SqlParameter(tbConfiguracaoSistema.colCSI_IMP_LEG_PERSONALIZADA_NO_PESO.NomeCampo,UtilizaLegendaPersonalisadaPesoLiquido);
			lista[36] = new SqlParameter(tbConfiguracaoSistema.colCSI_LEGENDA_PESO_LIQUIDO.NomeCampo,TextoLegendaPersonalizadaPesoLiquido);

			return lista;
		}

		/// <summary>
		/// NovoRegistro is true only when QuantidadeRegistros, given the current Transaction,
		/// reports zero rows. The check runs before the base save.
		/// </summary>
		public override bool Salva()
		{
			if (QuantidadeRegistros(Transaction) == 0)
				NovoRegistro = true;
			else
				NovoRegistro = false;


			bool sucesso = base.Salva();

			// Only after a successful save are the store list reloaded, the unit symbols copied
			// into the TraducaoAlnolor instance and the default language reloaded, so new units
			// take effect at once.
			if (sucesso)
			{
				LojaNegocio.ObtemLojasConfiguradas("");
				TraducaoAlnolor.ObtemInstancia().UnidadeMassa = UnidadeMassa;
				TraducaoAlnolor.ObtemInstancia().UnidadeMonetaria = UnidadeMonetaria;
				TraducaoAlnolor.ObtemInstancia().RecarregaIdiomaDefault();
			}

			return sucesso;
		}
		#endregion

		#region Visões

		/// <summary>
		/// Outside both central modes it returns false with cfg set to null. Otherwise cfg is a
		/// loaded instance that the caller receives undisposed and must dispose.
		/// </summary>
		public static Boolean VerificaControleCentralizado(out ConfiguracaoSistemaNegocio cfg)
		{
			if (!InformacoesMGV.ModoCentral && !InformacoesMGV.ModoCentralLoja)
			{
				cfg = null;

				return false;
			}

			cfg = new ConfiguracaoSistemaNegocio(-1);
			// The load must come before the flag is read; a fresh instance would report false from
			// the auto-property default.
			cfg.CarregaConfiguracaoAtual();
			return cfg.UtilizaCfgServidoresCentralizada;
		}

		/// <summary>
		/// Same check as the overload above, but the instance is disposed before returning.
		/// </summary>
		public static Boolean VerificaControleCentralizado()
		{
			if (!InformacoesMGV.ModoCentral && !InformacoesMGV.ModoCentralLoja)

				return false;

			using (var configuracaoSistemaNegocio = new ConfiguracaoSistemaNegocio(-1))
			{
				configuracaoSistemaNegocio.CarregaConfiguracaoAtual();
				return configuracaoSistemaNegocio.UtilizaCfgServidoresCentralizada;
			}
		}

		/// <summary>
		/// Only ModoCentral is checked here, not ModoCentralLoja. Example: outside central mode, or
		/// in central mode with UtilizaCfgServidoresCentralizada false, chaveDefault is returned
		/// unchanged.
		/// </summary>
		public static string ObtemChaveCriptografia(string chaveDefault)
		{
			string chave = chaveDefault;
			if (InformacoesMGV.ModoCentral)
			{
				using (ConfiguracaoSistemaNegocio cfg = new ConfiguracaoSistemaNegocio(-1))
				{
					cfg.CarregaConfiguracaoAtual();
					if (cfg.UtilizaCfgServidoresCentralizada)
						chave = cfg.ChaveCriptoControle;
				}
			}
			return chave;
		}

		/// <summary>
		/// A null or empty dictionary does nothing. Otherwise the current record is reloaded first,
		/// so Salva writes the stored values of every other field along with the new option list,
		/// which fully replaces the old one.
		/// </summary>
		public void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes)
		{
			if (listaDeOpcoes != null && listaDeOpcoes.Any())
			{
				CarregaConfiguracaoAtual();

				List<OpcoesComunicacaoTO> lista = new List<OpcoesComunicacaoTO>();
				OpcoesComunicacaoTO item;
				// Each dictionary entry becomes one OpcoesComunicacaoTO, so each TipoDadoEnum
				// appears at most once in the list.
				foreach (KeyValuePair<TipoDadoEnum, OpcoesComunicacaoEnum> keyValuePair in listaDeOpcoes)
				{
					item = new OpcoesComunicacaoTO();
					item.TipoDado = keyValuePair.Key;
					item.Valor = keyValuePair.Value;
					lista.Add(item);
				}

				OpcoesDeComunicacaoDefault = lista;
				Salva();
			}
		}

		/// <summary>
		/// Reads the contingency flag from the first row for the unit given by CodigoLojaOuMatriz;
		/// with no row it returns false.
		/// </summary>
		public static bool SincronizacaoGlobalAtiva()
		{
			bool retorno = false;
			using (ConfiguracaoSistemaNegocio cfgNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
			{
				DataSet ds = cfgNegocio.Seleciona("select CSI_HABILITA_CONTINGENCIA_REDE, " +
														 "CSI_ENDERECO_WEB_SERVICE, " +
														 "CSI_PORTA_CONTINGENCIA, " +
														 "CSI_PROTOCOLO_CONTINGENCIA, " +
														 "CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO " +
													 "from tbConfiguracaoSistema");
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DataRow row = ds.Tables[0].Rows[0];
					retorno = row[tbConfiguracaoSistema.colHABILITA_CONTINGENCIA_REDE.NomeCampo].DBNullAsBoolean();
				}
			}
			return retorno;
		}

		/// <summary>
		/// Returns null both when no row exists and when the column holds no date.
		/// </summary>
		public static DateTime? ObtemDataUltimaVerificaoWSGlobal()
		{
			DateTime? dataVerificacao = null;
			using (ConfiguracaoSistemaNegocio cfgNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
			{
				DataSet ds = cfgNegocio.Seleciona("select CSI_HABILITA_CONTINGENCIA_REDE, " +
														 "CSI_ENDERECO_WEB_SERVICE, " +
														 "CSI_PORTA_CONTINGENCIA, " +
														 "CSI_PROTOCOLO_CONTINGENCIA, " +
														 "CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO " +
													 "from tbConfiguracaoSistema");
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DataRow row = ds.Tables[0].Rows[0];
					dataVerificacao = row["CSI_WSGLOBAL_DT_ULTIMA_VERIFICACAO"].DBNullAsDateTimeNullable();
				}
			}
			return dataVerificacao;
		}

		/// <summary>
		/// Uses the management-tables unit code and reads one row. With no row it returns
		/// RDCN_429_2020, and a DBNull value makes Convert.ToInt16 throw.
		/// </summary>
		public static EnumPadraoInfoNutricional ObtemPadraoInfNutricional()
		{
			EnumPadraoInfoNutricional retorno = EnumPadraoInfoNutricional.RDCN_429_2020;
			using (ConfiguracaoSistemaNegocio cfgNegocio = new ConfiguracaoSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
			{
				DataSet ds = cfgNegocio.Seleciona("select top 1 CSI_PADRAO_INF_NUTRI" +
												  " from "+tbConfiguracaoSistema.nomeTabela);
				if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
				{
					DataRow row = ds.Tables[0].Rows[0];
					retorno = (EnumPadraoInfoNutricional)Convert.ToInt16(row[tbConfiguracaoSistema.colCSI_PADRAO_INF_NUTRI.NomeCampo]);
				}
			}
			return retorno;
		}

		#endregion
	}
}
