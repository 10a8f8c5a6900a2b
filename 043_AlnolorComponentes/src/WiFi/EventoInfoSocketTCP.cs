/*
 * Event arguments carrying the InfoSocketTCP an event refers to; the constructor stores it through
 * the InfoSocket property, which stays settable afterwards.
 */
using System;




namespace Alnolor.Componentes.WiFi
{
    public class EventoInfoSocketTCP : EventArgs
    {
        #region Construtores
        public EventoInfoSocketTCP(InfoSocketTCP infoSocket)
        {
            this.InfoSocket = infoSocket;
        }
        #endregion

        #region Atributos

        InfoSocketTCP socket;

        #endregion
        #region Metodos Publicos

        /// <summary>
        /// Socket TCP referente ao evento
        /// </summary>
        public InfoSocketTCP InfoSocket { get => socket; set => socket = value; }
        #endregion
    }
}
