/*
 * Data holder for a logged-in device lookup: a user sequence number, a device string, a user type
 * and the device OS, each behind an unchecked get/set property.
 */
using cloud.zalvivik.comuns.portable.Enums;
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroConsultaDispositivoLogadoTO
	{
		private int lyUsuarioGuardianFacilSequencial;

		private string lsDispositivo;

		/// <summary>
		/// TipoUsuario is a plain int with no range enforced.
		/// </summary>
		private int lyTipoUsuario;

		private string lsSODispositivo;

		public CaminhoneiroConsultaDispositivoLogadoTO()
		{
		}

		public int UsuarioGuardianFacilSequencial
		{
			get => lyUsuarioGuardianFacilSequencial;
			set => lyUsuarioGuardianFacilSequencial = value;
		}

		public string Dispositivo
		{
			get => lsDispositivo;
			set => lsDispositivo = value;
		}

		public int TipoUsuario
		{
			get => lyTipoUsuario;
			set => lyTipoUsuario = value;
		}

		public string SODispositivo
		{
			get => lsSODispositivo;
			set => lsSODispositivo = value;
		}
	}
}
