/*
 * Exposes one shared instance, created on the first read of Objeto, that checks dotted IPv4 text
 * and carries an EBalanca entity for other code to fill.
 */
using ConfiguraService.Entidade;
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms;

namespace ConfiguraService.Controller
{
    public class Funcoes
    {
        #region Singleton
        private static Funcoes instancia;

        public static Funcoes Objeto
        {
            get
            {
                if (instancia == null)
                    instancia = new Funcoes();
                return instancia;
            }
        }
        #endregion

        public bool ValidaIP(string ip)
        {
            string[] splitValues = ip.Split('.');
            if (splitValues.Length != 4)
            {
                return false;
            }
            else
            {
                foreach (var valor in splitValues)
                {
                    int val;
                    // Reparsing and comparing lengths rejects leading zeros and signs: "01" and
                    // "+1" both parse to 1, whose text has one character, so both fail.
                    if (!int.TryParse(valor, out val) ||
                        !val.ToString().Length.Equals(valor.Length) ||
                        val < 0 ||
                        val > 255)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        public EBalanca Entidade = new EBalanca();
    }
}
