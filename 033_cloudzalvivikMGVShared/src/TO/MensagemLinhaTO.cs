using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// One line of an advertising message.
    /// </summary>
    public class MensagemLinhaTO : AbstractTO
    {
        public string Descricao { get; set; }
        public int NumeroDaLinha { get; set; }
        public bool Ativado { get; set; }
        public int CodMsgPublicitaria { get; set; }
        public string MsgCorFonte { get; set; }
        public string MsgCorFundo { get; set; }
    }
}
