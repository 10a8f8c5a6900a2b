/*
 * Sets up the Prix 4 N model on BalancaPrixDMP with every optional DadosFast capability assigned
 * here turned off; anything not listed keeps the base default.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix4N : BalancaPrixDMP
    {
        public BalancaPrix4N()
            : base()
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
