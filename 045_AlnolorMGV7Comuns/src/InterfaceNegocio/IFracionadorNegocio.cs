/*
 * Declares the contract for the fracionador business object: settable fields, MontaTO to build a
 * FracionadorTO from a DataRow, lookups by code and by balanca association, a dictionary keyed by
 * string, two export overloads, and MarcaFracionadoresParaAtualizados. An implementer must also
 * satisfy IAbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade and
 * IConsultaRelatorioNegocio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IFracionadorNegocio : IAbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }
        string Dados { get; set; }
        int NumeroLinhas { get; set; }
        DateTime Data { get; set; }

        void AtualizaDados(FracionadorTO fracionadorTO);
        FracionadorTO MontaTO(DataRow drAtual);
        /// <summary>
        /// This query returns typed FracionadorTO items, but the associated query on the next line
        /// returns AbstractTO, so its results need a cast before use as FracionadorTO.
        /// </summary>
        List<FracionadorTO> ConsultaFracionadoresNaoAssociadosBalanca(List<string> listaAssociacaoEntidade);
        List<AbstractTO> ConsultaFracionadoresAssociadasBalanca(int codigoBalanca, string query);
        FracionadorTO SelecionaPorCodigo(int codFracionador);
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        void ExportaFracionador(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// Unlike the overload above, this one gets the items to export from the caller as a list
        /// of AbstractTO.
        /// </summary>
        void ExportaFracionador(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void MarcaFracionadoresParaAtualizados(int balanca, DateTime dataPreparacao);
    }
}
