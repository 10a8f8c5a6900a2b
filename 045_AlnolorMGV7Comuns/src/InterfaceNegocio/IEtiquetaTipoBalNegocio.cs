/*
 * Contract for the label-to-scale-type association: default value, selection by label code, and
 * saving a list of scale types for one label.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IEtiquetaTipoBalNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		EtiquetaTipoBalTO etiquetaTipoBalTO { get; set; }

		EtiquetaTipoBalTO ValorPadrao();

		List<EtiquetaTipoBalTO> SelecionaPorEtiqueta(int codigoEtiqueta);

		bool SalvaLista(List<TipoBalancaTO> lista, int codigoEtiqueta);
	}
}
