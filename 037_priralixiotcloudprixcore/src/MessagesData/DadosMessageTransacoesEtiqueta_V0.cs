/*
 * Holds one label-transaction record as a flat set of string and int properties, each passing
 * straight through to a private backing field, and converts it to and from JSON with
 * Newtonsoft.Json. On the way out, the two serialize methods write the public properties, so the
 * lowercase property names here become the JSON keys. On the way in, GeraObjeto parses the text
 * into a DadosMessageStatusLoja_V0 and copies that object's property values onto this one by
 * reflection, matching names without regard to case. No validation or conversion happens anywhere;
 * values pass through exactly as assigned.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    /// <summary>
    /// Has no logic beyond the three methods below. All state lives in the private fields, which
    /// start as 0 for ints and null for strings until set.
    /// </summary>
    public class DadosMessageTransacoesEtiqueta_V0 : IDadosMessageIoT
    {
        #region Fields

        /// <summary>
        /// Backing fields carry a trailing 1 so the public properties can use the bare names. The
        /// serializer and the reflection in GeraObjeto read only the properties, so renaming a
        /// field changes nothing outside, while renaming a property changes the JSON key.
        /// </summary>
        private int balanca1;
        private string codigo1;
        private string data1;
        private string datavalidade1;
        private string descritivo1;
        private string hora1;
        private string horavalidade1;
        private string nordem1;
        private int operacao1;
        /// <summary>
        /// Weight and price values are strings, so they are written as JSON strings exactly as
        /// assigned. Any numeric parsing or decimal-separator handling is left to the code that
        /// reads them.
        /// </summary>
        private string pesounid1;
        private string precoitem1;
        private string precototal1;
        private int preempac1;
        private int sequencial1;
        private int sequencialtrans1;
        private int tipoitem1;
        private int codetq1;
        private int config1;
        private int distancia1;
        private int dotsOn1;
        private string expandido1;
        private int largetq1;
        private string lote1;
        private int numetq1;
        private string operador1;
        private string rawcount1;
        private int tempMax1;
        private int tempMin1;
        private int tipoPreco1;

        #endregion Fields

        #region Constructors

        public DadosMessageTransacoesEtiqueta_V0()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Uses Newtonsoft's default settings, so every public property becomes a key. Properties
        /// that were never set still appear, as null for strings and 0 for ints.
        /// </summary>
        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// The only difference from GeraDadosSerializados is that it passes settings whose Culture
        /// is en-US; the keys and their names are the same.
        /// </summary>
        public string GeraDadosSerializadosV2()
        {
            JsonSerializerSettings jsonSerializerSettings = new JsonSerializerSettings() { Culture = new System.Globalization.CultureInfo("en-US") };
            return JsonConvert.SerializeObject(this, jsonSerializerSettings);
        }

        /// <summary>
        /// Fills this instance from JSON text in two steps. Newtonsoft first builds a
        /// DadosMessageStatusLoja_V0 from mensagem, then each public property of that object is
        /// copied here. Properties of this type that have no counterpart in the source are left
        /// untouched.
        /// </summary>
        public void GeraObjeto(string mensagem)
        {
            DadosMessageStatusLoja_V0 msgStatus = JsonConvert.DeserializeObject<DadosMessageStatusLoja_V0>(mensagem);
            // Both property lists are read from the runtime types, so a property added to either
            // class joins the copy without further code.
            var propertiesMsgStatus = msgStatus.GetType().GetProperties();
            System.Reflection.PropertyInfo[] propertiesDado = this.GetType().GetProperties();


            foreach (var itemMsg in propertiesMsgStatus)
            {
                // Names are compared after ToUpper, so a source property named BALANCA, Balanca or
                // balanca resolves to balanca here. Each source property must have exactly one
                // match: SingleOrDefault throws on two, and with none campo is null when the next
                // line uses it.
                var campo = propertiesDado.SingleOrDefault(x => x.Name.ToUpper() == itemMsg.Name.ToUpper());
                // The value is assigned exactly as the source returned it, with no conversion.
                // Matched properties therefore need assignable types; a string value aimed at an
                // int property makes SetValue throw.
                campo.SetValue(this, itemMsg.GetValue(msgStatus));
            }
        }

        #endregion Methods

        #region Properties

        /// <summary>
        /// Property names here are the JSON keys written by the serialize methods, including
        /// camel-cased ones such as dotsOn and tempMax. A rename changes the wire format and the
        /// names GeraObjeto matches against.
        /// </summary>
        public int balanca
        {
            get
            {
                return balanca1;
            }

            set
            {
                balanca1 = value;
            }
        }

        public string codigo

        {
            get
            {
                return codigo1;
            }

            set
            {
                codigo1 = value;
            }
        }

        public string data

        {
            get
            {
                return data1;
            }

            set
            {
                data1 = value;
            }
        }

        public string datavalidade

        {
            get
            {
                return datavalidade1;
            }

            set
            {
                datavalidade1 = value;
            }
        }

        public string descritivo

        {
            get
            {
                return descritivo1;
            }

            set
            {
                descritivo1 = value;
            }
        }

        public string hora

        {
            get
            {
                return hora1;
            }

            set
            {
                hora1 = value;
            }
        }

        public string horavalidade

        {
            get
            {
                return horavalidade1;
            }

            set
            {
                horavalidade1 = value;
            }
        }

        public string nordem

        {
            get
            {
                return nordem1;
            }

            set
            {
                nordem1 = value;
            }
        }

        public int operacao

        {
            get
            {
                return operacao1;
            }

            set
            {
                operacao1 = value;
            }
        }

        public string pesounid

        {
            get
            {
                return pesounid1;
            }

            set
            {
                pesounid1 = value;
            }
        }

        public string precoitem

        {
            get
            {
                return precoitem1;
            }

            set
            {
                precoitem1 = value;
            }
        }

        public string precototal

        {
            get
            {
                return precototal1;
            }

            set
            {
                precototal1 = value;
            }
        }

        public int preempac

        {
            get
            {
                return preempac1;
            }

            set
            {
                preempac1 = value;
            }
        }

        public int sequencial

        {
            get
            {
                return sequencial1;
            }

            set
            {
                sequencial1 = value;
            }
        }

        public int sequencialtrans

        {
            get
            {
                return sequencialtrans1;
            }

            set
            {
                sequencialtrans1 = value;
            }
        }

        public int tipoitem

        {
            get
            {
                return tipoitem1;
            }

            set
            {
                tipoitem1 = value;
            }
        }

        public int codetq
        {
            get
            {
                return codetq1;
            }

            set
            {
                codetq1 = value;
            }
        }

        public int config
        {
            get
            {
                return config1;
            }

            set
            {
                config1 = value;
            }
        }

        public int distancia
        {
            get
            {
                return distancia1;
            }

            set
            {
                distancia1 = value;
            }
        }

        public int dotsOn
        {
            get
            {
                return dotsOn1;
            }

            set
            {
                dotsOn1 = value;
            }
        }

        public string expandido
        {
            get
            {
                return expandido1;
            }

            set
            {
                expandido1 = value;
            }
        }

        public int largetq
        {
            get
            {
                return largetq1;
            }

            set
            {
                largetq1 = value;
            }
        }

        public string lote
        {
            get
            {
                return lote1;
            }

            set
            {
                lote1 = value;
            }
        }

        public int numetq
        {
            get
            {
                return numetq1;
            }

            set
            {
                numetq1 = value;
            }
        }

        public string operador
        {
            get
            {
                return operador1;
            }

            set
            {
                operador1 = value;
            }
        }

        public string rawcount
        {
            get
            {
                return rawcount1;
            }

            set
            {
                rawcount1 = value;
            }
        }

        public int tempMax
        {
            get
            {
                return tempMax1;
            }

            set
            {
                tempMax1 = value;
            }
        }

        public int tempMin
        {
            get
            {
                return tempMin1;
            }

            set
            {
                tempMin1 = value;
            }
        }

        public int tipoPreco
        {
            get
            {
                return tipoPreco1;
            }

            set
            {
                tipoPreco1 = value;
            }
        }

        #endregion Properties
    }
}
