/*
 * Exposes compile-time version constants and a property that returns a fixed name and number pair
 * as strings.
 */
using System.Collections.Generic;
namespace Alnolor.MGV7
{
	public class InfoVersao
	{
		public const string VersaoAplicacao = "7.5.21";
		public const string VersaoAssembly = VersaoAplicacao + ".2026";
		public const string VersaoData = "22/04/2026";
		public const string EstagioDesenvolvimento = "";
		public static KeyValuePair<string, string> InformacoesLMP
		{
			get
			{
				// Builds a new pair on each read, and the format call turns the number 21 into the
				// string "21".
				return new KeyValuePair<string, string>("MGV7", string.Format("{0}", 21));
			}
		}
	}
}
