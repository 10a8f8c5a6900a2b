/*
 * Declares the business contract for the fourth extra-field entity, with the same member set and
 * shared interfaces as the third. The current record is held in FCampoExtra4TO, and the remaining
 * members look up, validate, export and mark records, or change their relation to scales.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICampoExtra4Negocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable, IInformacoesEntidade, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
    {
        CampoExtra4TO FCampoExtra4TO { get; set; }

        void AtualizaDados(CampoExtra4TO campoExtra4TO);
        
        List<CampoExtra4TO> ConsultaCamposExtra4NaoAssociadosBalanca(List<string> listaAssociacaoEntidade);

        /// <summary>
        /// Both optional flags default to false when only the scale code is given.
        /// </summary>
        List<AbstractTO> ConsultaCamposExtras4AssociadosBalanca(int codigoBalanca, bool supervisao = false, bool alterados = false);

        CampoExtra4TO SelecionaPorCodigo(int codCE4);

        void ExcluiRelacionamentoBalanca();

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void ExportaCampoExtra4(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);

        /// <summary>
        /// Returns AbstractTO items for one scale code, matching the return type of the
        /// associated-records query.
        /// </summary>
        List<AbstractTO> ConsultaInformacaoAExcluir(int codigoBalanca);

        void MarcaCamposExtra4ParaAtualizados(int balanca, System.DateTime dataPreparacao);

        void ValidaSalvar();
    }
}
