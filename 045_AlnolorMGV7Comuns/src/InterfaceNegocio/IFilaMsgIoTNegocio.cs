/*
 * Contract for an IoT message queue: unsent messages, a DataTable view, removal of old, single or
 * all messages, and a duplicate check by store, scale and message sequence.
 */
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IFilaMsgIoTNegocio : IAbstractNegocio,INegocio, ICadastro, IAcessoBanco, System.IDisposable
	{
		FilaMsgIoTTO Entidade { get; set; }

		List<FilaMsgIoTTO> SelecionaMsgsNaoEnviadas();

		System.Data.DataTable ConsultaMensagens();

		void LimpaMensagensVelhas();

		void ExcluiRegistro(long codigo);

		void ApagaTodasMensagens();

		bool VerificaMsgJaExiste(int loja, int balanca, int seqMsg);
	}
}
