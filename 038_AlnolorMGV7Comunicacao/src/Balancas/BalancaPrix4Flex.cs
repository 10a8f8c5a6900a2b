/*
 * Configures the Prix4Flex on BalancaPrixDMP with flex data and label optimisation, and with no
 * operators, 60-key keyboard, overload or firmware update, so no firmware file is named.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4Flex : BalancaPrixDMP
    {
        public BalancaPrix4Flex()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = string.Empty;
            DadosFast.UtilizaOtimizacaoEtiqueta = true;
            DadosFast.RecebeSobrecarga = false;
        }


    }
}
