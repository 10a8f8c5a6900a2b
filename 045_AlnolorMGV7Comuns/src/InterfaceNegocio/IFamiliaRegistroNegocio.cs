/*
 * Contract for record families: a current entity, lookup by code or of all records, export of a
 * list, and import from a StreamReader with its line count.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IFamiliaRegistroNegocio : IAbstractNegocio,INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		FamiliaRegistroTO Entidade { get; set; }

		FamiliaRegistroTO SelecionaPorCodigo(int codigo);

		List<FamiliaRegistroTO> SelecionaTodos();

		void Exportar(ExportaArquivoTO exportaArquivoTO, List<AbstractTO> registros);

		void ImportarFamiliaRegistro(System.IO.StreamReader arquivo, int qtdLinhas);
	}
}
