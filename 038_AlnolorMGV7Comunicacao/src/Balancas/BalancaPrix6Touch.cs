namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// FTP-based model; only the settings that differ from BalancaPrixFTP are set here.
	/// </summary>
	public class BalancaPrix6Touch : BalancaPrixFTP
	{
		#region [ Construtor ]
		
		public BalancaPrix6Touch() 
            : base()
		{
			this.DadosFast.PossuiH7 = true;	//Tipo de produto H7.	
			this.DadosFast.PossuiDados20000 = true;	//Tipo de produto P4.	
			this.DadosFast.PossuiDadosFlex = true;	//Tipo de produto FlexLight.	
			this.DadosFast.PossuiOperadores = true;	//Valida se o produto possui operadores. 
			this.DadosFast.PossuiTeclado60 = true;	//Valida se o produto possui teclado com 60 teclas. 
			this.DadosFast.PodeAtualizarFirmware = true;	//Verifica se pode atualizar o firmware. 
			this.DadosFast.PrecisaLoader = false;	//Verifica se precisa ir para o loader para atualizar firmware.

			this.DadosFast.ArquivoFirmwareBalanca = "fwcomprix.bin";	//Nome do Firmware	para FTP. 
			this.DadosFast.PodeAtualizarDisplay = false;	//Verifica se pode atualizar o display. 
			this.DadosFast.ArquivoFirmwareDisplay = string.Empty;	//Nome do Firmware do display para FTP. 
			this.DadosFast.RecebeSobrecarga = true;	//Indica se a balança trabalha com sobrecarga.
			
			// The version is set without TrabalhaComIntervaloDeTara being switched on here, so the
			// gate depends on the base-class flag.
			this.DadosFast.VersaoBalancaCompativelComtervaloDeTara = "VC09.0290r18";	//A partir desta versão começou a trabalhar com intervalo de tara.
			this.DadosFast.VersaoBalancaCompativelMidiaComIntervalo = "VC09.0290r18";	//A partir desta versão começou a trabalhar com mídia com intervalo.

			// The backup name differs from the MTA models, which use BACKUPMTAPRIX6.LST.
			this.NomeArquivoBackup = "BACKUPPRIX6.LST";
			
			this.DadosFast.TrabalhaComAuditoriaOffLine = true;	//Usado para indicar que esta balança trabalha com Auditoria OFF LINE. 
			this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "VC09.0291r60";	//Versão que começou a trabalhar com Auditoria OFF LINE.

			this.DadosFast.SuportaVideo = true;
		}
		
		#endregion [ Construtor ]
	}
}
