/*
 * Carries the content of an online pre-registration feedback, extending ConteudoFeedbackGuardian
 * with plate, code, user and document fields. Each property only reads or writes its own private
 * field, with no checks or conversions, so whatever a caller assigns is returned as is. Unset
 * strings stay null and unset integers stay 0, so a consumer cannot tell an unset Protocolo from a
 * zero one. ConteudoFeedbackPreCadastroOnlineEdicao derives from this class and adds a local
 * change date.
 */
using cloud.zalvivik.Guardian.Shared.TO;
using System;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    public class ConteudoFeedbackPreCadastroOnline : ConteudoFeedbackGuardian
    {
        #region [ Atributos ]
        /// <summary>
        /// This is an Int32, unlike the Int64 ticket sequence of the check-in feedback;
        /// RetornoFeedbackPreCadastroOnline also holds its Protocolo as Int32, so the two can be
        /// matched without conversion.
        /// </summary>
        private Int32 _protocolo;
        private String _placaCarreta;
        private String _placaVeiculo;
        private String _codigoFluxo;
        private String _codigoItem;
        private String _codigoTransportadora;
        private String _codigoEmissor;
        private String _codigoMotorista;
        private String _dadosDocumentoOrigem;
        private String _emailUsuario;
        private String _nomeUsuario;        
        /// <summary>
        /// The codes here are held as strings, not numbers, so both an empty string and null are
        /// possible and are distinct values.
        /// </summary>
        private String _codigoTicket;
        private String _codigoTipoVeiculo;
        private String _dadosCamposAdicionaisProtocolo;
        private String _numeroReferencia;
        private String _identificador;
        private String _codigoPontoControle;
        private Int32 _ladoIdentificado;
        #endregion

        #region [ Propriedades ]
        public Int32 Protocolo { get => _protocolo; set => _protocolo = value; }
        public String PlacaCarreta { get => _placaCarreta; set => _placaCarreta = value; }
        public String PlacaVeiculo { get => _placaVeiculo; set => _placaVeiculo = value; }
        public String CodigoFluxo { get => _codigoFluxo; set => _codigoFluxo = value; }
        public String CodigoItem { get => _codigoItem; set => _codigoItem = value; }
        public String CodigoTransportadora { get => _codigoTransportadora; set => _codigoTransportadora = value; }
        public String CodigoEmissor { get => _codigoEmissor; set => _codigoEmissor = value; }
        public String CodigoMotorista { get => _codigoMotorista; set => _codigoMotorista = value; }
        public String DadosDocumentoOrigem { get => _dadosDocumentoOrigem; set => _dadosDocumentoOrigem = value; }
        public String EmailUsuario { get => _emailUsuario; set => _emailUsuario = value; }
        public String NomeUsuario { get => _nomeUsuario; set => _nomeUsuario = value; }
        public String CodigoTicket { get => _codigoTicket; set => _codigoTicket = value; }
        public String CodigoTipoVeiculo { get => _codigoTipoVeiculo; set => _codigoTipoVeiculo = value; }
        public String DadosCamposAdicionaisProtocolo { get => _dadosCamposAdicionaisProtocolo; set => _dadosCamposAdicionaisProtocolo = value; }
        public String NumeroReferencia { get => _numeroReferencia; set => _numeroReferencia = value; }
        public String Identificador { get => _identificador; set => _identificador = value; }
        public String CodigoPontoControle { get => _codigoPontoControle; set => _codigoPontoControle = value; }
        public Int32 LadoIdentificado { get => _ladoIdentificado; set => _ladoIdentificado = value; }
        #endregion


    }
}
