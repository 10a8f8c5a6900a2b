/*
 * Contract whose one method returns association errors as a list of strings.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public interface IErrosAssociacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		List<string> RecuperaErrosAssociacao();
	}
}
