/*
 * Contract for CampoExtra1 records. It holds the text fields and date, and offers lookup by code,
 * a dictionary view, queries of what is and is not associated with a Balanca, validation, export,
 * marking records as updated for a Balanca, and removal of Balanca links. It also inherits FTP
 * export, entity-information and report-query contracts.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICampoExtra1Negocio : IAbstractNegocio, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }

        int NumeroLinhas { get; set; }

        string Dados { get; set; }

        void ExcluiRelacionamentoBalanca();
        
        DateTime Data { get; set; }

        void AtualizaDados(CampoExtra1TO campoExtra1TO);
        
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        List<CampoExtra1TO> ConsultaCamposExtra1NaoAssociadosBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// The query string travels with the Balanca code, and results come back as the AbstractTO
        /// base type.
        /// </summary>
        List<AbstractTO> ConsultaCamposExtras1AssociadosBalanca(int codigoBalanca, String query);

        CampoExtra1TO SelecionaPorCodigo(int codCampoExtra1);

        void ValidaSalvar();

        void ExportaCampoExtra1(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void ExportaCampoExtra1(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void MarcaCamposExtra1ParaAtualizados(int balanca, DateTime dataPreparacao);

        /// <summary>
        /// The result comes back through an out parameter rather than a return value, so an
        /// implementation must assign it before returning normally.
        /// </summary>
        void ObtemTodas(out IEnumerable<CampoExtra1TO> camposExtras1);
    }
}
