/*
 * Sets up the Prix 4W Due model on BalancaPrixDMP. It shares the firmware id of BalancaPrix4Due
 * but fixes its behaviour at construction time.
 */
using Alnolor.MGV6.Comunicacao.BalancaPrix;
using Alnolor.MGV6.Comunicacao.Eventos.Args;
using Alnolor.MGV6.Comunicacao.Utils;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comunicacao.Balancas
{
    /// <summary>
    /// Balança Prix 4W Due com protocolo 0x14
    /// </summary>
    public class BalancaPrix4WDue : BalancaPrixDMP
    {
        public BalancaPrix4WDue()
            : base()
        {
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = StringDecoder.GetString(-1740981624);
            // Accent removal is fixed here for all versions, whereas BalancaPrix4Due picks it per
            // version before transmission; the tara interval is also off.
            DadosFast.TipoRemocaoAcentuacao = TipoRemocaoAcentuacaoEnum.RemoverAcentuacaoComFuncoesAlnolor;
            DadosFast.TrabalhaComIntervaloDeTara = false;
            DivisorPesoBalanca = 100;
            DadosFast.RecebeSobrecarga = false;
        }
    }
}
