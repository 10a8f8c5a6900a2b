/*
 * Sets up the Prix 4 W model on BalancaPrixDMP with Flex data only and no firmware update.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix4W : BalancaPrixDMP
    {
        public BalancaPrix4W()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = string.Empty;
            // Replaces the base DivisorPesoBalanca with 100, as BalancaPrix4WDue and
            // BalancaPrix4WPlus also do.
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
