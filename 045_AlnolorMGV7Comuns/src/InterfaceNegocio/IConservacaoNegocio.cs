/*
 * Business contract for conservation records. It joins the shared cadastre, database-access, FTP
 * export, entity-information and report-query contracts with its own members: lookups by code,
 * queries split by whether a record is associated with a scale, a dictionary of TOs, and two
 * export overloads.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public partial interface IConservacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }

        string Dados { get; set; }

        int NumeroLinhas { get; set; }

        DateTime Data { get; set; }

        void AtualizaDados(ConservacaoTO conservacaoTO);

        /// <summary>
        /// Returns typed ConservacaoTO items built from the given association strings, unlike the
        /// scale-associated query below, which returns the base AbstractTO type.
        /// </summary>
        List<ConservacaoTO> ConsultaConservacoesNaoAssociadasBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// The query string travels with the scale code, and the results come back as AbstractTO,
        /// so callers cast to ConservacaoTO themselves.
        /// </summary>
        List<AbstractTO> ConsultaConservacoesAssociadasBalanca(int codigoBalanca, string query);

        ConservacaoTO SelecionaPorCodigo(int codConservacao);

        #region IInformacoesEntidade
        
        ConservacaoTO MontaTO(System.Data.DataRow drAtual);

        #endregion

        System.Collections.Generic.IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        void ExportaConservacao(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// This overload exports only the items passed in, while the one above takes no list.
        /// </summary>
        void ExportaConservacao(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void MarcaConservacoesParaAtualizadas(int balanca, DateTime dataPreparacao);

        void ExcluiRelacionamentoBalanca();
    }
}
