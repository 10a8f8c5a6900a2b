using System;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.WebService.Negocio.MGVService;

namespace Alnolor.MGV7.WebService.Negocio
{
    /// <summary>
    /// Verifica se o MGVService de um endereco responde.
    /// </summary>
    public static class WebServiceController
    {
        public static bool VerificaConexao(string endereco, int porta, EnumProtocolo protocolo, bool geraLog)
        {
            string versao;
            return VerificaConexao(endereco, porta, protocolo, out versao, geraLog);
        }

        /// <summary>
        /// true quando o servico responde; versao recebe o ObtemVersao dele.
        /// </summary>
        public static bool VerificaConexao(string endereco, int porta, EnumProtocolo protocolo, out string versao, bool geraLog)
        {
            versao = string.Empty;
            MGVServiceClient cliente;
            string erro;
            if (!WSClientHelper.InicialServico(protocolo, endereco, porta, endereco, out cliente, out erro))
            {
                if (geraLog)
                    LoggerApp.GeraLog(erro, CategoriaLogAplicacao.ErroWebService, true, true);
                return false;
            }

            try
            {
                versao = cliente.ObtemVersao();
                cliente.Close();
                return true;
            }
            catch (Exception ex)
            {
                cliente.Abort();
                if (geraLog)
                    LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.ErroWebService, true, true);
                return false;
            }
        }

        /// <summary>
        /// Manda ao MGVService de endereco:porta o servico desta maquina (host, porta, protocolo e
        /// palavra-chave) para a unidade logada; false quando o servico nao responde.
        /// </summary>
        public static bool ImportaConfiguracaoServico(string endereco, int porta, EnumProtocolo protocolo, string palavraChave,
            string hostLocal, int portaLocal, EnumProtocolo protocoloLocal, string palavraChaveLocal)
        {
            MGVServiceClient cliente;
            string erro;
            if (!WSClientHelper.InicialServico(protocolo, endereco, porta, endereco, out cliente, out erro))
            {
                LoggerApp.GeraLog(erro, CategoriaLogAplicacao.ErroWebService, true, true);
                return false;
            }

            try
            {
                cliente.ImportaConfiguracaoServico(InformacoesMGV.CodigoLojaOuMatriz(), palavraChaveLocal, portaLocal, (int)protocoloLocal, hostLocal);
                cliente.Close();
                return true;
            }
            catch (Exception ex)
            {
                cliente.Abort();
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.ErroWebService, true, true);
                return false;
            }
        }
    }
}
