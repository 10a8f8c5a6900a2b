/*
 * Configures the Prix4WPlus on BalancaPrixDMP with the same firmware and loader files as
 * BalancaPrix4Plus and a loader required for updates, plus a weight divisor of 100.
 */
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4WPlus : BalancaPrixDMP
    {
        public BalancaPrix4WPlus()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = true;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Plus_v7011_230821";
            DadosFast.ArquivoLoaderBalanca = "prix_4_plus_t18_loader_201102";
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }

    }
}
