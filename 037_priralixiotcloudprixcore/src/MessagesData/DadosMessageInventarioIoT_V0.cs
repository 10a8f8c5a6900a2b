/*
 * Holds a flat set of device inventory and network fields plus an optional daily statistics list,
 * exchanged as JSON through Newtonsoft.Json. GeraDadosSerializados writes the instance as text.
 * GeraObjeto parses text into a temporary instance, checks the length of 'idPai', and then passes
 * the temporary and this instance to MetodosShared.CopiaPropriedades. Failures come back as false
 * plus a message in the out parameter, not as exceptions.
 */
using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.Static;
using priralix.iot.cloud.prix.core.Interfaces;
using priralix.iot.cloud.prix.core.TOs;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageInventarioIoT_V0 : IDadosMessageIoT
    {
        #region Propriedades

        //Estes valores têm de ser sempre string, independente de poderem ser representados por objetos mais complexos
        public string cliente { get; set; } = string.Empty;
        public string idPai { get; set; } = string.Empty;
        public string empresa { get; set; } = string.Empty;
        public string linha { get; set; } = string.Empty;
        public string produto { get; set; } = string.Empty;
        public string grupo { get; set; } = string.Empty;
        public string endereco { get; set; } = string.Empty;
        public string versao { get; set; } = string.Empty;
        public string meio { get; set; } = string.Empty;
        public string unidade { get; set; } = string.Empty;
        /// <summary>
        /// Unlike the surrounding string properties, this and the other int properties default to 0
        /// when the message omits them.
        /// </summary>
        public int departamento { get; set; }
        public string ip { get; set; } = string.Empty;
        public string mascara { get; set; } = string.Empty;
        public string gateway { get; set; } = string.Empty;
        public string macAddress { get; set; } = string.Empty;
        public int tipoCriptoWifi { get; set; }

        public int canal { get; set; }
        public string ssid { get; set; } = string.Empty;
        public string chaveCripto { get; set; } = string.Empty;

        public string idioma { get; set; } = string.Empty;
        public string exportacao { get; set; } = string.Empty;
        public string lote { get; set; } = string.Empty;
        public string porta_com { get; set; } = string.Empty;

        public string ipGW { get; set; } = string.Empty;
        public string ipMIT { get; set; } = string.Empty;
        public int portaMIT { get; set; }
        public int portaServerLog { get; set; }

        public string versaoDisplay { get; set; } = string.Empty;
        public string versaoWlan { get; set; } = string.Empty;
        public string versaoSLR { get; set; } = string.Empty;

        /// <summary>
        /// Has no initializer, so it stays null unless the message supplies the list.
        /// </summary>
        public List<EstatisticasIATO> estatisticasDoDia { get; set; }
        #endregion

        public DadosMessageInventarioIoT_V0() {}

        public string GeraDadosSerializados()
        {
            var respostaSerializada = Newtonsoft.Json.JsonConvert.SerializeObject(this);
            return respostaSerializada;
        }

        /// <summary>
        /// The result is true with 'erro' empty only when parsing, the length check and the copy
        /// all succeed. A length failure returns false with its own message. Any thrown exception
        /// also returns false, with the exception message as 'erro'.
        /// </summary>
        public bool GeraObjeto(string mensagem, out string erro)
        {
            erro = string.Empty;

            try
            {
                // Parsing into a separate instance means a parse failure throws before
                // CopiaPropriedades runs, so the catch below returns false and this instance is
                // left unchanged.
                var objetoTmp = Newtonsoft.Json.JsonConvert.DeserializeObject<DadosMessageInventarioIoT_V0>(mensagem);
                // The length check runs before the copy. On a rejected 'idPai' this instance
                // keeps its previous values.
                // 50 characters pass and 51 fail. A null or empty 'idPai' is accepted.
                if (!string.IsNullOrEmpty(objetoTmp?.idPai) && objetoTmp.idPai.Length > 50)
                {
                    // The interpolation renders the limit, so the message reads "... não deve
                    // passar de 50 caracteres".
                    erro = $"Indentificador 'idPai' não deve passar de {50} caracteres";
                    return false;
                }

                // This is reached only after the 'idPai' check passes. The copy is delegated to
                // MetodosShared.CopiaPropriedades, with the parsed copy as the first argument and
                // this instance as the second.
                MetodosShared.CopiaPropriedades(objetoTmp, this);

                return true;
            }
            catch (Exception e)
            {
                // Any exception thrown inside the try block ends here, whether it comes from the
                // parser or from the copy.
                erro = e.Message;
                return false;
            }
        }
    }
}
