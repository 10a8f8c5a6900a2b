/*
 * Result returned for an online pre-registration feedback: protocol, success flag, ticket number
 * and dates, error list, and flags for deletion or edit, all held in plain pass-through
 * properties.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class RetornoFeedbackPreCadastroOnline
    {
        #region [ Atributos ]
        private Int32 _protocolo;

        private Boolean _sucesso;
        private String _numeroTicket;
        /// <summary>
        /// Nullable, so a result without a created ticket can carry no date instead of
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? _dataCriacaoTicket;

        /// <summary>
        /// Not initialized; Erros is null until assigned, so callers must check it before adding or
        /// iterating.
        /// </summary>
        private List<string> _erros;

        private Boolean _exclusao;
        private Boolean _edicao;
        private DateTime? _dataAlteracaoLocal;
        #endregion

        #region [ Propriedades ]
        public Int32 Protocolo { get => _protocolo; set => _protocolo = value; }
        public Boolean Sucesso { get => _sucesso; set => _sucesso = value; }
        public String NumeroTicket { get => _numeroTicket; set => _numeroTicket = value; }
        public DateTime? DataCriacaoTicket { get => _dataCriacaoTicket; set => _dataCriacaoTicket = value; }
        public List<string> Erros { get => _erros; set => _erros = value; }
        public bool Exclusao { get => _exclusao; set => _exclusao = value; }
        public bool Edicao { get => _edicao; set => _edicao = value; }
        public DateTime? DataAlteracaoLocal { get => _dataAlteracaoLocal; set => _dataAlteracaoLocal = value; }
        #endregion
    }
}
