/*
 * Contract for the Balanca–Imagem link. Besides the shared code, state and Manual members, it adds
 * checks and queries keyed by PosicionamentoImagemEnum, existence tests per Balanca code, and a
 * way to associate by department.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaImagemNegocio : IAbstractNegocio, IAssociavelABalanca
    {
        int CodBalanca { get; set; }

        int CodImagem { get; set; }

        EstadoBalancaEnum Estado { get; set; }

        bool Manual { get; set; }

        void AtualizaDados(BalancaImagemTO balancaImagemTO);

        void ValidaSalvar();

        /// <summary>
        /// codigoImagem is nullable while codigoBalanca is not, so the contract allows a call that
        /// names only the Balanca.
        /// </summary>
        void AtualizaTipoAssociacao(bool tipoManual, int? codigoImagem, int codigoBalanca);

        void ExcluiAssociacao(BalancaImagemTO balancaImagemTO);

        bool VerificaCabecalhoJaAssociado(int codBalanca);

        bool VerificaRodaPeJaAssociado(int codBalanca);

        /// <summary>
        /// Results are typed as the AbstractTO base, so callers must cast each element to the
        /// concrete TO they expect.
        /// </summary>
        List<AbstractTO> SelecionaImagemAssociada(PosicionamentoImagemEnum posicionamento);

        bool VerificaAssociacaoImagemBalancaAtivaImpressao(int codBalanca, PosicionamentoImagemEnum posicionamento);

        bool VerificaRestricaoCodigo(BalancaTO balanca, int codigoImagem);

        bool ExisteImagemAssociada(int codigoBalanca);

        void AtualizaEstadoBalanca(int codEntidade, EstadoBalancaEnum estadoBalancaEnum);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);

        void AssociaImagemBalancaPorDepartamento(int codDepartamento, int codImagem);

        /// <summary>
        /// The nullable return means callers must handle the case where no image code comes back
        /// for that department and position.
        /// </summary>
        int? ConsultaCodImagemExportacaoItem(int codDepartamento, PosicionamentoImagemEnum posicionamentoImagemEnum);

        void DesassociaImagem(int codigoBalanca, PosicionamentoImagemEnum tipo);
    }
}
