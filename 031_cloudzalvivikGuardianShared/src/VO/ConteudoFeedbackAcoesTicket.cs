using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.Guardian.Shared.Entidade;
using cloud.zalvivik.Guardian.Shared.Enums;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.VO
{
    /// <summary>
    /// Feedback about an action taken on a ticket. The Opcode inherited from
    /// ConteudoFeedbackGuardian travels with it.
    /// </summary>
    public class ConteudoFeedbackAcoesTicket : ConteudoFeedbackGuardian
    {
        EnumAcoesTicket _acao;
        /// <summary>
        /// Plain longs, so an unset ticket sequence or operation id reads as 0.
        /// </summary>
        long _sequencialTicket;
        string _justificativa;
        string _placaCarreta;
        string _placaVeiculo;
        long _idOperacao;
        /// <summary>
        /// Both detail lists stay null unless filled. Consumers should treat null and empty alike
        /// only if that is intended.
        /// </summary>
        List<EDetalheErroOperacaoTicket> _detalhesErrosOperacao;
        List<EDetalheIntegracaoOCR> _detalhesIntegracaoOCR;
        /// <summary>
        /// Identify who produced the occurrence.
        /// </summary>
        string _nomeUsuario;
        string _emailUsuario;

        /// <summary>
        /// Ação realizada no ticket
        /// </summary>
        public EnumAcoesTicket Acao { get => _acao; set => _acao = value; }

        /// <summary>
        /// Sequencial do ticket
        /// </summary>
        public long SequencialTicket { get => _sequencialTicket; set => _sequencialTicket = value; }
        
        /// <summary>
        /// Justificativa do impedimento/liberação
        /// </summary>
        public string Justificativa { get => _justificativa; set => _justificativa = value; }
        
        /// <summary>
        /// Placa da carreta
        /// </summary>
        public string PlacaCarreta { get => _placaCarreta; set => _placaCarreta = value; }
                
        /// <summary>
        /// Placa do veículo
        /// </summary>
        public string PlacaVeiculo { get => _placaVeiculo; set => _placaVeiculo = value; }

        /// <summary>
        /// Id da operação associada ao ticket
        /// </summary>
        public long IdOperacao { get => _idOperacao; set => _idOperacao = value; }

        /// <summary>
        /// Lista de erros da operação
        /// </summary>
        public List<EDetalheErroOperacaoTicket> DetalhesErrosOperacao { get => _detalhesErrosOperacao; set => _detalhesErrosOperacao = value; }

        /// <summary>
        /// Lista com as informações das imagens enviadas para validação
        /// </summary>
        public List<EDetalheIntegracaoOCR> DetalhesIntegracaoOCR { get => _detalhesIntegracaoOCR; set => _detalhesIntegracaoOCR = value; }

        /// <summary>
        /// Nome de quem fez a ocorrencia
        /// </summary>
        public string NomeUsuario { get => _nomeUsuario; set => _nomeUsuario = value; }

        /// <summary>
        /// Email de quem fez a ocorrencia
        /// </summary>
        public string EmailUsuario { get => _emailUsuario; set => _emailUsuario = value; }
    }
}
