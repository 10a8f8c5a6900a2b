/// <summary>
/// Classe que gerencia comunicação com balanças da linha Prix 7E Versão 1
/// </summary>
namespace Alnolor.MGV7.Comunicacao.Balancas
{
	/// <summary>
	/// Specializes BalancaPrixHeader7 only through the settings the constructor writes to DadosFast
	/// and the DMP override below; everything else is inherited from the base class.
	/// </summary>
	public class BalancaPrix7E_v1 : BalancaPrixHeader7
	{
		/// <summary>
		/// Each new instance configures its own inherited DadosFast object, and most capability
		/// flags are switched on next to a version string with a matching feature name.
		/// </summary>
		public BalancaPrix7E_v1()
		{
			this.DadosFast.UtilizaCabecalhoH8 = true;
			this.DadosFast.ConverteImgConsumidorParaBmp = false;

			this.DadosFast.TrabalhaComIntervaloDeTara = true;
			this.DadosFast.TrabalhaCom250Taras = true;
			this.DadosFast.VersaoBalancaCompativelComtervaloDeTara = "6.174.0";

			this.DadosFast.TrabalhaComAuditoriaOffLine = true;
			this.DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "6.174.0";

			this.DadosFast.TrabalhaComIN_Colombia_RES_333_2011 = true;
			this.DadosFast.VersaoBalancaCompativelComIN_Colombia_RES_333_2011 = "6.174.0";

			this.DadosFast.TrabalhaComSolicitacaoFornecedorViaQRCode = true;
			this.DadosFast.VersaoBalancaCompativelComSolicitacaoFornecedorViaQRCode = "6.174.0";

			this.DadosFast.TrabalhaComOperadoresOffLine = true;
			this.DadosFast.VersaoBalancaCompativelOperadoresOffLine = "6.174.0";

			// Unlike the neighboring settings, this version string is set without a matching flag
			// in this constructor.
			this.DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "6.174.0";

			this.DadosFast.TrabalhaComIN_RDC_429 = true;
			this.DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "6.174.0";

			this.DadosFast.TrabalhaComIN_Uruguai= true;
			this.DadosFast.VersaoBalancaCompativelComIN_Uruguai = "6.174.0";

			// Firmware package file names for the scale and the display, kept as plain strings.
			this.DadosFast.ArquivoFirmwareBalanca = "6_200_35_Balanca.zip";
			this.DadosFast.ArquivoFirmwareDisplay = "Prix7Display_v2_38.zip";
			// These two features are paired with "6.200.0", not the "6.174.0" used by the group
			// above.
			this.DadosFast.FazControleImpressaoLactoseGalactose = true;
			this.DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "6.200.0";
			this.DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
			this.DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "6.200.0";
            this.DadosFast.TrabalhaComInformacaoNutricionalChile = true;
            this.DadosFast.VersaoTrabalhaComInformacaoNutricionalChile = "6.172.0";
        }

        /// <summary>
        /// Returns true for every instance, without checking the version of any connected scale.
        /// </summary>
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }
    }
}
