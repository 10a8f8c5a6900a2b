/*
 * Extends the application-log contract with a query for alert entries.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ILogAplicacaoNegocio : INVSLogAplicacao, ICadastro, IAcessoBanco, IDisposable
    {
        /// <summary>
        /// Takes the start and end of a time window and a numeric export log type, and yields
        /// ERetornoLog values.
        /// </summary>
        IEnumerable<ERetornoLog> ObtemLogDeAlerta(DateTime intervaloInicial, DateTime intervaloFinal,
            int tipoLogExportacao);
    }
}
