/*
 * Feedback content for a check-in, adding ticket, plate, identifier, operation and sequence fields
 * to ConteudoFeedbackGuardian through pass-through properties with no validation.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class CounteudoFeedbackCheckInGuardianFacilVO : ConteudoFeedbackGuardian
    {
        #region [ Atributos ]
        /// <summary>
        /// SequencialTicket and IdOperacao are Int64 while the driver and signature sequences are
        /// Int32; assigning between them needs an explicit cast that can overflow past
        /// 2,147,483,647.
        /// </summary>
        private Int64 _sequencialTicket;
        private String _placaCarreta;
        private String _placaVeiculo;
        private String _identificador;
        private Int64 _idOperacao;
        private Int32 _caminhoneiroSequencial;
        private Int32 _assinaturaSequencial;
        #endregion

        #region [ Propriedades ]
        public Int64 SequencialTicket { get => _sequencialTicket; set => _sequencialTicket = value; }
        public String PlacaCarreta { get => _placaCarreta; set => _placaCarreta = value; }
        public String PlacaVeiculo { get => _placaVeiculo; set => _placaVeiculo = value; }
        public String Identificador { get => _identificador; set => _identificador = value; }
        public Int64 IdOperacao { get => _idOperacao; set => _idOperacao = value; }
        public Int32 CaminhoneiroSequencial { get => _caminhoneiroSequencial; set => _caminhoneiroSequencial = value; }
        public Int32 AssinaturaSequencial { get => _assinaturaSequencial; set => _assinaturaSequencial = value; }
        #endregion

    }
}
