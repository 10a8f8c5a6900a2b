/*
 * Two event-argument types, each carrying a single string that is fixed at construction and
 * exposed read-only. Each type also has an internal Cria factory that just calls its constructor.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.ContingenciaDeRede
{
    public class ExibeSenhaEventArgs : EventArgs
    {
        private string _descricao;

        public string Descricao
        {
            get { return _descricao; }
        }

        public ExibeSenhaEventArgs(string descricao)
        {
            _descricao = descricao;
        }

        internal static ExibeSenhaEventArgs Cria(string descricao)
        {
            return new ExibeSenhaEventArgs(descricao);
        }
    }

    public class MensagemComunicacaoEventArgs : EventArgs
    {
        private string _mensagem;

        public string Mensagem
        {
            get { return _mensagem; }
        }

        public MensagemComunicacaoEventArgs(string mensagem)
        {
            _mensagem = mensagem;
        }

        internal static MensagemComunicacaoEventArgs Cria(string mensagem)
        {
            return new MensagemComunicacaoEventArgs(mensagem);
        }
    }
}
