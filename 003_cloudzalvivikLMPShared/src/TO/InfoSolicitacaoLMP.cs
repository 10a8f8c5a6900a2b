using System;
using System.Collections.Generic;

namespace cloud.zalvivik.LMP.Shared.TO
{
    /// <summary>
    /// Request from a client computer to the service, naming the subscription and how to treat the
    /// cache and feedback.
    /// </summary>
    public class InfoSolicitacaoLMP
    {
        private string _Id;

        private string _SharedKey;

        /// <summary>
        /// Define se vai ou não pegar os dados do cache.
        /// </summary>
        private bool _ForcaRecarregar = false;

        private string _NomeComputadorSolicitante;

        private string _MacAddressSolicitante;

        /// <summary>
        /// Null until set; callers check it before iterating.
        /// </summary>
        private List<string> _feedbackIdsParaRemover;

        // Valor padrão em true: deixa o comportamento no padrão:
        // já sabe que só tem um usuário conectado no momento da solicitação e que pode apagar a lista de feedbacks
        private bool _removeFeedBacks = true; 

        private bool _PossuiStringConexao;

        public string Id
        {
            get
            {
                return _Id;
            }

            set
            {
                _Id = value;
            }
        }

        public string SharedKey
        {
            get
            {
                return _SharedKey;
            }

            set
            {
                _SharedKey = value;
            }
        }

        public bool ForcaRecarregar
        {
            get
            {
                return _ForcaRecarregar;
            }

            set
            {
                _ForcaRecarregar = value;
            }
        }

        public string NomeComputadorSolicitante
        {
            get
            {
                return _NomeComputadorSolicitante;
            }

            set
            {
                _NomeComputadorSolicitante = value;
            }
        }
        public string MacAddressSolicitante
        {
            get
            {
                return _MacAddressSolicitante;
            }

            set
            {
                _MacAddressSolicitante = value;
            }
        }

        public List<string> feedbackIdsParaRemover
        {
            get
            {
                return _feedbackIdsParaRemover;
            }

            set
            {
                _feedbackIdsParaRemover = value;
            }
        }

        public bool removeFeedBacks
        {
            get
            {
                return _removeFeedBacks;
            }

            set
            {
                _removeFeedBacks = value;
            }
        }

        /// <summary>
        /// String de conexão contida no Software.lic - Banco Sql Server
        /// </summary>
        public bool PossuiStringConexao
        {
            get
            {
                return _PossuiStringConexao;
            }

            set
            {
                _PossuiStringConexao = value;
            }
        }
    }
}
