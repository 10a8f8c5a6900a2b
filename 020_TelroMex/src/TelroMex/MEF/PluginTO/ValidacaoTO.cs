/*
 * Carries the access request for one plugin call: the store, whether a per-method authorization
 * check is wanted, the access types required, and the business objects to create, keyed by
 * interface type.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.InterfaceNegocio;

namespace TelroMex.MEF.PluginTO
{
	public class ValidacaoTO
	{
		public int? Loja { get; set; }
		public bool? VerificarAutorizacao { get; set; }
		public string Plugin { get; set; }
		public string Metodo { get; set; }

		/// <summary>
		/// Maps each required access type to the translation code and default message used when
		/// that access is denied.
		/// </summary>
		public Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao> DicionarioTiposAcesso { get; set; } = new Dictionary<TipoAcessoEnum, TipoAcessoErroTraducao>();
		/// <summary>
		/// The plugins read InstanciaNegocio back from this same entry after ValidarAcesso, so the
		/// key must be the exact interface type used there.
		/// </summary>
		public Dictionary<Type, InstanciasNegocioTO> DicionarioIntanciasNegocio { get; set; } = new Dictionary<Type, InstanciasNegocioTO>();
	}
	public class TipoAcessoErroTraducao
	{
		public TipoAcessoErroTraducao(int codigoTraducao, string mensagemDefault)
		{
			this.CodigoTraducao = codigoTraducao;
			this.MensagemDefault = mensagemDefault;
		}
		public string MensagemDefault { get; set; }
		public int CodigoTraducao { get; set; }
	}
}
