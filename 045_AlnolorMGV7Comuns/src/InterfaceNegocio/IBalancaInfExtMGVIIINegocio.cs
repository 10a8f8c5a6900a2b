/*
 * Contract for the MGVIII extra-information link, identified by CodigoInfoExt with a Manual flag.
 * Unlike the sibling link contracts, it has no CodBalanca or state member and does not extend
 * IAssociavelABalanca.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IBalancaInfExtMGVIIINegocio : IAbstractNegocio
    {
        int CodigoInfoExt { get; set; }

        bool Manual { get; set; }

        void ValidaSalvar();

        List<AbstractTO> SelecionaTOs(string alias);

        void RealizaAssociacao(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO);

        void ExcluiAssociacaoInfoExtra(BalancaInfExtMGVIIITO balancaInfExtMGVIIITO);

        /// <summary>
        /// This overload takes only the code, for callers that have no full BalancaInfExtMGVIIITO.
        /// </summary>
        void ExcluiAssociacaoInfoExtra(int codInformacaoExtra);

        BalancaInfExtMGVIIITO ConsultaPorCodInformacaoExtra(int codInformacaoExtra);

        List<AbstractTO> ConsultaPorCodItemCodDepartamento(int codigoItem, int codigoDepartamento);

        void AtualizaTipoAssociacao(bool manual, int codigo);

        bool PermiteExcluirAssociacao(int codItem, int codInformacaoExtra);

        void DesassociacaoAutomatica(bool manterAssociacaoManual);
    }
}
