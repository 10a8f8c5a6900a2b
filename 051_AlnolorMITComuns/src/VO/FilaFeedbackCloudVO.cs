using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Feedback message waiting to go to the cloud (tbFilaFeedbackCloud).
    /// </summary>
    public class FilaFeedbackCloudVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string MensagemJson { get; set; }

        public DateTime DataChegada { get; set; }

        public int QuantidadeTentativas { get; set; }

        public bool Recebido { get; set; }

        public string Unidade { get; set; }

        public string DeviceId { get; set; }

        public string SharedKey { get; set; }

        public int BalCodigo { get; set; }

        public int SeqMsgBal { get; set; }
    }
}
