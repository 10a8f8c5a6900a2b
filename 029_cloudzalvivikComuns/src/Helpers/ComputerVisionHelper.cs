/*
 * Sends a Base64 image to a Computer Vision text-recognition endpoint and pulls a value out of OCR
 * text. RealizaChamadaORC posts the bytes, polls the URL from the Operation-Location header and
 * returns the result as a JObject. AnalisaOCR keeps every text line of the first region and takes
 * the value from the first line holding a search word. In that value the search words are stripped
 * by RemoveDadosAnaliseCompare, and then given single characters are removed.
 */
using cloud.zalvivik.comuns.portable;
using cloud.zalvivik.comuns.portable.Helper;
using cloud.zalvivik.comuns.portable.TO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using static cloud.zalvivik.comuns.portable.Constantes.ConstantesGlobal;

namespace cloud.zalvivik.comuns.Helpers
{
    public static class ComputerVisionHelper
    {
        /// <summary>
        /// Realiza a chamada para o OCR da imagem
        /// </summary>
        /// <param name="imagemString">Imagem para ser analisada no formato Base64</param>
        /// <returns>Dados que foram apanhados no OCR</returns>
        public static async Task<JObject> RealizaChamadaORC(string imagemString, ProxySettingsTO proxySettings = null, int timeOutEmSegundos = 100)
        {
            // Stays null when the POST does not return a success status, so callers must check for
            // null.
            JObject retorno = null;
            using (HttpClient httpClient = HttpClientHelper.FabricaHttpClient(proxySettings, timeOutEmSegundos))
            {
                var out_operationLocation = string.Empty;

                var queryString = HttpUtility.ParseQueryString(string.Empty);
                // The header name and the environment variable that supplies the key share the
                // same constant.
                httpClient.DefaultRequestHeaders.Add(Headers.HEADER_API_URL_COMPUTERVISION_KEY, Environment.GetEnvironmentVariable(Headers.HEADER_API_URL_COMPUTERVISION_KEY));

                // Invalid Base64 makes Convert.FromBase64String throw FormatException before any
                // request is sent.
                var byteImagem = Convert.FromBase64String(imagemString);
                using (var content = new ByteArrayContent(byteImagem))
                {
                    content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");

                    var operationLocation = await httpClient.PostAsync("vision/v2.0/recognizeText?handwriting=False&mode=Printed&", content);

                    if (operationLocation.IsSuccessStatusCode)
                    {
                        //Foi valido
                        out_operationLocation = operationLocation.Headers.GetValues("Operation-Location").FirstOrDefault();

                        string contentString = string.Empty;
                        int qtdVezes = 0;
                        // Polls at most five times, waiting 500 ms before each GET, so about 2.5 s
                        // of delay in all, and stops early once the body contains
                        // recognitionResults.
                        while (qtdVezes < 5 && contentString.IndexOf("recognitionResults") == -1)
                        {
                            await Task.Delay(500);

                            var response = await httpClient.GetAsync(out_operationLocation);
                            contentString = await response.Content.ReadAsStringAsync();

                            qtdVezes++;
                        }
                        // If the loop ends without results, the last body read is parsed anyway;
                        // JObject.Parse throws when it is not a JSON object.
                        retorno = JObject.Parse(JToken.Parse(contentString).ToString());
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Analisar o retorno do OCR para verificar se tem ou nao o dado buscado
        /// </summary>
        /// <param name="dadosJson">Dado retornado pelo COR</param>
        /// <param name="palavrasAnalise">Palavras de analise que deseja buscar</param>
        /// <param name="caracteresRemover">Caracteres para remover</param>
        /// <returns>Dados que foram encontrados</returns>
        public static DadosIdentificacaoOCR AnalisaOCR(JToken dadosJson, List<string> palavrasAnalise, List<string> caracteresRemover)
        {
            DadosIdentificacaoOCR dadosRetorno = new DadosIdentificacaoOCR();
            string retorno = string.Empty;
            bool achou = true;

            List<string> dadosJsonString = new List<string>();

            // Only the lines of the first region are read; an empty regions array makes First()
            // throw.
            var json = dadosJson["regions"].First()["lines"];
            for (int i = 0; i < json.Count(); i++)
            {
                dadosJsonString.Add(json[i]["text"].ToString());

                // achou is never set back to true for a new line, so after the first matching line
                // the later lines are only collected, and ValorBusca comes from that first match.
                for (int j = 0; j < palavrasAnalise.Count() && achou; j++)
                {
                    if (json[i]["text"].ToString().ToUpper().Contains(palavrasAnalise[j].ToUpper()))
                    {
                        //Encontrei dados para analisar
                        var dadosEncontrados = json[i]["text"].ToString();
                        retorno = RemoveDadosAnaliseCompare(palavrasAnalise, dadosEncontrados);                        
                        // Each entry removes just its first one-character occurrence: with retorno
                        // 12.34-5 and entries . and -, it becomes 1234-5 and then 12345; a second
                        // dot would stay.
                        for (int k = 0; k < caracteresRemover.Count(); k++)
                        {
                            achou = true;
                            for (int indice = 0; indice < retorno.Length && achou; indice++)
                            {
                                if (retorno[indice].ToString() == caracteresRemover[k])
                                {
                                    retorno = retorno.Remove(indice,1);
                                    achou = false;
                                }
                            }
                        }
                        retorno = retorno.Trim();
                        achou = false;
                    }
                }
            }

            dadosRetorno.DadosJson = dadosJsonString;
            dadosRetorno.ValorBusca = retorno;
            return dadosRetorno;
        }

        private static string RemoveDadosAnaliseCompare(List <string> palavrasCompare, string dadosAnalise)
        {
            string retorno = dadosAnalise;
            for (int i = 0; i < palavrasCompare.Count; i++)
            {
                // Every search word is removed, not only the one that matched, and the text comes
                // back uppercased: for the line cpf: 123 and the word CPF:, the result is 123.
                retorno = retorno.ToUpper().Replace(palavrasCompare[i].ToUpper(), string.Empty).Trim();
            }

            return retorno;
        }

        public class DadosIdentificacaoOCR
        {
            public List<string> DadosJson { get; set; }

            public string ValorBusca { get; set; }
        }
    }
}
