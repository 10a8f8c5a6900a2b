/*
 * Contract for linking entities to a balança: associate, look up by entity and balança codes,
 * change the association type, delete, and list entities, plus every INegocio member.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface IAssociavelABalanca : INegocio
    {
        void AssociaBalanca(EntidadeAssociavelTO entidadeAssociavelTO);

        EntidadeAssociavelTO ConsultaPorCodEntidadeCodBalanca(int codEntidade, int codBalanca);

        TipoDadoEnum TipoDado();

        void AtualizaTipoAssociacao(bool Manual, int CodRelacionamento);

        void ExcluiAssociacao(int codigo, int codigo1);

        List<AbstractTO> SelecionaEntidadeTOs();
    }
}
