/*
 * Attaches a translation tag and fallback text to a member. GetTraducaoTag reads them from a
 * FieldInfo and prefers the cached translation over Texto.
 */
using System;
using System.Linq;

namespace Alnolor.MGV7.Comuns.Atributos
{
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false)]
	public sealed class TagTraducaoMGV7Attribute : Attribute
	{
		public Int32? Tag { get; set; }

		public String Texto { get; set; }
		
		private TagTraducaoMGV7Attribute()
		{}

		public TagTraducaoMGV7Attribute(Int32 tag, String texto)
		{
			Tag = tag;
			Texto = texto;
		}

		public static String GetTraducaoTag(System.Reflection.FieldInfo field)
		{
			TagTraducaoMGV7Attribute[] attributes = (TagTraducaoMGV7Attribute[])field.GetCustomAttributes(typeof(TagTraducaoMGV7Attribute), false);
			if (attributes.Length > 0)
			{
				if (attributes[0].Tag != null)
				{
					var traducao = Utils.TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(attributes[0].Tag), "");

					// A null or empty translation falls back to Texto, and a field without the
					// attribute yields null.
					if (!string.IsNullOrEmpty(traducao))
						return traducao;

					return attributes[0].Texto;
				}
				return attributes[0].Texto;
			}
			return null;
		}
	}
}
