/*
 * Groups a list of integer Ids with an Assinatura and a LojaId, all set freely by callers.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConfirmacaoComandoSenhaCaixaTO
    {
        /// <summary>
        /// No list is created here, so Ids is null until a caller sets it.
        /// </summary>
        private System.Collections.Generic.List<int> _Ids;

        private int _Assinatura;

        private int _LojaId;

        public int Assinatura { get => _Assinatura; set => _Assinatura = value; }
        public int LojaId { get => _LojaId; set => _LojaId = value; }
        public List<int> Ids { get => _Ids; set => _Ids = value; }
    }
}
