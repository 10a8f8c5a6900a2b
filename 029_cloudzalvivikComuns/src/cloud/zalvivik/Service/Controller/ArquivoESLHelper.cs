using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Utilitários compartilhados pelos serviços de ESL baseados em arquivo
    /// locais suportados pelo MGV.
    /// </summary>
    public static class ArquivoESLHelper
    {
        /// <summary>
        /// Busca na pasta informada o arquivo mais recente batendo pelas extensões.
        /// </summary>
        public static string ObterArquivoMaisRecente(string pasta, string[] extensoes)
        {
            // A missing folder gives null, the same result as a folder with no matching file.
            if (!Directory.Exists(pasta)) return null;

            FileInfo maisRecente = null;
            var diretorio = new DirectoryInfo(pasta);
            // Extensions are used as search patterns, so they must carry wildcards such as
            // "*.txt"; a file that matches two patterns is simply compared twice.
            foreach (var extensao in extensoes)
            {
                var arquivos = diretorio.GetFiles(extensao, SearchOption.TopDirectoryOnly);
                foreach (var arquivo in arquivos)
                {
                    // Strict greater-than keeps the first file found on a timestamp tie.
                    if (maisRecente == null || arquivo.LastWriteTimeUtc > maisRecente.LastWriteTimeUtc)
                        maisRecente = arquivo;
                }
            }

            return maisRecente is null ? null : maisRecente.FullName;
        }

        /// <summary>
        /// Converte os campos de um registro do arquivo em pares de nome de campo/valor
        /// usando os mapeamentos da configuração.
        /// </summary>
        public static Dictionary<string, string> MontarRegistroDelimitado(string[] campos, CfgIntegracaoESLTO configuracao)
        {
            var registro = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (configuracao.Mapeamentos is null) return registro;

            foreach (var mapeamento in configuracao.Mapeamentos)
            {
                // Column indexes are zero-based; a mapping whose column is past the end of a short
                // line is skipped, not filled with ValorPadrao.
                if (mapeamento.OrdemColuna >= 0 && mapeamento.OrdemColuna < campos.Length)
                {
                    // A later mapping with the same CampoOrigem overwrites the earlier one, since
                    // keys ignore case.
                    registro[mapeamento.CampoOrigem] = campos[mapeamento.OrdemColuna].Trim();
                }
            }
            return registro;
        }
    }
}
