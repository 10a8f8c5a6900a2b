using System;
using System.IO;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// MTA model that picks its packet size per transmission, optionally from files in the program
	/// data folder.
	/// </summary>
	public class BalancaPrix7T : BalancaPrixMTA
	{
		#region [ Construtor ]
		/// <summary>
		/// Construtor da classe BalancaPrix7T.
		/// </summary>
		/// <since>2.0.0.0</since>
		public BalancaPrix7T() : base()
		{
			// Indica que este modelo de balança usa o formato novo de versão de software: 6.5.19
			this.DadosFast.VersaoSoftwareFormatadaComPonto = true;

			// Informações específicas da Prix 7 T
			this.DadosFast.PossuiH7 = true;	// Tipo de produto H7.	
			this.DadosFast.PossuiDados20000 = true;	// Tipo de produto P4.	
			this.DadosFast.PossuiDadosFlex = true;	//Tipo de produto FlexLight.	
			this.DadosFast.PossuiOperadores = true;	//Valida se o produto possui operadores. 
			this.DadosFast.PossuiTeclado60 = true;	//Valida se o produto possui teclado com 60 teclas. 
			this.DadosFast.PodeAtualizarFirmware = true;	//Verifica se pode atualizar o firmware. 
			this.DadosFast.PrecisaLoader = false;	//Verifica se precisa ir para o loader para atualizar firmware.

			this.DadosFast.ArquivoFirmwareBalanca = "mtedt17.bin";	//Nome do Firmware	para FTP. 
			this.DadosFast.PodeAtualizarDisplay = false;	//Verifica se pode atualizar o display. 
			this.DadosFast.ArquivoFirmwareDisplay = string.Empty;	//Nome do Firmware do display para FTP. 
			this.DadosFast.RecebeSobrecarga = true;	//Indica se a balança trabalha com sobrecarga.
			this.TimeOutVerificacaoEstado = 10000;
			//Para os Modelos MTA
			this.NomeArquivoBackup = "BACKUPMTAPRIX6.LST";

			this.DadosFast.TrabalhaComAuditoriaOffLine = true;	//Usado para indicar que esta balança trabalha com Auditoria OFF LINE. 
			this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "vc17.0312r03";	//Versão que começou a trabalhar com Auditoria OFF LINE.

			this.MeioComunicacao = MeioComunicacao.Ethernet;	//Meio de comunicação : Rede ou USB.

			this.DadosFast.TrabalhaComIN_RDC_429 = true;
			this.DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "VC16.0314r20";
			this.DadosFast.TrabalhaComIN_Uruguai = true;
			this.DadosFast.VersaoBalancaCompativelComIN_Uruguai = "VC16.0314r20";
			this.DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
			this.DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "VC16.0315r07";
			// This model takes images as sent, with no bitmap or jpeg conversion step.
			this.DadosFast.ConverteImgConsumidorParaBmp = false;	// HOMOLOGACAO RES 002: A prix 7 não precisa / trabalha com bmp
			this.DadosFast.ConverteImgMidiaItemParaJpeg = false;	// HOMOLOGACAO RES 002: A prix 7 não precisa converter para jpeg

			this.DadosFast.TrabalhaComOperadoresOffLine = true;
			this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = "vc17.0312r03";
			this.DadosFast.SuportaVideo = true;
			this.DadosFast.TrabalhaComCod128Personalizado = true;
			this.DadosFast.VersaoBalancaCompativelComCod128Personalizado = "VC16.0310r20";
			this.DadosFast.EnviaArquivoCfgAdicionais = true;

			this.DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
			this.DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "VC16.0311r28";

			this.DadosFast.TrabalhaComNovaVersaoModeloTreinamentoItens = true;	// OS 16.0238.0017.0001- Item 15) Nova versão do modelo de treinamento com imagens de itens e pedido eletrônico (QR Code)
			this.DadosFast.VersaoTrabalhaComNovaVersaoModeloTreinamentoItens = "VC16.0312r24";	// OS 16.0238.0017.0001- Item 15) Nova versão do modelo de treinamento com imagens de itens e pedido eletrônico (QR Code)
			// RES 429 "TABELA NUTRICIONAL"
			this.DadosFast.TrabalhaComInformacaoNutricionalChile = true;
			this.DadosFast.VersaoTrabalhaComInformacaoNutricionalChile = "VC16.0300r12";
			this.DadosFast.TrabalhaComLoteLeitorCodigoBarras = true;
		}
		#endregion [ Construtor ]
		 
		/// <summary>
		/// Verifica se Balança Compatível com Operadores Off Line.
		/// </summary>
		/// <returns>
		/// Sempre retorna true para este modelo de balança.
		/// </returns>
		/// <since>01/11/2021</since>
		public override bool VersaoBalancaCompativelComOperadoresOffLine()
		{
			// Skips the version check, so offline operators are enabled for any firmware of this
			// model.
			return true;
		}
		/// <summary>
		/// Método que faz as ações de Atualização Informações Antes de Transmissão
		/// </summary>
		protected override void AtualizacaoInformacoesAntesTransmissao()
		{
			//16.0295.0016.0002
			this.CalculaPAcoteMTA(); //Valida e recalcula tamanho do pacote com Random para o modelo MTA
		}

		//16.0295.0016.0002
		//Metodo faz o calcula do tamanho de pacote, fazendo uma validação no diretorio ProgramData
		protected override void CalculaPAcoteMTA()
		{
			int TamanhoPacote = VerificaArquivosTamanhoPacote();

			// With no usable file, 1500 is used as the base packet size.
			if (TamanhoPacote == -1)
			{
				TamanhoPacote = 1500;
			}
			// Random.Next excludes its upper bound, so with 1500 the packet size falls in
			// 1480..1499; a value below 20 from the file gives a negative lower bound.
			this.TamanhoPacoteMTA = (Int16)(new Random().Next(TamanhoPacote - 20, TamanhoPacote));
			// The message buffer is 1000 bytes bigger than the packet but capped at 8192; for 1490
			// it is 2490.
			this.TamanhoVetorProtocoloMsgMTA = (Int16)(Math.Min(this.TamanhoPacoteMTA + 1000, 8192));
		}
		/// <summary>
		/// Método valida se existe um arquivo de Tamanho de Pacote, fazendo a seguinte validação: 
		/// 1 - Valida se existe o arquivo específico para o tipo de balança (PRIX&lt;Tipo_Balança&gt;TAM.TXT), e lê o seu valor;
		/// 2 - Valida se existe o arquivo com base na loja e tipo de balanca (PRIX17_9991.LST); se existir, o seu valor prevalece sobre o anterior;
		/// Retorna -1 se nenhum arquivo for encontrado ou se o valor lido for inválido.
		/// </summary>
		/// <returns></returns>
		private int VerificaArquivosTamanhoPacote()
		{
			const string ARQ_TMN_PACOTE_POR_TIPO_BALANCA_POR_LOJA = "PRIX{0}_{1}.LST";

			// The per-model file is checked first; the per-store file below overrides it if
			// present.
			string NomeArquivoTamanhoPacote = "PRIX" + this.CodigoTipoBalanca.ToString() + "TAM.TXT";

			//1 - Valida se foi passado um valor especIfico para o tipo de balança e se o arquivo existe
			string Caminho_Arquivo_Tamanho_Pacote = Path.Combine(ProgramDataHelper.GetMGV7ProgramDataPath(), NomeArquivoTamanhoPacote);

			string Valor_Arq_tamanhoPacote = string.Empty;
			bool Arquivo_TotalEncontradoParaLer = false;

			if (File.Exists(Caminho_Arquivo_Tamanho_Pacote))
			{
				Valor_Arq_tamanhoPacote = File.ReadAllText(Caminho_Arquivo_Tamanho_Pacote).Trim();
				Arquivo_TotalEncontradoParaLer = true;
			}

			//2 - Tratativa com base na loja e tipo de balanca; se o arquivo existir, prevalece sobre o anterior
			string NomeArquivoTamanhoPacoteLoja = string.Format(ARQ_TMN_PACOTE_POR_TIPO_BALANCA_POR_LOJA, this.CodigoTipoBalanca, this.CodigoDaLoja);
			string Caminho_Arquivo_Tamanho_Pacote_Loja = Path.Combine(ProgramDataHelper.GetMGV7ProgramDataPath(), NomeArquivoTamanhoPacoteLoja);

			if (File.Exists(Caminho_Arquivo_Tamanho_Pacote_Loja))
			{
				Caminho_Arquivo_Tamanho_Pacote = Caminho_Arquivo_Tamanho_Pacote_Loja;
				// The path is swapped before reading so later log messages name the file that was
				// actually used.
				Valor_Arq_tamanhoPacote = File.ReadAllText(Caminho_Arquivo_Tamanho_Pacote).Trim();
				Arquivo_TotalEncontradoParaLer = true;
			}

			if (Arquivo_TotalEncontradoParaLer == false)
			{
				//Caso nenhum dos arquivos acima for encontrado, corre -1, para que no calculo, seja definido um valor default de 1500
				return -1;
			}

			// Se achou o arquivo, mas está vázio, cai na excessão do arquivo vázio e retorna -1
			if (Valor_Arq_tamanhoPacote.Length == 0)
			{
				// An empty file is logged and treated like a missing one.
				this.GeraLogComunicacao("CalculaPAcoteMTA", "O arquivo localizado está vázio: " + Caminho_Arquivo_Tamanho_Pacote, CategoriaLogAplicacao.Comunication);
				return -1;
			}

			//Se o valor encontrado, não for um valor Int32, retorna -1, para que no calculo, seja definido um valor default de 1500
			int TamanhoPacote = 0;

			// Only the integer is checked here; its range is not, and the cast to Int16 in
			// CalculaPAcoteMTA can overflow for large values.
			if (Int32.TryParse(Valor_Arq_tamanhoPacote, out TamanhoPacote) == false)
			{
				this.GeraLogComunicacao("CalculaPAcoteMTA", "Foi encontrado um valor que não é do tipo int no arquivo do Tamanho do pacote", CategoriaLogAplicacao.Comunication);
				return -1;
			}

			GeraLogComunicacao("CalculaPAcoteMTA", string.Format("As saturações de pacotes foram atualizadas de acordo com o arquivo de Tamanho de pacote. Tamanho encontrado {0} e com base no codigo: {1}", TamanhoPacote, this.Codigo), CategoriaLogAplicacao.Comunication);
			return TamanhoPacote;
		}
	}
}
