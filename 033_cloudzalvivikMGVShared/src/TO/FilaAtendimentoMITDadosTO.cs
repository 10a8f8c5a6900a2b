/*
 * Holds one entry of a MIT queue: a Senha string, a hash, an Atendimento flag, the queue position,
 * a status enum value and a minimum date. FilaAtendimentoMITTO.dados lists instances of this
 * class.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FilaAtendimentoMITDadosTO
    {
        private string fSenha;
        private string fHash;
        private bool fAtendimento;
        private int fPosFila;
        private EnumFilaAtendimentoMITStatus fStatus;
        /// <summary>
        /// Non-nullable, so an unset DataAtendimentoMinima reads as DateTime.MinValue.
        /// </summary>
        private DateTime fDataAtendimentoMinima;

        public FilaAtendimentoMITDadosTO() { }

        public string Senha { get => fSenha; set => fSenha = value; }
        public string Hash { get => fHash; set => fHash = value; }
        public bool Atendimento { get => fAtendimento; set => fAtendimento = value; }
        public int PosFila { get => fPosFila; set => fPosFila = value; }
        public EnumFilaAtendimentoMITStatus Status { get => fStatus; set => fStatus = value; }
        public DateTime DataAtendimentoMinima { get => fDataAtendimentoMinima; set => fDataAtendimentoMinima = value; }
    }
}
