/*
 * Sets up the Prix 5 model on BalancaPrixDMP with Flex data, the 60-key keyboard and label
 * optimisation, but no operators and no firmware update.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 5 com protocolo 0x14
    /// </summary>
    public class BalancaPrix5 : BalancaPrixDMP
    {
        public BalancaPrix5()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = true;
            // No firmware file is assigned, so ArquivoFirmwareBalanca keeps the base value.
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.RecebeSobrecarga = false;
            DadosFast.UtilizaOtimizacaoEtiqueta = true;
        }
    }
}
