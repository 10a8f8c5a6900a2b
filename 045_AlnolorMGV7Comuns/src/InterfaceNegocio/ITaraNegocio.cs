/*
 * Covers tare records for scales: rounding a tare value given as text, queries for tares
 * associated or not with a scale, lookup by code, FTP export and report queries.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITaraNegocio : IAbstractNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        TaraTO FTaraTO { get; set; }
        void ExcluiRelacionamentoBalanca();
        
        string ArredondaValorTara(string valorTara);

        List<TaraTO> ConsultaTarasNaoAssociadasBalanca(List<String> listaAssociacaoEntidade);

        List<AbstractTO> ConsultaTarasAssociadasBalanca(Int32 codigoBalanca);

        TaraTO SelecionaPorCodigo(Int32 codTara);

        void ExportaTara(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// This overload takes the list of records to export explicitly, while the one above
        /// receives only the export settings and export type.
        /// </summary>
        void ExportaTara(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
    }
}
