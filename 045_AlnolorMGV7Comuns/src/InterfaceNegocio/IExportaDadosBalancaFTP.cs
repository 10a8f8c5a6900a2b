/*
 * Single-method contract that takes export file settings and the list of TOs to send.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IExportaDadosBalancaFTP
	{
		void ExportaParaBalancaFTP(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> lista);
	}
}
