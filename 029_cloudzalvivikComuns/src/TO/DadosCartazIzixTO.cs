/*
 * Describes a design: description, font, text color by name and hex, lists of background color
 * names and hex codes, an item, a contrast flag and rendered HTML. The first seven properties map
 * to English JSON keys. CorTextoPossuiContrasteComFundo and Html have no attribute, so
 * Newtonsoft.Json uses their C# names.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    public class DadosCartazIzixTO
    {
        #region Variaveis Locais

        string _Descricao;
        string _FonteTexto;
        string _NomeCorTexto;
        string _HexCorTexto;
        /// <summary>
        /// The two background lists are separate, and nothing here keeps NomeCoresFundo and
        /// HexCoresFundo the same length or aligned by index.
        /// </summary>
        List<string> _NomeCoresFundo;
        List<string> _HexCoresFundo;
        string _Item;
        /// <summary>
        /// A plain bool defaulting to false. This class computes no contrast; the value is whatever
        /// was assigned.
        /// </summary>
        bool _CorTextoPossuiContrasteComFundo;
        string _Html;

        #endregion Variaveis Locais

        #region Contrutores
        #endregion Contrutores

        #region Propriedades

        [JsonProperty("description")]
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        [JsonProperty("textFontName")]
        public string FonteTexto
        {
            get { return _FonteTexto; }
            set { _FonteTexto = value; }
        }

        [JsonProperty("colorTextName")]
        public string NomeCorTexto
        {
            get { return _NomeCorTexto; }
            set { _NomeCorTexto = value; }
        }

        [JsonProperty("colorTextHex")]
        public string HexCorTexto
        {
            get { return _HexCorTexto; }
            set { _HexCorTexto = value; }
        }

        [JsonProperty("colorsBackgroundName")]
        public List<string> NomeCoresFundo
        {
            get { return _NomeCoresFundo; }
            set { _NomeCoresFundo = value; }
        }

        [JsonProperty("colorsBackgroundHex")]
        public List<string> HexCoresFundo
        {
            get { return _HexCoresFundo; }
            set { _HexCoresFundo = value; }
        }

        [JsonProperty("item")]
        public string Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        public bool CorTextoPossuiContrasteComFundo
        {
            get { return _CorTextoPossuiContrasteComFundo; }
            set { _CorTextoPossuiContrasteComFundo = value; }
        }

        /// <summary>
        /// Holds rendered markup as text, with no escaping or checks applied here.
        /// </summary>
        public string Html
        {
            get { return _Html; }
            set { _Html = value; }
        }

        #endregion Propriedades
    }
}
