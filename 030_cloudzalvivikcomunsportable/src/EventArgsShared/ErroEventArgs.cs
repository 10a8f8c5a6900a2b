/*
 * Event data for an error given either as an exception or as a text message. Each constructor
 * fills only its own property and leaves the other null.
 */
using System;
namespace cloud.zalvivik.comuns.portable.EventArgsShared
{
    public class ErroEventArgs : EventArgs
    {
        private Exception erro;

        private string erroStr;

        public ErroEventArgs(Exception erro)
        {
            Erro = erro;
        }

        public ErroEventArgs(string erro)
        {
            ErroStr = erro;
        }

        public Exception Erro { get => erro; set => erro = value; }

        public string ErroStr { get => erroStr; set => erroStr = value; }
    }
}
