/*
 * Carries one snapshot of weighing-process readings (weight, residual weight, flow, totals,
 * target, process state) and a set of boolean status and fault flags, and moves it to and from
 * JSON with Newtonsoft. Each public property reads and writes a private backing field, and only
 * those properties decide the JSON keys. GeraDadosSerializados and GeraDadosSerializadosV2 write
 * the current values out. GeraObjeto works the other way: it parses a message into a temporary
 * instance and then copies every property onto the current object through reflection. No value is
 * checked, so anything the JSON types accept is kept.
 */
using System;
using System.Globalization;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;
using System.Reflection;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageSinoticoIoT_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS=

        /// <summary>
        /// Private backing stores. Newtonsoft skips private fields by default, so these values
        /// reach JSON only through the matching public properties at the end of the class.
        /// </summary>
        private double peso1;

        private double pesoResidual1;

        private string unidadePeso1;

        private double fluxo1;

        private string unidadeFluxo1;

        private int terminal1;

        private int cacambadasHora1;

        private double totalGeral1;

        private string subTotEmExecucao1;

        private double subTotalizador1;

        private string alvo1;

        private string estadoProcesso1;

        private int subSobreCarga1;

        private bool simulacao1;

        private bool jumperCalibracao1;

        private bool chaveNivelAcumulativa1;

        private bool chaveNivelReceptiva1;

        private bool leituraAutAlimentacao11;

        private bool leituraAutAlimentacao21;

        private bool leituraAutDescarga11;

        private bool leituraAutDescarga21;

        private bool leituraEmergencia1;

        private bool leituraPressostato1;

        private bool falhaBalanca1;

        private bool falhaSQLDriver1;

        private bool cargaMaximaExcedida1;

        private bool taraAlta1;

        private bool tempoAlimentacao1;

        private bool tempoDescarga1;

        private bool contagemCiclosAlerta1;

        #endregion
        #region CONSTRUTORES

        /// <summary>
        /// Public parameterless constructor, which Newtonsoft can use to build the temporary
        /// instance in GeraObjeto. Every field starts at its default: 0, false or null.
        /// </summary>
        public DadosMessageSinoticoIoT_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            // Uses the default settings. Keys are the property names exactly as declared, such as
            // "peso" and "leituraAutAlimentacao1", and null strings are written as null.
            return JsonConvert.SerializeObject(this);
        }

        public string GeraDadosSerializadosV2()
        {
            // Only the serializer Culture differs from GeraDadosSerializados; the keys and their
            // order stay the same.
            JsonSerializerSettings serializer = new JsonSerializerSettings()
            {
                Culture = new System.Globalization.CultureInfo("pt-BR")
            };
            return JsonConvert.SerializeObject(this, serializer);
        }

        public bool GeraObjeto(string mensagem , out string erro)
        {
            // erro stays empty on success, so callers can check either the return value or the
            // string.
            erro = string.Empty;
            bool retorno = false;
            try
            {
                // Input with no JSON value yields null, and the GetType call below then throws
                // into the catch. Malformed JSON, or a value that does not fit a property type
                // (text for peso, say), throws here directly.
                var dados = JsonConvert.DeserializeObject<DadosMessageSinoticoIoT_V0>(mensagem);
                PropertyInfo[] propertiesDados = dados.GetType().GetProperties();
                PropertyInfo[] propertiesThis = this.GetType().GetProperties();
                // Both arrays come from the same type, so each lookup finds exactly one match.
                // Keys missing from the message keep their defaults in dados and overwrite this
                // object: a message without "taraAlta" sets taraAlta to false.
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
        /// These names are the JSON contract shared by serialization and GeraObjeto. Renaming one
        /// changes its key, and messages that use the old key will no longer fill it.
        /// </summary>
        public double peso { get => peso1; set => peso1 = value; }
        public double pesoResidual { get => pesoResidual1; set => pesoResidual1 = value; }
        public string unidadePeso { get => unidadePeso1; set => unidadePeso1 = value; }
        public double fluxo { get => fluxo1; set => fluxo1 = value; }
        public string unidadeFluxo { get => unidadeFluxo1; set => unidadeFluxo1 = value; }
        public int terminal { get => terminal1; set => terminal1 = value; }
        public int cacambadasHora { get => cacambadasHora1; set => cacambadasHora1 = value; }
        public double totalGeral { get => totalGeral1; set => totalGeral1 = value; }
        public string subTotEmExecucao { get => subTotEmExecucao1; set => subTotEmExecucao1 = value; }
        public double subTotalizador { get => subTotalizador1; set => subTotalizador1 = value; }
        public string alvo { get => alvo1; set => alvo1 = value; }
        public string estadoProcesso { get => estadoProcesso1; set => estadoProcesso1 = value; }
        public int subSobreCarga { get => subSobreCarga1; set => subSobreCarga1 = value; }
        public bool simulacao { get => simulacao1; set => simulacao1 = value; }
        public bool jumperCalibracao { get => jumperCalibracao1; set => jumperCalibracao1 = value; }
        public bool chaveNivelAcumulativa { get => chaveNivelAcumulativa1; set => chaveNivelAcumulativa1 = value; }
        public bool chaveNivelReceptiva { get => chaveNivelReceptiva1; set => chaveNivelReceptiva1 = value; }
        public bool leituraAutAlimentacao1 { get => leituraAutAlimentacao11; set => leituraAutAlimentacao11 = value; }
        public bool leituraAutAlimentacao2 { get => leituraAutAlimentacao21; set => leituraAutAlimentacao21 = value; }
        public bool leituraAutDescarga1 { get => leituraAutDescarga11; set => leituraAutDescarga11 = value; }
        public bool leituraAutDescarga2 { get => leituraAutDescarga21; set => leituraAutDescarga21 = value; }
        public bool leituraEmergencia { get => leituraEmergencia1; set => leituraEmergencia1 = value; }
        public bool leituraPressostato { get => leituraPressostato1; set => leituraPressostato1 = value; }
        public bool falhaBalanca { get => falhaBalanca1; set => falhaBalanca1 = value; }
        public bool falhaSQLDriver { get => falhaSQLDriver1; set => falhaSQLDriver1 = value; }
        public bool cargaMaximaExcedida { get => cargaMaximaExcedida1; set => cargaMaximaExcedida1 = value; }
        public bool taraAlta { get => taraAlta1; set => taraAlta1 = value; }
        public bool tempoAlimentacao { get => tempoAlimentacao1; set => tempoAlimentacao1 = value; }
        public bool tempoDescarga { get => tempoDescarga1; set => tempoDescarga1 = value; }
        public bool contagemCiclosAlerta { get => contagemCiclosAlerta1; set => contagemCiclosAlerta1 = value; }
        #endregion
    }
}
