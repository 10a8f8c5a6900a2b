namespace Alnolor.Componentes.MCA
{
	/// <summary>
	/// No explicit values, so Desligado is zero and the default; reordering shifts every later
	/// code.
	/// </summary>
	public enum EstadoBalanca
	{
		/// <summary>
		/// The numbers follow declaration order, so new states belong only at the end.
		/// </summary>
		Desligado,                       // Desligado;
		Estavel,                         // Pesagem Estavel;
		Instavel,                        // Pesagem Instavel;
		Sobrecarga,                      // Sobrecarga;
		PowerUp,                         // "Power Up";
		FalhaCKS,                        // "Erro de verificação no Cálculo de CKS (soma checksum)";
		Desconetada,                     // "Cabo da Balança Desconectado!";
		FalhaBalancaSegmentada,          // "Segmentos da Balança com comunicação Instável!";
		SegmentoNegativo,                // "Um ou mais segmentos da Balança estão negativos";
		DiferencaCasasDecimaisSegmentos  //Segmentos estão com casas decimais diferentes
	}
}
