/*
 * Wraps one JSON text and reads its top-level fields as typed values, returning null instead of
 * throwing when a field is missing, empty or unconvertible. There are two independent stores. The
 * string constructor fills a string map that the getters without the FromObject suffix read.
 * JSONHelperObjectStart fills an object map that only the FromObject getters read. Number and date
 * parsing share one pt-BR culture, and failures are reported through OnError except in
 * GeraDataHora, which fails silently.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json.Linq;

#nullable enable

namespace priralix.iot.cloud.prix.core
{
    public class JSONHelper
    {
        /// <summary>
        /// pt-BR rules apply to every instance: comma is the decimal separator, dot groups
        /// thousands, and dates are read day before month.
        /// </summary>
        private static readonly CultureInfo cultura = new CultureInfo("pt-BR");

        /// <summary>
        /// Stays null after the parameterless constructor or empty input, and then every getter
        /// over it returns null.
        /// </summary>
        private Dictionary<string, string> objJSON;
        /// <summary>
        /// Filled only by JSONHelperObjectStart. Values keep the types Json.NET gives them, such as
        /// long, double, bool or JObject.
        /// </summary>
        private Dictionary<string,object> objJSONObj;

        public JSONHelper(string? stringJSON)
        {
            try
            {
                // Null or empty text leaves objJSON null rather than empty, and reads behave the
                // same either way.
                if (!string.IsNullOrEmpty(stringJSON))
                {
                    var a = JsonConvert.DeserializeObject(stringJSON, typeof(Dictionary<string, string>));
                    objJSON = (Dictionary<string, string>)a;
                }
            }
            catch(Exception ex)
            {
                // Reached on malformed text or JSON that Json.NET can't map to string values;
                // after this, every lookup finds no key.
                objJSON = new Dictionary<string, string>(); //Pq se ficou nulo n funciona
                if( OnError != null)
                {
                    OnError(this, new Erro(ex));
                }
            }
        }

        public JSONHelper()
        {
        }

        /// <summary>
        /// Carries an Erro wrapping the caught exception; the failing getter still returns null.
        /// </summary>
        public event EventHandler<Erro> OnError;

        /// <summary>
        /// Touches only objJSONObj, so the two stores may hold different texts; empty input keeps
        /// any earlier map.
        /// </summary>
        public void JSONHelperObjectStart(string stringJSON)
        {
            try
            {
                if (!string.IsNullOrEmpty(stringJSON))
                {
                    var a = JsonConvert.DeserializeObject(stringJSON, typeof(Dictionary<string, object>));
                    objJSONObj = (Dictionary<string, object>)a;
                }
            }
            catch (Exception ex)
            {
                objJSONObj = new Dictionary<string, object>(); //Pq se ficou nulo n funciona
                if (OnError != null)
                {
                    OnError(this, new Erro(ex));
                }
            }
        }

        /// <summary>
        /// Feeds every typed getter over objJSON, and a missing key, a null value and an empty
        /// string all come back as the same null.
        /// </summary>
        public object? ObtemCampoJSONObjeto(string campo)
        {
            if(this.objJSON == null)
            {
                return null;
            }

            if(!this.objJSON.ContainsKey(campo))
            {
                return null;
            }

            string? valor = this.objJSON[campo];

            if(string.IsNullOrEmpty(valor))
            {
                return null;
            }
            else
            {
                return valor;
            }
        }

        public decimal? ObtemCampoJSONDecimal(string campo)
        {
            var valor = this.ObtemCampoJSONObjeto(campo);
            if (valor == null) return null;
            try
            {
                // With pt-BR rules, "1.234,5" becomes 1234.5.
                return Convert.ToDecimal(valor, cultura);
            }

            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, new Erro(new FormatException("A Coluna " + campo + " não pode ser convertida em decimal", ex)));
                }

                return null;
            }
        }

        public int? ObtemCampoJSONInt(string campo)
        {
            var valor = this.ObtemCampoJSONObjeto(campo);
            if (valor == null) return null;
            try
            {
                // Truncates rather than rounds: "42.9" is cut to "42", giving 42. ".5" has its dot
                // at index 0, is not cut, and fails.
                if(valor.ToString().IndexOf('.') > 0)
                {
                    valor = valor.ToString().Split('.')[0];
                }
               
                return Convert.ToInt32(valor, cultura);
            }

            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, new Erro(new FormatException("A Coluna " + campo + " não pode ser convertida em inteiro", ex)));
                }

                return null;
            }
        }

        public bool? ObtemCampoJSONBool(string campo)
        {
            var valor = this.ObtemCampoJSONObjeto(campo);
            if (valor == null) return null;
            try
            {
                // Only integer text converts: "1" gives true, "0" or "7" give false, and "true"
                // fails and yields null.
                return Convert.ToInt32(valor, cultura) == 1;
            }

            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, new Erro(new FormatException("A Coluna " + campo + " não pode ser convertida em booleano", ex)));
                }

                return null;
            }
        }

        /// <summary>
        /// Retorna o inteiro. Ou o default caso n tenha sido possível retornar ou ele tenha vindo nulo.
        /// </summary>
        /// <param name="campo">campo</param>
        /// <param name="valorDefault">Default em caso de falha na recuperação do valor original.</param>
        /// <returns>int</returns>
        public int ObtemCampoJSONInt(string campo, int valorDefault)
        {
            // Any null is replaced by valorDefault, including a failed conversion that has already
            // raised OnError.
            var valor = this.ObtemCampoJSONInt(campo);
            if (valor == null) valor = valorDefault;
            return valor.Value;
        }

        /// <summary>
        /// Being static, it can't raise OnError, so every parse failure simply yields null.
        /// </summary>
        public static DateTime? GeraDataHora(object? data, object? hora)
        {
            try
            {
                // Blank text or "01/01/0001" counts as no date.
                if (data == null || data?.ToString().Trim() == "" || data?.ToString().Trim() == "01/01/0001")
                {
                    return null;
                }

                // Date and time are joined with one space and parsed day-first by cultura.
                return Convert.ToDateTime(string.Format("{0} {1}", data, hora), cultura);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Both parts come from objJSON, so empty strings reach GeraDataHora as null.
        /// </summary>
        public DateTime? ObtemCampoJSONData(string campoData, string campoHora)
        {
            var data = this.ObtemCampoJSONObjeto(campoData);
            var hora = this.ObtemCampoJSONObjeto(campoHora);

            return GeraDataHora(data, hora);
        }

        public string? ObtemCampoTexto(string campo)
        {
            var valor = this.ObtemCampoJSONObjeto(campo);
            if (valor == null) return null;

            try
            {
                // valor is already a string here, so it comes back unchanged.
                return Convert.ToString(valor);
            }
            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, new Erro(new FormatException("A Coluna " + campo + " não pode ser convertida em String", ex)));
                }
                return null;
            }
        }

        /// <summary>
        /// Unlike ObtemCampoJSONObjeto, it keeps non-string values and empty strings as they are.
        /// </summary>
        public object? ObtemCampoJSONObjetoFromObject(string campo)
        {
            #nullable disable
            if (objJSONObj == null)
            {
                return null;
            }

            if (!objJSONObj.ContainsKey(campo))
            {
                return null;
            }
            else
            {
                return objJSONObj[campo];
            }
            #nullable enable
        }

        public string? ObtemCampoTextoFromObject(string campo)
        {
            var valor = this.ObtemCampoJSONObjetoFromObject(campo);
            if (valor == null) return null;

            try
            {
                // Numbers are formatted with the current thread culture rather than cultura, and a
                // nested JObject comes out as JSON text.
                return Convert.ToString(valor);
            }
            catch (Exception ex)
            {
                if (OnError != null)
                {
                    OnError(this, new Erro(new FormatException("A Coluna " + campo + " não pode ser convertida em String", ex)));
                }
                return null;
            }
        }
    }
}
