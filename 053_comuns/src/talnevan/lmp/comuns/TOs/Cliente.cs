/*
 * Describes one client: its terminal number, its IP address as text, and when it last accessed.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    public class Cliente
    {
        private int terminal;

        public int Terminal
        {
            get { return terminal; }
            set { terminal = value; }
        }

        private string ipDoCliente;

        public string IPDoCliente
        {
            get { return ipDoCliente; }
            set { ipDoCliente = value; }
        }

        /// <summary>
        /// If never assigned it holds default(DateTime), which is DateTime.MinValue.
        /// </summary>
        private DateTime dataUltimoAcesso;

        public DateTime DataUltimoAcesso
        {
            get { return dataUltimoAcesso; }
            set { dataUltimoAcesso = value; }
        }
    }
}
