/*
 * Configures the Prix4WDue on BalancaPrixDMP with flex data, operators, 60-key keyboard and
 * firmware updates. It sets accent removal in the constructor, disables the tare interval and uses
 * a weight divisor of 100.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix4WDue : BalancaPrixDMP
    {
        public BalancaPrix4WDue()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = "MGVPrix4Due_v71_270521";
            DadosFast.TipoRemocaoAcentuacao = Alnolor.MGV7.Comuns.Enums.TipoRemocaoAcentuacaoEnum.semAcentos;
            DadosFast.TrabalhaComIntervaloDeTara = false;
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }

    }
}
