/*
 * Builds fixed-layout log lines for system, scale, MT1 macro and automatic-load processes and
 * queues them through the inherited RegistraMensagem with type Msg_Log_Alnolor_Message. The public
 * Gera* methods only choose the process code, event and scale number before delegating to
 * GerarLog. Overriding ExportacaoAtiva with a feature check also turns on MarcarComoExportada for
 * this subclass.
 */
using System;
using System.Data.SqlClient;

using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using static Alnolor.MGV7.Comuns.Utils.Funcoes;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Writes fixed-format event records into the export queue, only when the
    /// Exporta_Log_Alnolor_Message feature is active.
    /// </summary>
    public class LogAlnolorMessageNegocio : DadosParaExportarNegocio
    {
        /// <summary>
        /// Each value becomes the first three digits of a log line; MacroMT1, for example, is
        /// written as "012".
        /// </summary>
        private enum ProcessosLogEnum
        {
            AtualizacaoSistema = 10,
            AtualizacaoBalanca = 11,
            MacroMT1 = 12,
            CargaAutomatica = 13
        }

        public enum SituacaoEnum
        {
            sucesso = 83,
            falha = 70
        }

        /// <summary>
        /// SEM_BALANCA is written as "000000" in the scale field, and EVENTO_PADRAO as "001" in the
        /// event field.
        /// </summary>
        public struct CONSTANTES
        {
            public const int SEM_BALANCA = 0;
            public const int EVENTO_PADRAO = 1;
        }

        #region Construtor
        public LogAlnolorMessageNegocio(int unidadeNegocio) : base(unidadeNegocio) { }
        #endregion

        #region Sobrecarga

        /// <summary>
        /// A new feature object is created, linked to this instance and disposed on every call, so
        /// each log line and each mark-as-exported call re-reads the feature state.
        /// </summary>
        public override bool ExportacaoAtiva()
        {
            using (var funcSistema = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
            {
                funcSistema.Link(this);
                return funcSistema.FuncionalidadeAtivaThsafe(FuncionalidadesSistemaEnum.Exporta_Log_Alnolor_Message);
            }
        }
        #endregion

        #region Metodos
        private void GerarLog(ProcessosLogEnum processo, int evento, RetornoMsgLogEnum retorno, int codigoBalanca,
            SituacaoEnum situacao)
        {
            // Nothing is recorded when the feature is off or the business unit number is -1.
            if (ExportacaoAtiva() && NumeroUnidadeNegocio != -1)
            {
                var agora = DateTime.Now;
                // Day and month are zero-padded to two digits and the year is written as is,
                // giving ddMMyyyy for four-digit years.
                var dataLog = String.Format("{0:00}{1:00}{2}", agora.Day, agora.Month, agora.Year);

                // Layout: 3-digit process, 3-digit event, date, HHmmss time, one situation
                // character, the description text of retorno, then a 6-digit scale code; because
                // the description length varies, the scale code's position is fixed only from the
                // end of the line.
                var strLog = ((int)processo).ToString("000");
                strLog += evento.ToString("000");
                strLog += dataLog;
                strLog += agora.ToString("HHmmss");
                // The enum value is cast to char, so the situation takes exactly one character.
                strLog += (char)situacao;
                strLog += LeitorAtributo.RecuperaDescriptionAttribute(retorno);
                strLog += codigoBalanca.ToString("000000");

                RegistraMensagem(strLog, TipoMsgLogEnum.Msg_Log_Alnolor_Message);
            }
        }

        /// <summary>
        /// MacroMT1 - Envia arquivo T1.
        /// </summary>
        public void GeraLogMacroMT1(SituacaoEnum situacao, RetornoMsgLogEnum retorno)
        {
            GerarLog(ProcessosLogEnum.MacroMT1, CONSTANTES.EVENTO_PADRAO, retorno, CONSTANTES.SEM_BALANCA,
                     situacao);
        }

        /// <summary>
        /// Gera Log para processo 10(processo de atualização de configurações do Sistema).
        /// </summary>
        public void GeraLogProcesso10SemBalanca(EventosLogEnumP10 evento, RetornoMsgLogEnum retorno,
        SituacaoEnum situacao)
        {
            GerarLog(ProcessosLogEnum.AtualizacaoSistema, (int)evento, retorno, CONSTANTES.SEM_BALANCA, situacao);
        }

        /// <summary>
        /// Gera Log para processo 11(processo de atualização de configurações de Balanças).
        /// </summary>
        public void GeraLogProcesso11(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno, SituacaoEnum situacao, int balanca)
        {
            GerarLog(ProcessosLogEnum.AtualizacaoBalanca, (int)evento, retorno, balanca, situacao);
        }

        /// <summary>
        /// Gera Log para processo 11(processo de atualização de configurações de Balanças).
        /// </summary>
        public void GeraLogProcesso11SemBalanca(EventosLogEnumP11 evento, RetornoMsgLogEnum retorno,
        SituacaoEnum situacao)
        {
            GerarLog(ProcessosLogEnum.AtualizacaoBalanca, (int)evento, retorno, CONSTANTES.SEM_BALANCA, situacao);
        }

        /// <summary>
        /// Returns a new instance on every call; nothing is cached or shared.
        /// </summary>
        public static LogAlnolorMessageNegocio ObtemInstancia(int numeroUnidadeNegocio)
        {
            return new LogAlnolorMessageNegocio(numeroUnidadeNegocio);
        }
        #endregion
    }
}
