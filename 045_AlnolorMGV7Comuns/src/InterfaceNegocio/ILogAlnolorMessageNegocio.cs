/*
 * Contract for the business layer of log messages. It combines the export, registry and
 * database-access contracts with four log-writing operations, and each of them takes a result code
 * and a situation.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ILogAlnolorMessageNegocio : IDadosParaExportarNegocio, IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        void GeraLogMacroMT1(LogAlnolorMessageSituacaoEnum situacao, RetornoMsgLogEnum retorno);
        void GeraLogProcesso10SemBalanca(EventosLogEnumP10 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao);
        /// <summary>
        /// Only this variant takes a balanca code. The two SemBalanca variants record the same kind
        /// of entry without one.
        /// </summary>
        void GeraLogProcesso11(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao, int balanca);
        void GeraLogProcesso11SemBalanca(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno, LogAlnolorMessageSituacaoEnum situacao);
    }
}
