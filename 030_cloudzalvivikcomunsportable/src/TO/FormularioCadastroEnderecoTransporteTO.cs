/*
 * Carries the data of a transport address registration form between layers, with no behaviour of
 * its own.
 */
using cloud.zalvivik.comuns.portable.TO.Chatbot.EnderecoTransporte;
using cloud.zalvivik.comuns.portable.ViewModel;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class FormularioCadastroEnderecoTransporteTO
    {
        /// <summary>
        /// Nullable, so a missing id stays null rather than zero; IdGeolocalizacoes holds its own
        /// ids as strings.
        /// </summary>
        public int? IdGeolocalizacao { get; set; }
        public List<EnderecoInformadoUsuarioVM> EnderecosInformadosUsuario { get; set; }
        public List<ChatBotGeolocalizacaoErroTO> ErrosGeracaoGeolocalizacao { get; set; }
        public bool ExecutarRoteamento { get; set; }
        public List<String> IdGeolocalizacoes { get; set; }
    }
}
