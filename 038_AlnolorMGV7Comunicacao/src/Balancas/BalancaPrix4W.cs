/*
 * Configures the Prix4W on BalancaPrixDMP with flex data only: no firmware update or firmware
 * file, no overload, and a weight divisor of 100.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4W : BalancaPrixDMP
    {
        public BalancaPrix4W()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = string.Empty;
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
