/*
 * Pairs a profile sequence number with an access-type sequence number plus a timestamp; the
 * description it reports is always an empty string.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class AcessosPerfilTO: AbstractTO
    {
        #region Variaveis
        private int FSequenciaPerfil;
        private int FSequenciaTipoAcesso;
        /// <summary>
        /// Set to the time the object is built, so callers needing another date must assign it
        /// themselves.
        /// </summary>
        private System.DateTime FData = DateTime.Now;
        #endregion

        #region Propriedades
        public int SequenciaPerfil
        {
            get { return FSequenciaPerfil; }
            set { FSequenciaPerfil = value; }
        }

        public int SequenciaTipoAcesso
        {
            get { return FSequenciaTipoAcesso; }
            set { FSequenciaTipoAcesso = value; }
        }
       
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        public override string DescricaoTO
        {
            get
            {
                return "";
            }
        }
        #endregion
    }
}
