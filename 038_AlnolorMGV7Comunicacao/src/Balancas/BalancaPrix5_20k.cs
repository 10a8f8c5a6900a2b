/*
 * Configures the Prix5_20k on BalancaPrixDMP with PossuiDados20000, flex data, operators, 60-key
 * keyboard, firmware and display updates and overload. It raises the load timeouts and cuts binary
 * values to two bytes, as BalancaPrix5Plus does.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5_20k : BalancaPrixDMP
    {
        public BalancaPrix5_20k()
        {
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix5_Trend_15L_BZ_V708_210510";
            DadosFast.PodeAtualizarDisplay = true;
            DadosFast.ArquivoFirmwareDisplay = "MGVPrixWeb_8609_v01030";
            DadosFast.RecebeSobrecarga = true;

            TimeOutCargaAlterados = 32000;
            TimeOutCargaCompleta = 16000;
            TimeOutVerificacaoEstado = CONSTANTES.TIMEOUT_COMUNICACAO;
            TimeOutRecepcao = CONSTANTES.TIMEOUT_COMUNICACAO;
        }

        protected override byte[] ObtemValorDoBinario(byte[] valorBinario)
        {
            // Takes bytes 0 and 1 of the input into a new array: a longer input loses its tail,
            // and one with fewer than two bytes throws IndexOutOfRangeException.
            byte[] Resultado = new byte[2] { 0x00, valorBinario[1] };

            Resultado[0] = valorBinario[0];

            return Resultado;
        }

    }
}
