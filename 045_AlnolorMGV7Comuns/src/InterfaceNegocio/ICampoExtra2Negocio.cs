/*
 * Declares the business contract for the second extra-field entity. It combines the shared
 * registration, database-access, disposal, scale FTP export, entity-information and report-query
 * interfaces. It adds members to edit, validate, look up and export records, and to relate them to
 * scales.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Because IDisposable is among the inherited interfaces, callers own each instance and should
    /// dispose it when finished.
    /// </summary>
    public interface ICampoExtra2Negocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable, IExportaDadosBalancaFTP, IInformacoesEntidade, IConsultaRelatorioNegocio
    {
        string Observacao { get; set; }

        int NumeroLinhas { get; set; }

        string Dados { get; set; }

        System.DateTime Data { get; set; }

        void ExcluiRelacionamentoBalanca();

        void AtualizaDados(CampoExtra2TO campoExtra2TO);

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        List<CampoExtra2TO> ConsultaCamposExtra2NaoAssociadosBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// Unlike the third and fourth extra-field contracts, this query takes a query string next
        /// to the scale code instead of optional flags.
        /// </summary>
        List<AbstractTO> ConsultaCamposExtras2AssociadosBalanca(int codigoBalanca, string query);

        CampoExtra2TO SelecionaPorCodigo(int codCampoExtra2);

        void ValidaSalvar();

        void ExportaCampoExtra2(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// This overload receives the exact items to export, while the other one receives only the
        /// export settings and type.
        /// </summary>
        void ExportaCampoExtra2(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void MarcaCamposExtra2ParaAtualizados(int balanca, System.DateTime dataPreparacao);

        /// <summary>
        /// Results come back through an out parameter, so the call always assigns the caller's
        /// variable.
        /// </summary>
        void ObtemTodas(out System.Collections.Generic.IEnumerable<CampoExtra2TO> camposExtras2);
    }
}
