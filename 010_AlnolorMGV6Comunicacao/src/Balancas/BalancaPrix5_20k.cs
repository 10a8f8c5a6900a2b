using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 5 com protocolo 0x14 e 20000 Barcode Memories
    /// </summary>
    public class BalancaPrix5_20k : BalancaPrixDMP
    {
        public BalancaPrix5_20k()
            : base()
        {
            // This model has 20000 data memories but keeps the BalancaPrixDMP frame size. Only the
            // timeouts are set here.
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740983071);
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.ArquivoFirmwareDisplay = StringDecoder.GetString(-1740981363);
            DadosFast.RecebeSobrecarga = true;
            
            // The longer 20k timeouts are for loads that carry the larger data set.
            TimeOutCargaAlterados = CONSTANTES.TIMEOUT_COMUNICACAO_ALTERADOS_P5_20k;
            TimeOutCargaCompleta = CONSTANTES.TIMEOUT_COMUNICACAO_P5_20k;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
        }

        /// <summary>
        /// Converte os valores binários no formato da Prix 5 20k que está como:
        /// MSB LSB
        /// </summary>
        /// <param name="valorBinario">Valor binário vindo da balança.</param>
        /// <returns>Novo array de bytes.</returns>
        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            // This keeps the first two bytes in MSB, LSB order. Input shorter than two bytes
            // throws IndexOutOfRangeException.
            return new byte[2] { valorBinario[0], valorBinario[1] };
        }

    }
}
