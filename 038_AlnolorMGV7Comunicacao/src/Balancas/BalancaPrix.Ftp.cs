using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using Alnolor.Componentes.Eventos;

namespace Alnolor.MGV7.Comunicacao.Balancas
{
    /// <summary>
    /// Index of the remote data the MTA scales clear before a state request.
    /// </summary>
    public enum INDEX_ACAO_PARA_APAGAR_ARQUIVOS : byte
    {
        ESTADO = 1
    }

    /// <summary>
    /// File-transfer link of the scales that take their loads as files (FabricaBalanca sets
    /// IpServidorFTP; the file-transfer drivers set user, password and timeout): plain FTP to the
    /// scale through FtpWebRequest. Declared in no copy of the drivers; the members are the ones
    /// they call.
    /// </summary>
    public partial class BalancaPrix
    {
        public string IpServidorFTP { get; set; }
        public string UsuarioFTP { get; set; } = "anonymous";
        public string SenhaFTP { get; set; } = string.Empty;
        public int TimeOutFTP { get; set; } = 30000;
        public bool UtilizaPingParaTestarConexao { get; set; }

        // Settings of the MTA scales' transfer (packet size and pacing).
        public int TimeOutEnvioMTAEmMs { get; set; }
        public bool NotificacoesAssincronasMTA { get; set; }
        public bool SleepEntreEnvioPacotesMTA { get; set; }
        public int TempoEntreEnvioDadosMTA { get; set; }
        public short TamanhoPacoteMTA { get; set; }
        public int TamanhoVetorProtocoloMsgMTA { get; set; }
        public bool GeraLogAuditoriaMTA { get; set; }

        public event EventHandler<EventoPadrao> onErroFTP;
        public event EventHandler<EnviandoDadosFTPEvento> onEnvioDados;
        public event EventHandler<EventoPadrao> OnLogAuditoria;

        private FtpWebRequest CriaPedidoFTP(string arquivoRemoto, string metodo)
        {
            var pedido = (FtpWebRequest)WebRequest.Create(string.Format("ftp://{0}/{1}", IpServidorFTP, arquivoRemoto.TrimStart('/', '\\')));
            pedido.Method = metodo;
            pedido.Credentials = new NetworkCredential(UsuarioFTP, SenhaFTP);
            pedido.Timeout = TimeOutFTP;
            pedido.UseBinary = true;
            pedido.KeepAlive = false;
            return pedido;
        }

        private void InformaErroFTP(string operacao, string arquivo, Exception ex)
        {
            onErroFTP?.Invoke(this, new EventoPadrao(operacao, arquivo, ex.Message));
        }

        /// <summary>Sends a local file to the scale under its own name.</summary>
        public bool Upload(string arquivo, bool informaErro)
        {
            try
            {
                byte[] dados = File.ReadAllBytes(arquivo);
                var pedido = CriaPedidoFTP(Path.GetFileName(arquivo), WebRequestMethods.Ftp.UploadFile);
                using (Stream destino = pedido.GetRequestStream())
                    destino.Write(dados, 0, dados.Length);
                using (pedido.GetResponse()) { }
                var evento = new EnviandoDadosFTPEvento();
                evento.Arquivo = arquivo;
                evento.TamanhoArquivo = dados.Length;
                evento.TotalEnviado = dados.Length;
                evento.PorcentagemEnviada = 100;
                onEnvioDados?.Invoke(this, evento);
                return !evento.CancelarProcesso;
            }
            catch (Exception ex)
            {
                if (informaErro)
                    InformaErroFTP("Upload", arquivo, ex);
                return false;
            }
        }

        /// <summary>Brings a file of the scale into a local folder.</summary>
        public bool Download(string arquivoRemoto, string pastaLocal)
        {
            try
            {
                var pedido = CriaPedidoFTP(arquivoRemoto, WebRequestMethods.Ftp.DownloadFile);
                Directory.CreateDirectory(pastaLocal);
                using (var resposta = pedido.GetResponse())
                using (Stream origem = resposta.GetResponseStream())
                using (var destino = File.Create(Path.Combine(pastaLocal, Path.GetFileName(arquivoRemoto))))
                    origem.CopyTo(destino);
                return true;
            }
            catch (Exception ex)
            {
                InformaErroFTP("Download", arquivoRemoto, ex);
                return false;
            }
        }

        /// <summary>Deletes a file of the scale; a missing file is no error when it may not exist.</summary>
        public bool Delete(string arquivoRemoto, bool arquivoPodeNaoExistir)
        {
            try
            {
                using (CriaPedidoFTP(Path.GetFileName(arquivoRemoto), WebRequestMethods.Ftp.DeleteFile).GetResponse()) { }
                return true;
            }
            catch (Exception ex)
            {
                if (!arquivoPodeNaoExistir)
                    InformaErroFTP("Delete", arquivoRemoto, ex);
                return false;
            }
        }

        /// <summary>True when the scale holds the file.</summary>
        public bool FileExists(string arquivoRemoto, bool arquivoPodeNaoExistir)
        {
            try
            {
                using (CriaPedidoFTP(Path.GetFileName(arquivoRemoto), WebRequestMethods.Ftp.GetFileSize).GetResponse()) { }
                return true;
            }
            catch (Exception ex)
            {
                if (!arquivoPodeNaoExistir)
                    InformaErroFTP("FileExists", arquivoRemoto, ex);
                return false;
            }
        }

        /// <summary>Names of the files in the scale's folder.</summary>
        public bool ListFiles(bool informaErro, ref List<string> arquivos)
        {
            try
            {
                var pedido = CriaPedidoFTP(string.Empty, WebRequestMethods.Ftp.ListDirectory);
                using (var resposta = pedido.GetResponse())
                using (var leitor = new StreamReader(resposta.GetResponseStream()))
                {
                    string linha;
                    while ((linha = leitor.ReadLine()) != null)
                        if (linha.Trim().Length > 0)
                            arquivos.Add(linha.Trim());
                }
                return true;
            }
            catch (Exception ex)
            {
                if (informaErro)
                    InformaErroFTP("ListFiles", string.Empty, ex);
                return false;
            }
        }

        /// <summary>Clears the remote data of the given index before a new request (the state reply file for ESTADO).</summary>
        public void ApagaPastaRemota(byte indice)
        {
            if (indice == (byte)INDEX_ACAO_PARA_APAGAR_ARQUIVOS.ESTADO)
                Delete(Alnolor.MGV7.Comuns.ConstantesComuns.ArquivoRetornoEstado, true);
        }

        /// <summary>Pings the scale up to the given number of times.</summary>
        public bool TesteConexaoComPing(int tentativas)
        {
            for (int i = 0; i < tentativas; i++)
            {
                try
                {
                    using (var ping = new Ping())
                        if (ping.Send(IpServidorFTP, 2000).Status == IPStatus.Success)
                            return true;
                }
                catch (Exception)
                {
                }
            }
            return false;
        }
    }
}
