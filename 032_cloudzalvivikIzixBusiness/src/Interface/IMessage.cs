using System;

namespace cloud.zalvivik.Izix.Business.Interface
{
    /// <summary>
    /// One chat turn: the user's input and the assistant's answer, with its rating and token use.
    /// </summary>
    public interface IMessage
    {
        string GuidMensagem { get; set; }

        string GuidSessao { get; set; }

        string InputUsuario { get; set; }

        string RespostaIzix { get; set; }

        DateTime DataHoraUsuarioUTC { get; set; }

        DateTime DataHoraIzixUTC { get; set; }

        bool? Avaliacao { get; set; }

        bool FunctionCalling { get; set; }

        bool UtilizouRag { get; set; }

        int InputTokens { get; set; }

        int OutputTokens { get; set; }

        string DocumentosUtilizados { get; set; }

        /// <summary>
        /// 1 - answer shown to the user; 2 - auxiliary agent call made while answering.
        /// </summary>
        int TipoMensagemIzix { get; set; }
    }
}
