/*
 * Links a profile, by SequenciaPerfil, to a store, with an Associado flag and a timestamp; the
 * description it reports is the store's name.
 */
using System;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class AcessosPerfilLojaTO: AbstractTO
    {
        #region Variáveis
        private bool FAssociado;
        private int FSequenciaPerfil;
        /// <summary>
        /// Defaults to the moment the object is constructed, not the moment it is saved.
        /// </summary>
        private System.DateTime FData = DateTime.Now;
        /// <summary>
        /// Created up front so DescricaoTO can read Loja.Nome on a new instance; assigning null to
        /// Loja makes DescricaoTO throw.
        /// </summary>
        private LojaTO FLoja = new LojaTO();

        #endregion

        #region Propriedades
        public bool Associado
        {
            get { return FAssociado; }
            set { FAssociado = value; }
        }

        public int SequenciaPerfil
        {
            get { return FSequenciaPerfil; }
            set { FSequenciaPerfil = value; }
        }

        public LojaTO Loja
        {
            get { return FLoja; }
            set { FLoja = value; }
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
                return Loja.Nome;
            }
        }
        #endregion
    }
}
