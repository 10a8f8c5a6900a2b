/*
 * Contract for a communication state with a description and an int value, looked up by code into
 * an EstadoComunicacaoTO.
 */
using System;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IEstadoComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		string Descricao { get; set; }

		int Valor { get; set; }

		EstadoComunicacaoTO SelecionaPorCodigo(int codigoEstadoComunicacao);
	}
}
