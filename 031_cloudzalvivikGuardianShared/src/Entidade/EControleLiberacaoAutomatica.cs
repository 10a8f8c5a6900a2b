/*
 * Records automatic release control for a queue: the queue number, an optional flow and user, a
 * paused flag and the time of the last update. It derives from EBase and only stores what callers
 * set.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EControleLiberacaoAutomatica : EBase
    {
        #region Atributos

        /// <summary>
        /// A required reference held as Int32, so it reads 0 until assigned. FluxoSequencial and
        /// UsuarioSequencial are nullable and read null instead.
        /// </summary>
        private Int32 _FilaSequencial;

        private Int32? _FluxoSequencial;

        /// <summary>
        /// Defaults to false, so a new instance reports release as not paused.
        /// </summary>
        private Boolean _LiberacaoPausada;

        private DateTime _DataAtualizacao;

        private Int32? _UsuarioSequencial;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public Int32 FilaSequencial
        {
            get { return _FilaSequencial; }
            set { _FilaSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? FluxoSequencial
        {
            get { return _FluxoSequencial; }
            set { _FluxoSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Boolean LiberacaoPausada
        {
            get { return _LiberacaoPausada; }
            set { _LiberacaoPausada = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataAtualizacao
        {
            get { return _DataAtualizacao; }
            set { _DataAtualizacao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? UsuarioSequencial
        {
            get { return _UsuarioSequencial; }
            set { _UsuarioSequencial = value; }
        }

        #endregion
    }
}
