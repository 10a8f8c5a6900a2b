/*
 * Declares the business contract for the third extra-field entity, built from the same shared
 * interfaces as the other extra-field contracts. It exposes the current record through
 * FCampoExtra3TO and adds members to update, validate, look up, export and mark records, and to
 * set a scale state per entity code.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICampoExtra3Negocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable, IInformacoesEntidade, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        CampoExtra3TO FCampoExtra3TO { get; set; }

        void AtualizaDados(CampoExtra3TO campoExtra3TO);

        void ValidaSalvar();

        void ExcluiRelacionamentoBalanca();

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);
        
        List<CampoExtra3TO> ConsultaCamposExtra3NaoAssociadosBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// Both flags default to false, so a call that passes only the scale code sends false for
        /// supervisao and alterados.
        /// </summary>
        List<AbstractTO> ConsultaCamposExtras3AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false);

        CampoExtra3TO SelecionaPorCodigo(int codCE3);
        
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Takes only a scale code and returns the general AbstractTO list, like the
        /// associated-records query above.
        /// </summary>
        List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca);

        void ExportaCampoExtra3(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        void MarcaCamposExtra3ParaAtualizados(int balanca, System.DateTime dataPreparacao);
    }
}
