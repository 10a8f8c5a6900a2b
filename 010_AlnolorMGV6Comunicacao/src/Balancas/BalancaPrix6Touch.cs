/*
 * Configures a scale driver on the file-transfer base BalancaPrixFTP. The constructor enables the
 * same data sets, keyboard and firmware update as the sibling drivers and disables display
 * updates. It also names the backup file and the minimum versions for tare intervals, media with
 * intervals, and offline audit.
 */
using Alnolor.MGV6.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Ipd.Map;
using Alnolor.MGV6.Comunicacao.Handlers;
using Alnolor.MGV6.Comunicacao.TOs;
using Alnolor.MGV6.Comunicacao;
using System.Reflection.Emit;
using Alnolor.MGV6.Comuns.Utils;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix6Touch : BalancaPrixFTP
    {
        public BalancaPrix6Touch()
        {
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
           
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = Dic.Get("arq.firmwareUpdateBalnPrixFTP");
            DadosFast.PodeAtualizarDisplay = false;
            DadosFast.ArquivoFirmwareDisplay = "";
            DadosFast.RecebeSobrecarga = true;
            DadosFast.VersaoBalancaCompativelComtervaloDeTara = Dic.Get("vrs.versaoPadraoCompativelComIntervaloDeTaraTEXTOPrix6FTP");
            // Media with intervals and tare intervals share one minimum-version key, so changing
            // that dictionary entry moves both thresholds together.
            DadosFast.VersaoBalancaCompativelMidiaComIntervalo = Dic.Get("vrs.versaoPadraoCompativelComIntervaloDeTaraTEXTOPrix6FTP");            

            NomeArquivoBackup = Dic.Get("arq.backupWPAPrixFTP");
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = Dic.Get("balanca.vrs.versaoMinAuditoria");

        }

    }
}
