/*
 * Holds one transaction record and converts it to and from JSON with Newtonsoft. The record has
 * timestamp text, an operation code, terminal and sequence numbers, net weight and tare, product
 * and step numbers, running totals, flow, a lot number and six free text fields. The serialization
 * methods write the public properties. GeraObjeto parses a message into a temporary instance and
 * copies each property onto this one through reflection, reporting failure through its return
 * value and erro instead of throwing. It follows the same copy pattern as
 * DadosMessageSinoticoIoT_V0.
 */
using System;
using System.Globalization;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageTransacaoTolflux_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS

        /// <summary>
        /// Kept as plain text; this class never parses it or formats it as a date.
        /// </summary>
        private string dataHora1;

        /// <summary>
        /// Because this is a char, Newtonsoft writes it as a one-character JSON string.
        /// </summary>
        private char tipoOperacao1;

        private int terminal1;

        private int sequencial1;

        private double pesoLiquido1;

        private double tara1;

        private string unidadePeso1;

        private int numPasso1;

        private int numProduto1;

        private string nomeProduto1;

        private int totalPasso1;

        private double totalSubTot1;

        private double totalProduto1;

        private double totalGeral1;

        private double fluxo1;

        private string unidadeFluxo1;

        private int numLote1;

        private string campoUsuario11;

        private string campoUsuario21;

        private string campoUsuario31;

        private string campoUsuario41;

        private string campoUsuario51;

        private string campoUsuario61;

        #endregion
        #region CONSTRUTORES

        /// <summary>
        /// Every number starts at 0, tipoOperacao at '\0' and every string at null. GeraObjeto also
        /// copies these defaults in for any key a message leaves out.
        /// </summary>
        public DadosMessageTransacaoTolflux_V0()
        { }

        #endregion
        #region METODOS



        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Same output shape as GeraDadosSerializados, but with the serializer Culture set to
        /// pt-BR; keys and their order do not change.
        /// </summary>
        public string GeraDadosSerializadosV2()
        {
            JsonSerializerSettings serializer = new JsonSerializerSettings()
            {
                Culture = new System.Globalization.CultureInfo("pt-BR")
            };
            return JsonConvert.SerializeObject(this, serializer);
        }

        public bool GeraObjeto(string mensagem, out string erro)
        {
            // erro is set before the try, so it is always assigned and stays empty on success.
            erro = string.Empty;
            bool retorno = false;
            try
            {
                // Goes to the catch when the text is not valid JSON, when a value does not fit its
                // property (text for pesoLiquido, say), or when nothing is parsed and dados is
                // null.
                var dados = JsonConvert.DeserializeObject<DadosMessageTransacaoTolflux_V0>(mensagem);
                PropertyInfo[] propertiesDados = dados.GetType().GetProperties();
                PropertyInfo[] propertiesThis = this.GetType().GetProperties();
                // Both sides are the same type, so each name matches exactly once. A missing key
                // such as "numLote" resets this object's value to 0.
                for (int i = 0; i < propertiesDados.Length; ++i)
                {
                    PropertyInfo propriedade = propertiesDados[i];
                    propertiesThis.SingleOrDefault(j => j.Name == propriedade.Name).SetValue(this, propriedade.GetValue(dados));
                }
                retorno = true;
            }
            catch (Exception ex)
            {
                // A parsing failure leaves this object unchanged, because copying starts only
                // after deserialization returns.
                erro = ex.Message;
                retorno = false;
            }
            return retorno;
        }

        #endregion
        #region PROPRIEDADES

        /// <summary>
        /// These property names are the JSON keys used in both directions. The campoUsuario1 to
        /// campoUsuario6 text fields pass through exactly as received.
        /// </summary>
        public string dataHora { get => dataHora1; set => dataHora1 = value; }
        public char tipoOperacao { get => tipoOperacao1; set => tipoOperacao1 = value; }
        public int terminal { get => terminal1; set => terminal1 = value; }
        public int sequencial { get => sequencial1; set => sequencial1 = value; }
        public double pesoLiquido { get => pesoLiquido1; set => pesoLiquido1 = value; }
        public double tara { get => tara1; set => tara1 = value; }
        public string unidadePeso { get => unidadePeso1; set => unidadePeso1 = value; }
        public int numPasso { get => numPasso1; set => numPasso1 = value; }
        public int numProduto { get => numProduto1; set => numProduto1 = value; }
        public string nomeProduto { get => nomeProduto1; set => nomeProduto1 = value; }
        public int totalPasso { get => totalPasso1; set => totalPasso1 = value; }
        public double totalSubTot { get => totalSubTot1; set => totalSubTot1 = value; }
        public double totalProduto { get => totalProduto1; set => totalProduto1 = value; }
        public double totalGeral { get => totalGeral1; set => totalGeral1 = value; }
        public double fluxo { get => fluxo1; set => fluxo1 = value; }
        public string unidadeFluxo { get => unidadeFluxo1; set => unidadeFluxo1 = value; }
        public int numLote { get => numLote1; set => numLote1 = value; }
        public string campoUsuario1 { get => campoUsuario11; set => campoUsuario11 = value; }
        public string campoUsuario2 { get => campoUsuario21; set => campoUsuario21 = value; }
        public string campoUsuario3 { get => campoUsuario31; set => campoUsuario31 = value; }
        public string campoUsuario4 { get => campoUsuario41; set => campoUsuario41 = value; }
        public string campoUsuario5 { get => campoUsuario51; set => campoUsuario51 = value; }
        public string campoUsuario6 { get => campoUsuario61; set => campoUsuario61 = value; }

        #endregion
    }
}
