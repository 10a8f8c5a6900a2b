/*
 * Carries a request for one Balanca: its number, a communication option and the BalancaPrix
 * object, all set in the constructor and open to later change.
 */
using Alnolor.MGV7.Comunicacao.Balancas;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comunicacao.Handlers
{
    public class PedidoMessage
    {
        private int balanca;
        private OpcoesComunicacaoEnum opcaoComunicacao;
        private BalancaPrix objBalanca;
        /// <summary>
        /// The option arrives by ref but is only read and copied, so the caller's variable is never
        /// written back and later changes to it do not reach this object.
        /// </summary>
        public PedidoMessage(int valorBalanca, ref OpcoesComunicacaoEnum valorOpcaoComunicacao, BalancaPrix objBalanca)
        {
            balanca = valorBalanca;
            opcaoComunicacao = valorOpcaoComunicacao;
            this.ObjBalanca = objBalanca;
        }

        public int Balanca
        {
            get { return balanca; }
            set { balanca = value; }
        }
        public OpcoesComunicacaoEnum OpcaoComunicacao
        {
            get { return opcaoComunicacao; }
            set { opcaoComunicacao = value; }
        }
        public BalancaPrix ObjBalanca
        {
            get { return objBalanca; }
            set { objBalanca = value; }
        }
    }
}
