/*
 * Declares the business object for extra information: observation, text, line count and date,
 * lookups by code and by balanca association, two export overloads, and MarcaIEsParaAtualizadas
 * for a balanca and preparation date. Its dictionary is keyed by int, whereas the fracionador,
 * image and nutritional interfaces key theirs by string. It also inherits IInformacoesEntidade,
 * IExportaDadosBalancaFTP and IConsultaRelatorioNegocio.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
     public interface IInformacaoExtraNegocio : IAbstractNegocio, IInformacoesEntidade, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }
        string InformacaoExtra { get; set; }
        int NumeroLinhas { get; set; }
        DateTime Data { get; set; }

        void AtualizaDados(InformacaoExtraTO infoExtraTO);
        IDictionary<int, AbstractTO> SelecionaDicionarioTOs();
        InformacaoExtraTO SelecionaPorCodigo(int codInformacaoExtra);
        List<InformacaoExtraTO> ConsultaInformacoesExtraNaoAssociadasBalanca(List<string> listaAssociacaoEntidade);
        List<AbstractTO> ConsultaInformacoesExtrasBalanca(int codigoBalanca, string query);
        /// <summary>
        /// Count companion of the query above; it takes the same codigoBalanca and query arguments.
        /// </summary>
        int ConsultaQtdInformacoesExtrasBalanca(int codigoBalanca, string query);
        /// <summary>
        /// Parameterless, unlike the two balanca queries above, which take a balanca code and query
        /// text.
        /// </summary>
        List<AbstractTO> ConsultaInformacoesExtrasAssociadasBalancaMGVIII();

        void ExportaInformacaoExtra(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void ExportaInformacaoExtra(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        void MarcaIEsParaAtualizadas(int balanca, DateTime dataPreparacao);
    }
}
