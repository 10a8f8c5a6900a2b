/*
 * Resolves message tags to text through a delegate assigned by the host, and caches each result by
 * tag for the process lifetime. With no delegate set, it returns an empty string and caches
 * nothing.
 */
using System;
using System.Collections.Generic;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
	public class TraducaoIntegracao
	{
		public delegate String SolicitacaoTraducao(Int32 tag);
		public static SolicitacaoTraducao MetodoSolicitacaoTraducao { get; set; }

		private static readonly Dictionary<Int32, String> cacheTraducao = new Dictionary<int, string>();
		/// <summary>
		/// Solicitar a tradução da tag
		/// </summary>
		/// <param name="tag"></param>
		/// <returns></returns>
		public static String SolicitaTraducao(Int32 tag)
		{
			String retorno = String.Empty;
			if (MetodoSolicitacaoTraducao != null)
			{
				if (cacheTraducao.ContainsKey(tag))
					retorno = cacheTraducao[tag];
				else
				{
					retorno = MetodoSolicitacaoTraducao(tag);
					cacheTraducao.Add(tag, retorno);
				}
			}
			return retorno;
		}
	}
}
