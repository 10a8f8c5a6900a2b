using System.Drawing;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// Ethernet scale driven through the BalancaPrixMTA protocol, with its own backup file and
	/// timing.
	/// </summary>
	public class BalancaPrix6Midle : BalancaPrixMTA
	{
		#region [ Construtor ]

		public BalancaPrix6Midle() : base()
		{
			this.DadosFast.VersaoSoftwareFormatadaComPonto = true;
			this.DadosFast.PossuiH7 = true;	//Tipo de produto H7.	
			this.DadosFast.PossuiDados20000 = true;	//Tipo de produto P4.	
			this.DadosFast.PossuiDadosFlex = true;	//Tipo de produto FlexLight.	
			this.DadosFast.PossuiOperadores = true;	//Valida se o produto possui operadores. 
			this.DadosFast.PossuiTeclado60 = true;	//Valida se o produto possui teclado com 60 teclas. 
			this.DadosFast.PodeAtualizarFirmware = true;	//Verifica se pode atualizar o firmware. 
			this.DadosFast.PrecisaLoader = false;	//Verifica se precisa ir para o loader para atualizar firmware.

			this.DadosFast.ArquivoFirmwareBalanca = "mtedt86.bin";	//Nome do Firmware	para FTP. 
			this.DadosFast.PodeAtualizarDisplay = false;	//Verifica se pode atualizar o display. 
			this.DadosFast.ArquivoFirmwareDisplay = string.Empty;	//Nome do Firmware do display para FTP. 
			this.DadosFast.RecebeSobrecarga = true;	//Indica se a balança trabalha com sobrecarga.
			// Raised to 10000 for this model when it waits on the scale state.
			this.TimeOutVerificacaoEstado = 10000;
			//Para os Modelos MTA
			this.NomeArquivoBackup = "BACKUPMTAPRIX6.LST";

			this.DadosFast.TrabalhaComAuditoriaOffLine = true;	//Usado para indicar que esta balança trabalha com Auditoria OFF LINE. 
			// Lower-case "vc" prefix: under an ordinal comparison against upper-case "VC" versions
			// this string orders differently, so keep the case the scale reports.
			this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "vc09.0310r57";	//Versão que começou a trabalhar com Auditoria OFF LINE.

			this.MeioComunicacao = MeioComunicacao.Ethernet;	//Meio de comunicação : Rede ou USB.
			this.DadosFast.ConverteImgConsumidorParaBmp = true;	//Indica se a balança trabalha com bmp, se true, converte o arquivo jpg para bmp antes de transmitir para  a balança. 
			this.DadosFast.ResolucaoMaxImgConsumidor = new System.Drawing.Size(490, 456);	// Resolução máxima que a imagem do consumidor foi desenhada e qual a resolução a balança exibe as imagens
			this.DadosFast.TrabalhaComOperadoresOffLine = true;	//Usado para indicar que esta balança trabalha com Operadores OFF LINE. 
			this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = "vc09.0310r67";	//Versão que começou a trabalhar com Operadores OFF LINE. 
            this.DadosFast.TrabalhaComIN_RDC_429 = true;
            this.DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "VC09.0314r57";
            this.DadosFast.TrabalhaComCod128Personalizado = true;
            this.DadosFast.VersaoBalancaCompativelComCod128Personalizado = "VC09.0314r57";
            // Together with the flag below, this sets a pause between MTA packets for this model.
            this.TempoEntreEnvioDadosMTA = 10;
            this.SleepEntreEnvioPacotesMTA = true;
		}
		
		#endregion [ Construtor ]

	}
}
