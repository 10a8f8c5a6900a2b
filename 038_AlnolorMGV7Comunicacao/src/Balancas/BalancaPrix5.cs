/*
 * Configures the Prix5 on BalancaPrixDMP with flex data, 60-key keyboard and label optimisation,
 * and without operators, firmware update, loader or overload.
 */
namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrix5 : BalancaPrixDMP
    {
        public BalancaPrix5()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = false;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = false;
            DadosFast.PrecisaLoader = false;
            DadosFast.RecebeSobrecarga = false;
            DadosFast.UtilizaOtimizacaoEtiqueta = true;
        }
    }
}
