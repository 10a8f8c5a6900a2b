/*
 * Configures the Prix4Plus on BalancaPrixDMP. Firmware can be updated but needs a loader, so both
 * a firmware file and a loader file are named; operators and overload are off.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4Plus : BalancaPrixDMP
    {
        public BalancaPrix4Plus()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = true;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Plus_v7011_230821";
            DadosFast.ArquivoLoaderBalanca = "prix_4_plus_t18_loader_201102";
            DadosFast.RecebeSobrecarga = false;
        }

    }
}
