using System;
using System.IO;

namespace cloud.zalvivik.comuns.arquivo
{
    /// <summary>
    /// Firmware files DadosRedeFast sends to the scale and display (missing from the cloud
    /// library it names): the file is read whole; a missing or unreadable file gives an empty
    /// array and the reason in retorno.
    /// </summary>
    internal static class Firmware
    {
        public static byte[] ObtemFimwareBalanca(string arquivo, out string retorno)
        {
            return LeArquivo(arquivo, out retorno);
        }

        public static byte[] ObtemFimwareDisplay(string arquivo, out string retorno)
        {
            return LeArquivo(arquivo, out retorno);
        }

        /// <summary>
        /// The firmware hardkey is outside this program (no key here), so no identification is
        /// returned and DadosRedeFast sends no firmware frames.
        /// </summary>
        public static string ObtemIdentificacaoHKFirware()
        {
            return string.Empty;
        }

        private static byte[] LeArquivo(string arquivo, out string retorno)
        {
            retorno = string.Empty;
            try
            {
                return File.ReadAllBytes(arquivo);
            }
            catch (Exception ex)
            {
                retorno = ex.Message;
                return new byte[0];
            }
        }
    }
}
