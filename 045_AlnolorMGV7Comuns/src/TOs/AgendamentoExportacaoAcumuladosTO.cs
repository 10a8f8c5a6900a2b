/*
 * Holds the schedule for exporting accumulated data: which reports, the export type, the last run,
 * the time and the folder. Relatorios keeps the report codes as one semicolon-separated string,
 * and ListaRelatorios parses that string again on every read.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// TO responsável por armazenas as configurações de exportação dos acumulados
    /// </summary>
    [Serializable]
    public class AgendamentoExportacaoAcumuladosTO
    {
        public string Relatorios { get; set; }

        public List<EnumDadosAcumuladosParaExportar> ListaRelatorios
        {
            get
            {
                var lista = new List<EnumDadosAcumuladosParaExportar>();
                // A null or empty Relatorios gives an empty list, never null.
                if (!String.IsNullOrEmpty(Relatorios))
                {
                    string[] listRelatorios = Relatorios.Split(';');

                    foreach (string perfil in listRelatorios)
                    {
                        try
                        {
                            // A token is kept only if it parses as an int and is a defined enum
                            // value; the empty catch drops tokens that fail to parse, so "1;x"
                            // keeps just 1.
                            if (Enum.IsDefined(typeof(EnumDadosAcumuladosParaExportar), Convert.ToInt32(perfil)))
                            {
                                lista.Add((EnumDadosAcumuladosParaExportar)(Int16.Parse(perfil)));
                            }
                        }
                        catch { }
                    }
                }
                return lista;
            }
        }

        public int TipoExportacao { get; set; }

        /// <summary>
        /// Última data que foi realizada a exportação.
        /// </summary>
        public DateTime DataUltimaExportacao { get; set; } = DateTime.MinValue;

        public string HoraParaExportar { get; set; }

        public string PastaParaExportar { get; set; }
    }
}
