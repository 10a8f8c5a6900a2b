/*
 * Carries one boolean result in an event; Retorno keeps a public setter, so handlers can change
 * it.
 */
using System;
namespace cloud.zalvivik.comuns.portable.EventArgsShared
{
    public class BooleanEventArgs : EventArgs
    {
        private bool retorno;

        public BooleanEventArgs(bool valor)
        {
            Retorno = valor;
        }

        public bool Retorno { get => retorno; set => retorno = value; }
    }
}
