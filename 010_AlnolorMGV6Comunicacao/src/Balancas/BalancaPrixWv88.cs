/*
 * Configures a Wv88 scale on top of BalancaPrix5PlusV88. It uses the same w87 firmware file names
 * as the Wv87 class, sets the weight divisor to 100, and always reports DMP support.
 */
namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrixWv88 : BalancaPrix5PlusV88
    {
        #region Construtores
        public BalancaPrixWv88() : base()
        {
            this.DivisorPesoBalanca = 100;
            this.DadosFast.ArquivoFirmwareBalanca = GerenciadordeArquivos.Constantes.DIRETORIO_FIRMWARE + @"\firmwarew87.tft";
            this.DadosFast.ArquivoFirmwareDisplay = GerenciadordeArquivos.Constantes.DIRETORIO_FIRMWARE + @"\firmwarew87_display.fmg";
        }
        protected override bool VerificaSeVersaoPossuiDMP()
        {
            return true;
        }
        #endregion
    }
}
