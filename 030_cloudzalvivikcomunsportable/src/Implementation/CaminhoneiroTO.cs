/*
 * Data holder for one person record: identity documents, location, company, login, photos, time
 * zone and language settings, terms acceptance and a deletion countdown. Each value sits in a
 * private field behind a get/set property with no validation or derived logic. Rules that tie
 * fields together, such as Senha matching ConfirmaSenha, are left to callers.
 */
using System;
namespace cloud.zalvivik.comuns.portable.Implementation
{
	public class CaminhoneiroTO
	{
		/// <summary>
		/// Sequencial and UsuarioSequencial are separate int ids, and both are 0 until set.
		/// </summary>
		private int lySequencial;

		private string lsNome;

		private string lsCelular;

		private string lsDocumento;

		private string lsOrgaoEmissor;

		private string lsEstadoEmissor;

		private string lsCpf;

		private string lsCnh;

		private string lsPais;

		private string lsEstado;

		private string lsCidade;

		private int lyUsuarioSequencial;

		private string lsEmpresaDescricao;

		private string lsEmpresaCnpj;

		private string lsEmail;

		/// <summary>
		/// ConfirmaSenha and Senha are plain strings stored as given; nothing here compares them.
		/// </summary>
		private string lsConfirmaSenha;

		private string lsSenha;

		/// <summary>
		/// Photo content and its file name travel as separate strings: FotoCNH goes with
		/// NomeArquivoFotoCNH, and FotoCaminhoneiroCNH goes with NomeArquivoFotoCaminhoneiroCNH.
		/// </summary>
		private string lsFotoCNH;

		private string lsNomeArquivoFotoCNH;

		private string lsFotoCaminhoneiroCNH;

		private string lsNomeArquivoFotoCaminhoneiroCNH;

		/// <summary>
		/// TimeZoneId and TimeZone are independent strings, and nothing keeps them consistent.
		/// </summary>
		private string lsTimeZoneId;

		private string lsTimeZone;

		/// <summary>
		/// TipoIdioma is an int kept next to the Idioma string; the two are not linked here.
		/// </summary>
		private int liTipoIdioma;

		private string lsIdioma;

		/// <summary>
		/// HorarioVerao is the only field with a non-default initial value, true.
		/// </summary>
		private bool llHorarioVerao = true;

		/// <summary>
		/// A nullable int, so null stays distinct from 0.
		/// </summary>
		private int? lyDiasAteAExclusao;

		private int lyIdTermoUso;

		/// <summary>
		/// TermoAceito defaults to false, and IdTermoUso is 0 until set.
		/// </summary>
		private bool llTermoAceito;
		/// <summary>
		/// Raw int user type with no range enforced.
		/// </summary>
		private int lyTipoUsuarioGuardianFacil;

		public CaminhoneiroTO()
		{
		}

		public int Sequencial
		{
			get => lySequencial;
			set => lySequencial = value;
		}

		public string Nome
		{
			get => lsNome;
			set => lsNome = value;
		}

		public string Celular
		{
			get => lsCelular;
			set => lsCelular = value;
		}

		public string Documento
		{
			get => lsDocumento;
			set => lsDocumento = value;
		}

		public string OrgaoEmissor
		{
			get => lsOrgaoEmissor;
			set => lsOrgaoEmissor = value;
		}

		public string EstadoEmissor
		{
			get => lsEstadoEmissor;
			set => lsEstadoEmissor = value;
		}

		public string Cpf
		{
			get => lsCpf;
			set => lsCpf = value;
		}

		public string Cnh
		{
			get => lsCnh;
			set => lsCnh = value;
		}

		public string Pais
		{
			get => lsPais;
			set => lsPais = value;
		}

		public string Estado
		{
			get => lsEstado;
			set => lsEstado = value;
		}

		public string Cidade
		{
			get => lsCidade;
			set => lsCidade = value;
		}

		public int UsuarioSequencial
		{
			get => lyUsuarioSequencial;
			set => lyUsuarioSequencial = value;
		}

		public string EmpresaDescricao
		{
			get => lsEmpresaDescricao;
			set => lsEmpresaDescricao = value;
		}

		public string EmpresaCnpj
		{
			get => lsEmpresaCnpj;
			set => lsEmpresaCnpj = value;
		}

		public string Email
		{
			get => lsEmail;
			set => lsEmail = value;
		}

		public string ConfirmaSenha
		{
			get
			{
				return lsConfirmaSenha;
			}
			set
			{
				lsConfirmaSenha = value;
			}
		}

		public string Senha
		{
			get
			{
				return lsSenha;
			}
			set
			{
				lsSenha = value;
			}
		}

		public string FotoCNH
		{
			get
			{
				return lsFotoCNH;
			}
			set
			{
				lsFotoCNH = value;
			}
		}

		public string NomeArquivoFotoCNH
		{
			get
			{
				return lsNomeArquivoFotoCNH;
			}
			set
			{
				lsNomeArquivoFotoCNH = value;
			}
		}

		public string FotoCaminhoneiroCNH
		{
			get
			{
				return lsFotoCaminhoneiroCNH;
			}
			set
			{
				lsFotoCaminhoneiroCNH = value;
			}
		}

		public string NomeArquivoFotoCaminhoneiroCNH
		{
			get
			{
				return lsNomeArquivoFotoCaminhoneiroCNH;
			}
			set
			{
				lsNomeArquivoFotoCaminhoneiroCNH = value;
			}
		}

		public string TimeZoneId
		{
			get
			{
				return lsTimeZoneId;
			}
			set
			{
				lsTimeZoneId = value;
			}
		}

		public string TimeZone
		{
			get
			{
				return lsTimeZone;
			}
			set
			{
				lsTimeZone = value;
			}
		}

		public int TipoIdioma
		{
			get
			{
				return liTipoIdioma;
			}
			set
			{
				liTipoIdioma = value;
			}
		}

		public string Idioma
		{
			get
			{
				return lsIdioma;
			}
			set
			{
				lsIdioma = value;
			}
		}

		public bool HorarioVerao
		{
			get
			{
				return llHorarioVerao;
			}
			set
			{
				llHorarioVerao = value;
			}
		}

		public int? DiasAteAExclusao
		{
			get
			{
				return lyDiasAteAExclusao;
			}
			set
			{
				lyDiasAteAExclusao = value;
			}
		}

		public int IdTermoUso
		{
			get
			{
				return lyIdTermoUso;
			}
			set
			{
				lyIdTermoUso = value;
			}
		}

		public bool TermoAceito
		{
			get
			{
				return llTermoAceito;
			}
			set
			{
				llTermoAceito = value;
			}
		}

		public int TipoUsuarioGuardianFacil
		{
			get
			{
				return lyTipoUsuarioGuardianFacil;
			}
			set
			{
				lyTipoUsuarioGuardianFacil = value;
			}
		}
	}
}
