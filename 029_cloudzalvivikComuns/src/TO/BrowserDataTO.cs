/*
 * Holds a client's IP and browser description. GetJson serializes the whole object with default
 * Newtonsoft.Json settings, giving the keys "IP" and "BrowserInfo".
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.TO
{
	public class BrowserDataTO
	{
        #region Variaveis Locais

        string _IP;
		string _BrowserInfo;

		#endregion

		#region Construtor

		#endregion

		#region Propriedade

		public string IP
		{
			get { return _IP;   }
			set { _IP = value; }
		}

		public string BrowserInfo
		{
			get { return _BrowserInfo;  }
			set { _BrowserInfo = value; }
		}

		#endregion

		#region Metodos

		public string GetJson()
		{
			return JsonConvert.SerializeObject(this);
		}

		#endregion
	}
}
