/*
 * Declares accumulated totals per balanca and item: quantity, weight, transactions, price, date,
 * and entry and exit values. It adds report querying from IConsultaRelatorioNegocio, deletion by a
 * FiltroRelatorioTO, and export.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcumuladosNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        int CodBalanca { get; set; }
        int CodItem { get; set; }
        int Quantidade { get; set; }
        decimal Peso { get; set; }
        int Transacoes { get; set; }
        decimal Preco { get; set; }
        DateTime Data { get; set; }
        decimal Entrada { get; set; }
        decimal Saida { get; set; }

        void ValidaSalvar();
        void ExcluiDadosDaConsulta(FiltroRelatorioTO filtroRelatorioTO);
        /// <summary>
        /// tipoExportacao selects the export form for the same ExportaArquivoTO that
        /// DefineListaExportacao also takes.
        /// </summary>
        void ExportaAcumulado(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void DefineListaExportacao(ExportaArquivoTO exportaArquivoTO);
    }
}
