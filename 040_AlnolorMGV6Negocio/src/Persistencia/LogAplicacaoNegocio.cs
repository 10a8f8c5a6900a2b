/*
 * Reads the application log entries for one alert code within a date and time range and turns each
 * row into an ERetornoLog. ObtemLogDeAlerta puts the condition into the inherited Filtro, calls
 * the inherited ListaRegistros, and hands each returned row to MontaTO.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.TOs;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class LogAplicacaoNegocio : NVSLogAplicacao
    {
        public LogAplicacaoNegocio(int unidadeDeNegocio) : base(unidadeDeNegocio) { }

        /// <summary>
        /// The value of tipoLogExportacao is matched against CLG_SEQUENCIAL. When nothing matches,
        /// the method returns null rather than an empty list, so callers must check for null before
        /// enumerating.
        /// </summary>
        public IEnumerable<ERetornoLog> ObtemLogDeAlerta(DateTime intervaloInicial, DateTime intervaloFinal, int tipoLogExportacao)
        {
            List<ERetornoLog> retorno = null;

            long codigoAlerta = tipoLogExportacao;
            // The dates are placed as text in dd/MM/yyyy form and read with style 103 (dd/mm/yyyy).
            string query = string.Format("CLG_SEQUENCIAL = {0} AND LAP_DATA BETWEEN CONVERT(DATETIME,'{1}', 103) AND CONVERT(DATETIME,'{2}', 103)", codigoAlerta,
                intervaloInicial.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                intervaloFinal.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));

            this.Filtro = query;

            var tabela = base.ListaRegistros(false);

            if (tabela != null && tabela.Tables.Count > 0 && tabela.Tables[0].Rows.Count > 0)
            {
                retorno = new List<ERetornoLog>();
                foreach (DataRow drAtual in tabela.Tables[0].Rows)
                    retorno.Add(MontaTO(drAtual));
            }
            return retorno;
        }

        internal ERetornoLog MontaTO(DataRow drAtual)
        {
            ERetornoLog retorno = new ERetornoLog();
            retorno.Codigo = drAtual["LAP_SEQUENCIAL"].ToString();
            retorno.Msg = drAtual["LAP_INFO"].ToString();
            // Convert.ToDateTime throws on a DBNull LAP_DATA. The text columns above do not,
            // because DBNull.ToString() yields an empty string.
            retorno.DataHora = Convert.ToDateTime(drAtual["LAP_DATA"]);
            retorno.Versao = drAtual["LAP_VERSAO_APP"].ToString();
            return retorno;
        }
    }
}
