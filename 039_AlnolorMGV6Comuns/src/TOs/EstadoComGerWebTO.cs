/*
 * Records whether the scale with a given scale code, reached at a given IP, is connected.
 */
using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class EstadoComGerWebTO : AbstractTO
    {
        #region Atributos

        private String ip;
        private int bal_codigo;
        private bool conectada;

        #endregion

        #region Propriedades
        public String Ip
        {
            get { return ip; }
            set { ip = value; }
        }
        public int Bal_codigo
        {
            get { return bal_codigo; }
            set { bal_codigo = value; }
        }
        public bool Conectada
        {
            get { return conectada; }
            set { conectada = value; }
        }
        public override string DescricaoTO
        {
            // Returns the raw ip field, so the description is null until Ip is set.
            get { return this.ip; }
        }

        #endregion
    }
}
