using System;
using cloud.zalvivik.Izix.Business.Interface;

namespace cloud.zalvivik.Izix.Business.Memory.Model
{
    public class Message : IMessage
    {
        public string GuidMensagem { get; set; }

        public string GuidSessao { get; set; }

        public string InputUsuario { get; set; }

        public string RespostaIzix { get; set; }

        public DateTime DataHoraUsuarioUTC { get; set; }

        public DateTime DataHoraIzixUTC { get; set; }

        public bool? Avaliacao { get; set; }

        public bool FunctionCalling { get; set; }

        public bool UtilizouRag { get; set; }

        public int InputTokens { get; set; }

        public int OutputTokens { get; set; }

        public string DocumentosUtilizados { get; set; }

        public int TipoMensagemIzix { get; set; } = 1;
    }
}
