/*
 * Contract for a file layout: LeLinha turns one text line plus unidadeNegocio into an AbstractTO,
 * and EscreveLinha writes a TO to an export stream.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System.IO;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Interfaces
{
    public interface ILayoutArquivo
    {
        LogErroImportacao LogErro { get; set; }
        AbstractTO LeLinha(string linha, int unidadeNegocio);
        void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao);
    }
}
