/*
 * Carries one indicator action request: request id, indicator id, device id, action type, action,
 * action status and request date. Each value sits in a private field behind a plain get/set
 * property.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class SolicitacaoAcaoIndicadorTO
    {
        /// <summary>
        /// The request id is a long while the indicator id is an int, so request ids may go past
        /// the Int32 range.
        /// </summary>
        long idSolicitacao;
        int idIndicador;
        string deviceId;
        /// <summary>
        /// TipoAcao, Acao and StatusAcao are plain ints, and nothing here limits their values.
        /// </summary>
        int tipoAcao;
        int acao;
        int statusAcao;
        /// <summary>
        /// DateTime is a struct, so an unset DataSolicitacao reads as DateTime.MinValue, not null.
        /// </summary>
        DateTime dataSolicitacao;

        public SolicitacaoAcaoIndicadorTO() { }

        public long IdSolicitacao
        {
            get => idSolicitacao;
            set => idSolicitacao = value;
        }

        public int IdIndicador
        {
            get => idIndicador;
            set => idIndicador = value;
        }

        public string DeviceId
        {
            get => deviceId;
            set => deviceId = value;
        }

        public int TipoAcao
        {
            get => tipoAcao;
            set => tipoAcao = value;
        }

        public int Acao
        {
            get => acao;
            set => acao = value;
        }

        public int StatusAcao
        {
            get => statusAcao;
            set => statusAcao = value;
        }

        public DateTime DataSolicitacao
        {
            get => dataSolicitacao;
            set => dataSolicitacao = value;
        }
    }
}
