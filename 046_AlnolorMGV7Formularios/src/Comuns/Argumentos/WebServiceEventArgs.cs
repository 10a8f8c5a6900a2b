/*
 * Event data holding EnderecoHost, Porta, Protocolo and PalavraChave, all four plain settable
 * properties with no checks, so unset ones keep default values.
 */
using System;

using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Formularios.Comuns.Argumentos
{
    public class WebServiceEventArgs : EventArgs
    {
        #region Propriedades

        public string EnderecoHost { get; set; }

        public int Porta { get; set; }
        
        public EnumProtocolo Protocolo { get; set; }

        public string PalavraChave { get; set; }
        #endregion
    }
}
