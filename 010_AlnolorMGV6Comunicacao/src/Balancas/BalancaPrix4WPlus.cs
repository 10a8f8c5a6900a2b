/*
 * Sets up the Prix 4W Plus model on BalancaPrixDMP. It matches BalancaPrix4Plus, including its
 * firmware and loader ids, apart from the weight divisor.
 */
using Alnolor.MGV6.Comunicacao.Eventos.Args;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4W Plus com protocolo 0x14
    /// </summary>
    public class BalancaPrix4WPlus : BalancaPrixDMP
    {
        public BalancaPrix4WPlus()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = true;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981676);
            DadosFast.ArquivoLoaderBalanca = StringDecoder.GetString(-1740981702);
            // DivisorPesoBalanca 100 is the only assignment that differs from BalancaPrix4Plus.
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
