/*
 * Line-level file layout contract: LeLinha turns one text line into an AbstractTO for a
 * unidadeNegocio, and EscreveLinha writes a TO to a StreamWriter.
 */
using System.IO;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Importacao
{
	public interface ILayoutArquivo
	{
		LogErroImportacao LogErro { get; set; }
		System.Data.SqlClient.SqlConnection ConexaoBD { get; set; }

		AbstractTO LeLinha(string linha, int unidadeNegocio);
		void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao);
	}
}
