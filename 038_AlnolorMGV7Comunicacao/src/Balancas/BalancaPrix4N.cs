/*
 * Configures the Prix4N on BalancaPrixDMP with every flag it sets switched off: flex data,
 * operators, 60-key keyboard, firmware update, loader and overload.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4N : BalancaPrixDMP
    {
        public BalancaPrix4N()
        {
            DadosFast.PossuiDadosFlex = false;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
