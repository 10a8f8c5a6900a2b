namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// Classe de controle da balança P6 Duplo Display
	/// </summary>
	public class BalancaPrix6DuploDisplay : BalancaPrixHeader7
	{
		/// <summary>
		/// Construtor
		/// </summary>
		public BalancaPrix6DuploDisplay() 
            : base()
		{
			// Only the main firmware is named, because display updates are switched off for this
			// model.
			this.DadosFast.ArquivoFirmwareBalanca = "fw-comdd.bin";	//Nome do Firmware	para FTP. 
			this.DadosFast.PodeAtualizarDisplay = false;	//Verifica se pode atualizar o display. 
			this.DadosFast.TrabalhaComOperadoresOffLine = false;	//Usado para indicar que esta balança trabalha com Operadores OFF LINE.
			this.DadosFast.RecebeSobrecarga = true;	//Indica se a balança trabalha com sobrecarga.
			// Emptied together with the flag above so no minimum version is left behind from the
			// base class.
			this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = string.Empty;	//Versão que começou a trabalhar com Operadores OFF LINE. 
        }
	}
}
