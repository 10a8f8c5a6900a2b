/*
 * Derives BalancaPrix4UnoLight1Linha from BalancaPrix4UnoLight2Linhas. After the parent
 * constructor runs, this one swaps the firmware file, turns overload off and adds RDC 429,
 * lactose, measure-fraction and network-detection features with their versions. It also caps the
 * transmission frame size when the Wi-Fi/web module reports version V1.004.00.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4UnoLight1Linha : BalancaPrix4UnoLight2Linhas
    {
        public BalancaPrix4UnoLight1Linha()
        {
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Uno_1115_v1006_200626";
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = "UnoLight_1117_V1.006.00";
            DadosFast.RecebeSobrecarga = false;
            DadosFast.TrabalhaComIN_RDC_429 = true;
            DadosFast.VersaoBalancaCompativelComIN_RDC_429 = "UnoLigh_1117_V1.007.00";
            DadosFast.FazControleImpressaoLactoseGalactose = true;
            DadosFast.VersaoBalancaControleImpressaoLactoseGalactose = "UnoLight_1119_V1.003.00";
            DadosFast.TrabalhaComFracaoMedidaCaseiraPersonalizada = true;
            DadosFast.VersaoBalancaTrabalhaComFracaoMedidaCaseiraPersonalizada = "UnoLigh_1117_V1.006.01";
            DadosFast.DeteccaoDesempenhoRedeAutomatico = true;            
            DadosFast.VersaoBalancaCompativelDeteccaoDesempenhoRedeAutomatico = "UnoLight_1119_V1.004.00";
        }

        protected override void AvaliaAlterarVelocidadeAposVerificarEstadoBalanca()
        {
            // A null InformacoesBalanca makes the ?? yield false, so nothing changes unless
            // ConteudoDMP is true.
            if (this.InformacoesBalanca?.ConteudoDMP ?? false)
            {

                if (string.IsNullOrEmpty(this.InformacoesBalanca.InformacoesDMP.VersaoWifiWeb))
                {
                    return;
                }
                if (this.InformacoesBalanca.InformacoesDMP.VersaoWifiWeb.StartsWith("V1.004.00"))
                {                    
                    // Both counters are lowered only when above the cap: the inherited 24000
                    // becomes 1400, and a value of 1400 or less is kept as it is.
                    if(this.QTD_BYTES_POR_FRAME > 1400)
                    {
                        this.QTD_BYTES_POR_FRAME = 1400;
                        this.QTD_BYTES_POR_FRAME_ORIGINAL = 1400;
                    }
                }

            }
        }

    }
}
