using System;
using System.Runtime.Serialization;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que encapsula os dados do tipo de dado que pode ser ignorado na importação dos arquivos de texto.
    /// </summary>
    [DataContract]
    [Serializable]
    public class OpcoesIgnorarArqTextoTO : AbstractTO
    {
        /// <summary>
        /// No DataMember attributes appear in this class, so under the DataContract serializer
        /// these members are not sent.
        /// </summary>
        public TipoDadoEnum TipoDado { get; set; }

        public override string DescricaoTO
        {
            get { return this.TipoDado.ToString(); }
        }

        /// <summary>
        /// Indica se o tipo de dado será ignorado na importação.
        /// </summary>
        public Boolean Ignorar { get; set; }

        /// <summary>
        /// Descrição traduzida do enum selecionado.
        /// </summary>
        /// <returns>Descrição do enum traduzida.</returns>
        public override String ToString()
        {
            // The tag read from the enum attribute must be numeric, or the Convert call throws.
            String tag = LeitorAtributo.RecuperaTraducaoTagAttribute(this.TipoDado).ToString();
            return TraducaoAlnolor.TraduzTagCache(System.Convert.ToInt32(tag), "");
        }
    }
}
