/*
 * Extends the fast network driver with a DMP diagnostic exchange. After the inherited
 * detailed-state check succeeds, VerificaEstadoDetalhadoBalanca sends a request built by
 * SolicitaDadosDMP and polls until a reply has been decoded or TimeOutVerificacaoEstado expires.
 * When called with dadosDMP true, TrataEstadoDetalhadoBalanca unpacks the reply structure,
 * converts its text, BCD and date fields, and replaces InformacoesBalanca with the result. The
 * flags chegouDadosDMP and chegouEstadoDetalhadoBalanca carry completion between these methods.
 * Subclasses decide through VerificaSeVersaoPossuiDMP whether a missing reply clears stored DMP
 * data.
 */
using System;
using System.Threading;

using Alnolor.MGV7.Comunicacao.Handlers;
using Alnolor.Componentes.Eventos;
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System.Resources;
using EnumTipoRedeBalanca = cloud.zalvivik.MGV.Shared.Enum.EnumTipoRedeBalanca;
using EnumTipoCriptoWifiBal = cloud.zalvivik.MGV.Shared.Enum.EnumTipoCriptoWifiBal;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    public class BalancaPrixDMP : BalancaPrixRedeFast
    {
        public BalancaPrixDMP()
        { }

        /// <summary>
        /// Sends the request only after PreparaBalanca succeeds. Only part of the 10-byte buffer is
        /// used: six bytes without a transceiver and eight with one. prePosContabil travels as a
        /// single 0 or 1 byte.
        /// </summary>
        private bool SolicitaDadosDMP(bool prePosContabil)
        {
            GeraDebugComunicao(Dic.Get("gvt.geraDbgRequestDMP"));
            bool resultado = false;
            bool preparaBalanca = PreparaBalanca();
            if (preparaBalanca)
            {
                byte[] txBuf = new byte[10];
                int indice = 0;
                if (Transceptor == 0)
                {
                    GeraDebugComunicao(Dic.Get("gvt.geraDbgEnviarSocket1"));
                    txBuf[indice++] = (byte)'S';
                    txBuf[indice++] = (byte)'i';
                    txBuf[indice++] = (byte)0;
                    txBuf[indice++] = (byte)1;

                    txBuf[indice++] = balBCD[0];
                    txBuf[indice++] = (byte)Convert.ToInt32(prePosContabil);
                }
                else
                {
                    GeraDebugComunicao(Dic.Get("gvt.geraDbgEnviarSocket3"));
                    txBuf[indice++] = (byte)'S';
                    txBuf[indice++] = (byte)'é';
                    txBuf[indice++] = (byte)0;
                    txBuf[indice++] = (byte)3;
                    txBuf[indice++] = hostBCD[0];
                    txBuf[indice++] = balBCD[0];
                    txBuf[indice++] = (byte)Convert.ToInt32(prePosContabil);
                    txBuf[indice++] = (byte)Convert.ToInt32(prePosContabil);
                }

                resultado = EnviaDados(txBuf, indice);
            }

            return resultado;
        }
        /// <summary>
        /// Turns the BCD load number into an int. The ASCII buffer is twice the input length
        /// because each BCD byte holds two digits; if the text comes out as "0123", the result is
        /// 123. Non-digit text throws, and the caller's catch turns that into a false result.
        /// </summary>
        private int ConverteNumeroCarga(byte[] ncarga)
        {
            byte[] resultado = new byte[ncarga.Length * 2];
            Metodos.BcdToAscii(ncarga, ncarga.Length, resultado);

            string ncargaStr = Metodos.ConvertByteListToString(resultado);
            int ncargaInt = Convert.ToInt32(ncargaStr);

            return ncargaInt;
        }
        /// <summary>
        /// Removes every NUL character, not only trailing padding, so fixed-width fields become
        /// plain strings.
        /// </summary>
        private string ConverteTextoDMP(byte[] voltext)
        {
            string textPadrao = Metodos.ConvertByteListToString(voltext).Replace("\0", string.Empty);
            return textPadrao;
        }

        /// <summary>
        /// Reads day, month and two-digit year from the first six characters and rebuilds them as
        /// day/month/year without leading zeros, so a day of "05" becomes "5". An empty field, a
        /// field shorter than six characters, or any conversion error returns null instead of
        /// throwing.
        /// </summary>
        private DateTime? ConverteDataDMP(byte[] date)
        {
            try
            {
                string dateStr = ConverteTextoDMP(date);
                if (!String.IsNullOrEmpty(dateStr))
                {
                    int dia = Convert.ToInt32(dateStr.Substring(0,2));
                    int mes = Convert.ToInt32(dateStr.Substring(2, 2));
                    int ano = Convert.ToInt32(dateStr.Substring(4, 2));
                    string dateUs = dia.ToString() + "/" +  mes.ToString() + "/" + ano.ToString();
                    return Funcoes.ConvertParaDateTimeBR(dateUs);  
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        protected override bool TrataEstadoDetalhadoBalanca(byte[] linha, bool dadosDMP = false)
        {
            bool estadoDetalhado;
            // Non-DMP replies go unchanged to the base handler.
            if (!dadosDMP)
            {
                estadoDetalhado = base.TrataEstadoDetalhadoBalanca(linha);
            }
            else
            {
                try
                {
                    // The reply bytes are copied into the structure through a boxed object because
                    // the helper takes its target by reference as object. Unboxing afterwards
                    // retrieves the filled copy.
                    Alnolor.MGV7.Comunicacao.RedeFast.Estruturas.INFORMACAO_BALANCA estado = new Alnolor.MGV7.Comunicacao.RedeFast.Estruturas.INFORMACAO_BALANCA();
                    object estadoObj = estado;
                    Metodos.ByteArrayToStructure(linha, ref estadoObj);
                    estado = (Alnolor.MGV7.Comunicacao.RedeFast.Estruturas.INFORMACAO_BALANCA)estadoObj;

                    // InformacoesBalanca is replaced before any field is converted. A conversion
                    // that throws later therefore leaves a partly filled object in place while the
                    // method returns false.
                    InformacoesBalanca = new EstadoBalanca();
                    InformacoesBalanca.ConteudoDMP = true;
                    InformacoesBalanca.InformacoesDMP = new InformacoesDMPTO();
                    InformacoesBalanca.InformacoesDMP.TipoBalanca = ((TipoBalancaEnum)estado.TipoBalanca);
                    InformacoesBalanca.InformacoesDMP.VersaoBalanca = ConverteTextoDMP(estado.VersaoBalanca);
                    InformacoesBalanca.InformacoesDMP.VersaoIPD = ConverteTextoDMP(estado.VersaoIPD);
                    InformacoesBalanca.InformacoesDMP.VersaoWifiWeb = ConverteTextoDMP(estado.VersaoWifiWeb);
                    InformacoesBalanca.InformacoesDMP.VersaoSO = ConverteTextoDMP(estado.VersaoSO);
                    InformacoesBalanca.InformacoesDMP.Idioma = (EnumIdiomaBalanca)estado.Idioma;
                    InformacoesBalanca.InformacoesDMP.TipoExportacao = (EnumModoExportacaoBalanca)estado.TipoExportacao;
                    InformacoesBalanca.InformacoesDMP.EndRede = Convert.ToByte(ConverteTextoDMP(estado.EndRede));
                    InformacoesBalanca.InformacoesDMP.Depto = estado.Depto;
                    InformacoesBalanca.InformacoesDMP.ncarga = ConverteNumeroCarga(estado.ncarga);
                    InformacoesBalanca.InformacoesDMP.TipoRede = (EnumTipoRedeBalanca)estado.TipoRede;
                    InformacoesBalanca.InformacoesDMP.MacAddressWifi = ConverteTextoDMP(estado.MacAddressWifi);
                    InformacoesBalanca.InformacoesDMP.IP = ConverteTextoDMP(estado.IP);
                    InformacoesBalanca.InformacoesDMP.Mask = ConverteTextoDMP(estado.Mask);
                    InformacoesBalanca.InformacoesDMP.Gateway = ConverteTextoDMP(estado.Gateway);
                    InformacoesBalanca.InformacoesDMP.IPPorta = Convert.ToInt32(ConverteTextoDMP(estado.IPPorta));
                    InformacoesBalanca.InformacoesDMP.ChaveCripto = ConverteTextoDMP(estado.ChaveCripto);
                    InformacoesBalanca.InformacoesDMP.IPGerenciadorWeb = ConverteTextoDMP(estado.IPGerenciadorWeb);
                    InformacoesBalanca.InformacoesDMP.WIFI_SSID = ConverteTextoDMP(estado.WIFI_SSID);
                    InformacoesBalanca.InformacoesDMP.WIFI_OWNCHAN = Convert.ToInt32(Metodos.NullAsInt(ConverteTextoDMP(estado.WIFI_OWNCHAN), 0));
                    InformacoesBalanca.InformacoesDMP.WIFI_WEP_FLAG = (EnumTipoCriptoWifiBal)Convert.ToInt32(Metodos.NullAsInt(Metodos.ConvertByteListToString(estado.WIFI_OWNCHAN), 0));
                    InformacoesBalanca.InformacoesDMP.IP_MIT = ConverteTextoDMP(estado.IP_MIT);
                    InformacoesBalanca.InformacoesDMP.IPPorta_MIT = Convert.ToInt32(Metodos.NullAsInt(ConverteTextoDMP(estado.IPPorta_MIT), 0));
                    InformacoesBalanca.InformacoesDMP.DataHoraUltimaCalibracao = ConverteDataDMP(estado.DataHoraUltimaCalibracao);
                    InformacoesBalanca.InformacoesDMP.DataHoraUltimaManutencao = ConverteDataDMP(estado.DataHoraUltimaManutencao);
                    InformacoesBalanca.InformacoesDMP.TemperaturaCPU = estado.TemperaturaCPU;
                    InformacoesBalanca.InformacoesDMP.ProcessamentoCPU = estado.ProcessamentoCPU;
                    InformacoesBalanca.InformacoesDMP.ErrosIntegridade = estado.ErrosIntegridade;
                    InformacoesBalanca.InformacoesDMP.NumeroEtiqueta = estado.NumeroEtiqueta;
                    InformacoesBalanca.InformacoesDMP.ContadorEtiquetasImpressas = estado.ContadorEtiquetasImpressas;   
                    InformacoesBalanca.InformacoesDMP.QualidadeSinalWifi = estado.QualidadeSinalWifi;                    
                    InformacoesBalanca.Balanca = Codigo;
                    InformacoesBalanca.Transceptor = Transceptor;
                    InformacoesBalanca.NumeroCargaBalanca = InformacoesBalanca.InformacoesDMP.ncarga.ToString();
                    InformacoesBalanca.NumeroEtiquetasImpressas = InformacoesBalanca.InformacoesDMP.ContadorEtiquetasImpressas.ToString();
                    // Copying the DMP version into Versao makes subclass version checks use the
                    // version reported in the DMP reply.
                    InformacoesBalanca.Versao = InformacoesBalanca.InformacoesDMP.VersaoBalanca;
                    // The event is raised before the arrival flags are set, so handlers run while
                    // chegouDadosDMP is still false.
                    GeraEventoEstadoDetalhadoBalanca();
                    chegouEstadoDetalhadoBalanca = true;
                    chegouDadosDMP = true;
                    estadoDetalhado = chegouDadosDMP;
                }
                catch (Exception ex)
                {
                    GeraDebugComunicao(Dic.Get("gvt.errDadosDMP") + ex.Message);
                    estadoDetalhado = false;
                }
            }
            return estadoDetalhado;
        }
        /// <summary>
        /// Returns the base check's result, so a DMP reply that never arrives does not make this
        /// method fail.
        /// </summary>
        protected override bool VerificaEstadoDetalhadoBalanca(bool atualizaEstado, int tentativa)
        {
            // Cleared first so that a reply decoded in an earlier call cannot end this call's wait
            // early.
            chegouDadosDMP = false;
            chegouEstadoDetalhadoBalanca = base.VerificaEstadoDetalhadoBalanca(atualizaEstado, tentativa);

            bool resultado = chegouEstadoDetalhadoBalanca;
            if (chegouEstadoDetalhadoBalanca)
            {
                chegouDadosDMP = false;
                bool dadosDMP = SolicitaDadosDMP(false);
                if (dadosDMP)
                {
                    TimeSpan ts = new TimeSpan();
                    long inicio = DateTime.Now.Ticks;
                    // Polls every 10 ms. Each pass lets
                    // MonitoraRetornoPedidoDetalhadoEstadoBalanca process incoming data and, when
                    // atualizaEstado is true, reports progress from the elapsed time. The loop
                    // ends when chegouDadosDMP turns true or the elapsed milliseconds reach
                    // TimeOutVerificacaoEstado; a 10000 timeout allows at most about 1000 passes.
                    do
                    {
                        Thread.Sleep(10);
                        MonitoraRetornoPedidoDetalhadoEstadoBalanca();
                        ts = new TimeSpan(DateTime.Now.Ticks - inicio);
                        if (atualizaEstado)
                        {
                            MarcaEstadoBalanca(tentativa, PorcentagemCompletaVerificacaoEstado(ts.TotalMilliseconds), EstadoBalanca);
                        }
                    } while (!chegouDadosDMP && (ts.TotalMilliseconds < TimeOutVerificacaoEstado));
                }
            }
            // Stored DMP data for this scale is cleared only when no reply arrived and the
            // subclass reports that the version supports DMP. This also happens after a failed
            // base check or failed request, because chegouDadosDMP stays false in those cases.
            if (!chegouDadosDMP && VerificaSeVersaoPossuiDMP())
            {
                ChamaEventoLimpezaDadosDmp(Codigo);
            }

            return resultado;
        }

        /// <summary>
        /// Returns false here, so without an override a missing DMP reply never raises the clearing
        /// event.
        /// </summary>
        protected virtual bool VerificaSeVersaoPossuiDMP()
        {
            return false;
        }
    }
}
