/*
 * Carries one description string for an event that shows a password; it is set once through the
 * public constructor or the internal Cria factory and read back through the read-only Descricao
 * property.
 */
using System;
using System.Management;
using System.ServiceProcess;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio;

namespace Alnolor.MGV6.Formularios.Controles.ContingenciaDeRede
{
    /// <summary>
    /// Parâmetros usados do evento de exibição de senha
    /// </summary>
    public class ExibeSenhaEventArgs : EventArgs
    {
        #region Fields

        private string _descricao;

        #endregion

        #region Properties

        /// <summary>
        /// Descrição da senha
        /// </summary>
        public string Descricao
        {
            get { return _descricao; }
        }

        #endregion

        #region Constructor

        public ExibeSenhaEventArgs(string descricao)
        {
            _descricao = descricao;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Plain wrapper over the constructor; a null descricao is stored unchanged.
        /// </summary>
        internal static ExibeSenhaEventArgs Cria(string descricao)
        {
            return new ExibeSenhaEventArgs(descricao);
        }
        #endregion
    }
}
