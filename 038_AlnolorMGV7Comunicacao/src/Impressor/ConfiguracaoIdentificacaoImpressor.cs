/*
 * Reads a USB printer's identification reply and makes sure it carries a code in the expected
 * pattern, writing a new code when it does not. BuscaArquivosImpressor opens a connection, sends a
 * fixed byte command, collects the reply, closes the connection and searches the reply with a
 * regular expression. If there is no match, it opens a second connection to send a generated code
 * and returns that code alongside the raw reply. Every step treats a USB token of 0 as a failed
 * connection.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Comunicacao.Impressor
{
    public static class ConfiguracaoIdentificacaoImpressor
    {

        /// <summary>
        /// Executa Comandos de Configuração para o correto funcionamento do impressor
        /// </summary>
        private static string CodificacaoIdentificacaoImpressorNaTabela()
        {
            // AbreConexaoUSB returns 0 when the native open fails, so 0 means there is no printer
            // connection and the method returns null without sending anything.
            ushort tokenConexaoUSB = EnvioComandosTSPL.AbreConexaoUSB();

            if (tokenConexaoUSB == 0)
                return null;

            StringBuilder codigoIdentificacao = new StringBuilder();
            Guid idGuid = Guid.NewGuid();

            // The code is the fixed prefix plus the first six characters of a new GUID's text,
            // which are hexadecimal digits. This gives a 14-character code that changes on each
            // call.
            codigoIdentificacao.Append("PRIRALIX");
            codigoIdentificacao.Append(idGuid.ToString().Substring(0, 6));

            StringBuilder comandoCodigoImpressor = new StringBuilder();
            comandoCodigoImpressor.AppendLine("!P" + codigoIdentificacao.ToString() + ",0");
            comandoCodigoImpressor.AppendLine("^XZ");
            comandoCodigoImpressor.AppendLine("!RESET");

            // The connection is closed whether or not the send worked. The code is returned only
            // when EnviaComandosImpressor reports success, which it does unless the write throws.
            bool enviado = EnvioComandosTSPL.EnviaComandosImpressor(comandoCodigoImpressor.ToString(), tokenConexaoUSB);

            EnvioComandosTSPL.FechaConexaoUSB(tokenConexaoUSB);

            if (enviado)
                return codigoIdentificacao.ToString();
            else
                return null;
        }

        /// <summary>
        /// Returns the full raw reply and the matched or newly written code. Both are null when no
        /// connection opens or the query send fails, and the second is null when writing a new code
        /// fails.
        /// </summary>
        public static (string codigoAtualImpressor, string codigoNaTabelaImpressor) BuscaArquivosImpressor()
        {
            ushort tokenConexaoUSB = EnvioComandosTSPL.AbreConexaoUSB();

            if (tokenConexaoUSB == 0)
                return (null, null);

            string codigoAtualImpressor = RecebeRetornoConfiguracao(new byte[] { 0x7E, 0x21, 0x46, 0x0D, 0x0A }, tokenConexaoUSB);
            
            // A null reply has already closed the connection.
            if (codigoAtualImpressor == null) return (null, null);
            // The connection must be closed here, before the lookup, because
            // CodificacaoIdentificacaoImpressorNaTabela opens its own connection.
            EnvioComandosTSPL.FechaConexaoUSB(tokenConexaoUSB);
            
            string codigoSalvoSP = ProcuraCodigoIdentificacaoSP(codigoAtualImpressor);

            if (codigoSalvoSP == null)
                codigoSalvoSP = CodificacaoIdentificacaoImpressorNaTabela();                

            return (codigoAtualImpressor, codigoSalvoSP);            
        }

        /// <summary>
        /// Captura a resposta da codificação.
        /// </summary>
        /// <param name="comandoBytes">Bytes a serem enviados para a impressora.</param>
        /// <param name="tokenConexaoUSB">Token de conexão no USB.</param>
        private static string RecebeRetornoConfiguracao(byte[] comandoBytes, ushort tokenConexaoUSB)
        {
            bool enviado = EnvioComandosTSPL.EnviaComandosByteImpressor(comandoBytes, tokenConexaoUSB);

            string respostaCompleta = string.Empty;
            string respostaLoop = string.Empty;

            if (!enviado)
            {
                EnvioComandosTSPL.FechaConexaoUSB(tokenConexaoUSB);

                return null;
            }

            // Chunks are appended until a read returns nothing or the last character of a chunk
            // has the byte value 0x1A. If the first read returns nothing, the result is an empty
            // string, not null.
            do
            {
                respostaLoop = EnvioComandosTSPL.RecebeRespostaImpressor(tokenConexaoUSB);

                if (respostaLoop != null)
                    respostaCompleta += respostaLoop;

            }
            while (respostaLoop != null && (byte)respostaLoop.Last() != 0x1A);

            return respostaCompleta;
        }



        /// <summary>
        /// Método usa regular Expression para capturar apenas a codificação do protocolo em PRIRALIX.
        /// </summary>
        /// <param name="identificacaoCompleta">String do equipamento.</param>
        /// <returns>Codigo encontrado.</returns>
        private static string ProcuraCodigoIdentificacaoSP(string identificacaoCompleta)
        {
            if (string.IsNullOrEmpty(identificacaoCompleta))
                return null;

            // Matches an exclamation mark followed by digit, digit, digits, digits and letters,
            // separated by commas. For a reply containing "!1,2,30,40,ABC", the returned value is
            // "!1,2,30,40,ABC", including the leading mark.
            Regex regex = new Regex(@"!(\d,\d,\d+,\d+,[a-zA-Z]+)+", RegexOptions.IgnoreCase);
            Match match = regex.Match(identificacaoCompleta);

            if (!match.Success)
            {
                return null;
            }
            return match.Value;
        }
    }
}
