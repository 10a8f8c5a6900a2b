/*
 * Manages keyboard records with an observation and timestamp: key removal, lookup by code, counts
 * of associated keys per layer, export, and import from a stream or a DataRow.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITecladoNegocio : IAbstractNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        String Observacao { get; set; }
        DateTime DataHora { get; set; }
        void RemoveTeclas();
        void AtualizaDados(TecladoTO tecladoTO);
        
        List<AbstractTO> SelecionaExportacaoTO();

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        TecladoTO SelecionaPorCodigo(int codTeclado);

        int ContagemTeclasAssociadas(int codTeclado, int layerTeclado);

        /// <summary>
        /// Import needs a StreamReader, the expected line count, an import-state object and a
        /// folder path, all supplied by the caller.
        /// </summary>
        void ImportaTeclado(System.IO.StreamReader stream, Int32 qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio, string pastaComArquivos);

        void ExportaTeclado(ExportaArquivoTO exportaArquivoTO);

        void ImportaDataRow(DataRow row, DataSet dsDados);
    }
}
