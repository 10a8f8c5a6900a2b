/*
 * Sets up the Prix 4 Flex model on BalancaPrixDMP with Flex data and label optimisation on, and
 * operators, the 60-key keyboard and firmware update off.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4 Flex com protocolo 0x14
    /// </summary>
    public class BalancaPrix4Flex : BalancaPrixDMP
    {
        public BalancaPrix4Flex()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = false;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            // Firmware updating is off, so no firmware file name is kept.
            DadosFast.ArquivoFirmwareBalanca = string.Empty;
            DadosFast.UtilizaOtimizacaoEtiqueta = true;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
