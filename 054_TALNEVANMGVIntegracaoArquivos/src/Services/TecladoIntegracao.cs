using System;
using System.Collections.Generic;
using cloud.zalvivik.MGV.Shared.TO;

namespace TALNEVAN.MGV.Integracao.Arquivos.Services
{
	/// <summary>
	/// Classes referente a lógicas para o Acesso do cadastro de teclado
	/// </summary>
	public class TecladoIntegracao
	{
		#region Cache de Layer de Arquivos
		/// <summary>
		/// Cache do Teclado e Layer
		/// </summary>
		private static Dictionary<String /*Assinatura_Loja_Balanca_Teclado*/, List<InfLayerTecladoTO>> cacheTeclado =
			new Dictionary<string, List<InfLayerTecladoTO>>();
		private static readonly Object lockCacheTeclado = new Object();

		/// <summary>
		/// Adicionar item no cache de layer
		/// </summary>
		/// <param name="assinatura"></param>
		/// <param name="loja"></param>
		/// <param name="balanca"></param>
		/// <param name="teclado"></param>
		/// <param name="layers"></param>
		public static void AddCache(Int32 assinatura, Int32 loja, Int32 balanca, Int32 teclado, List<InfLayerTecladoTO> layers)
		{
			// The key joins the four numbers with underscores, so each distinct combination gets
			// its own entry; a second call with the same four values replaces the stored list
			// instead of throwing on a duplicate key.
			String chave = MontaChave(assinatura, loja, balanca, teclado);
			lock (lockCacheTeclado)
			{
				if (cacheTeclado.ContainsKey(chave))
					cacheTeclado[chave] = layers;
				else
					cacheTeclado.Add(chave, layers);
			}
		}

		/// <summary>
		/// Obter os Layers pelo cache
		/// </summary>
		/// <param name="assinatura"></param>
		/// <param name="loja"></param>
		/// <param name="balanca"></param>
		/// <param name="teclado"></param>
		/// <returns></returns>
		public static List<InfLayerTecladoTO> GetCache(Int32 assinatura, Int32 loja, Int32 balanca, Int32 teclado)
		{
			// Returns null when nothing was cached for this combination, so callers must treat
			// null as a cache miss.
			String chave = MontaChave(assinatura, loja, balanca, teclado);
			lock (lockCacheTeclado)
			{
				if (cacheTeclado.ContainsKey(chave))
					return cacheTeclado[chave];
				else
					return null;
			}
		}
		/// <summary>
		/// Concatenar a chave usando os parametros
		/// </summary>
		/// <param name="assinatura"></param>
		/// <param name="loja"></param>
		/// <param name="balanca"></param>
		/// <param name="teclado"></param>
		/// <returns></returns>
		private static String MontaChave(Int32 assinatura, Int32 loja, Int32 balanca, Int32 teclado)
		{
			// Example: assinatura 7, loja 12, balanca 3, teclado 1 gives the key "7_12_3_1".
			return String.Format("{0}_{1}_{2}_{3}", assinatura, loja, balanca, teclado);
		}
		/// <summary>
		/// Limpar o cache de layers
		/// </summary>
		public static void ClearCache()
		{
			// Clears every entry for every combination, not only those of one store or scale.
			lock (lockCacheTeclado)
			{
				cacheTeclado.Clear();
			}
		}
		#endregion

	}
}
