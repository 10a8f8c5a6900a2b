/*
 * Contract for device records: clear licence data, get the store for a device string, and read an
 * inventory date that may be null.
 */
using System;

using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
	public partial interface IDispositivoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
	{
		void LimpaInformacoesLicenca();
		int ObtemLojaPorDispositivo(string dispositivo);

		DateTime? VerificarDataInventario(string deviceID);
	}
}
