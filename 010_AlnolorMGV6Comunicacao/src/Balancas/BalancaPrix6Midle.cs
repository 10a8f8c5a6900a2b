/*
 * Configures a scale driver that uses the MTA network medium. The constructor declares the data
 * sets and keyboard it supports, enables scale firmware updates but not display updates, and sets
 * the backup file name, image conversion limits, and offline audit and operator support. No
 * methods are overridden, so all transfer behavior comes from BalancaPrixMTA reading these values.
 */
using Alnolor.MGV6.Comuns;
using Alnolor.Componentes;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV6.Comunicacao.Balancas;
using Alnolor.MGV6.Comunicacao.Ipd.Map;
using Alnolor.MGV6.Comunicacao.Handlers;
using System.Drawing;
using Alnolor.MGV6.Comunicacao.TOs;
using Alnolor.MGV6.Comunicacao;
using System.Reflection.Emit;
using Alnolor.MGV6.Comuns.Utils;
using System.Net.NetworkInformation;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Funcoes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.ArquivosBalanca;
using Alnolor.Componentes.Net;
using Alnolor.Componentes.StatusBalanca;
using Alnolor.Componentes.Comunicacao.Teclado60Paginas.Map;
using Alnolor.Componentes.Logger;
using Alnolor.Componentes.Rede;
using Alnolor.MGV6.Comuns.Resources;
using Alnolor.MGV6.Comuns.EstruturasFast;
using Alnolor.Componentes.Dados.Etiquetas;
using System.Resources;
using Alnolor.MGV6.Comunicacao.Saida;
using Alnolor.MGV6.Comunicacao.Teclado60Paginas;


namespace Alnolor.MGV6.Comunicacao.Balancas
{
    public class BalancaPrix6Midle : BalancaPrixMTA
    {
        public BalancaPrix6Midle()
        {
            DadosFast.PossuiH7 = true;
            DadosFast.PossuiDados20000 = true;
            DadosFast.PossuiDadosFlex = true;
            DadosFast.PossuiOperadores = true;
            
            DadosFast.PossuiTeclado60 = true;
            DadosFast.PodeAtualizarFirmware = true;
            DadosFast.PrecisaLoader = false;
            DadosFast.ArquivoFirmwareBalanca = Dic.Get("arq.firmwareUpdateBalnPrixMTA");
            DadosFast.PodeAtualizarDisplay = false;
            // With display updates disabled, the display firmware file is left empty.
            DadosFast.ArquivoFirmwareDisplay = "";
            DadosFast.RecebeSobrecarga = true;

            TimeOutVerificacaoEstado = 10000;
            NomeArquivoBackup = Dic.Get("arq.backupWPAPrixMTA");
            DadosFast.TrabalhaComAuditoriaOffLine = true;
            DadosFast.VersaoBalancaCompativelAuditoriaOffLine = "50303M1|80303M1|";    //Somente versões V50 e V80            
 
            // Assigns the medium on the base so the inherited communication uses the MTA network
            // path.
            base.MeioComunicacao = Alnolor.Componentes.MeioComunicacao.Rede_MTA;
            DadosFast.ConverteImgConsumidorParaBmp = true;
            // Consumer images are converted to BMP and limited to 490 by 456, the same limit
            // BalancaPrix6 uses.
            DadosFast.ResolucaoMaxImgConsumidor = new Size(490, 456);

            DadosFast.TrabalhaComOperadoresOffLine = true;
            DadosFast.VersaoBalancaCompativelOperadoresOffLine = Dic.Get("balanca.vrs.versaoMinOperadoresOffLine");
            TempoEntreEnvioDadosMTA = 10;
        }

    }
}
