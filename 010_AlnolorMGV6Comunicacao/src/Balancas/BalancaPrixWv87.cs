/*
 * Configures a Wv87 scale on top of BalancaPrix5PlusLC. It sets the weight divisor to 100, points
 * both firmware files at the firmware directory, and always reports DMP support.
 */
namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrixWv87 : BalancaPrix5PlusLC
    {
        #region Construtores
        public BalancaPrixWv87() : base()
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
