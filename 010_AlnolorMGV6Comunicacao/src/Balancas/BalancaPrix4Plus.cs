/*
 * Sets up the Prix 4 Plus model on BalancaPrixDMP with Flex data and firmware updating, where a
 * firmware update also needs a loader.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Plus com protocolo 0x14
    /// </summary>
    public class BalancaPrix4Plus : BalancaPrixDMP
    {
        public BalancaPrix4Plus()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = true;
            // PrecisaLoader is true, so ArquivoLoaderBalanca is set alongside the firmware file;
            // BalancaPrix4WPlus uses the same two StringDecoder ids.
            DadosFast.PrecisaLoader = true;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981676);
            DadosFast.ArquivoLoaderBalanca = StringDecoder.GetString(-1740981702);
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
