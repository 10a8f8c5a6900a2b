using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IContainerNegocio : IDisposable
	{
		/// <summary>
		/// Verifica se loja existe
		/// </summary>
		/// <param name="loja"></param>
		/// <returns></returns>
		bool VerificarLojaExiste(int loja);

		/// <summary>
		/// Valida o acesso a loja
		/// </summary>
		/// <param name="loja"></param>
		/// <returns></returns>
		bool ValidarAcessoLoja(int loja);

		/// <summary>
		/// Valida se a funcionalidade existe na licenca
		/// </summary>
		/// <param name="acesso"></param>
		/// <returns></returns>
		bool ValidaPermissaoFuncionalidade(TipoAcessoEnum acesso);

		/// <summary>
		/// Recupera a instancia do objeto de negocio
		/// </summary>
		/// <param name="type"></param>
		/// <param name="parametros"></param>
		/// <returns></returns>
		object GetInstanceOfNegocio(Type type, params object[] parametros);
	}
}
