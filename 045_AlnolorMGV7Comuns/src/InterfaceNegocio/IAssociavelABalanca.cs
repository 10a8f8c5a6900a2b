/*
 * Declares linking an entity to a balanca: associate, look up by entity and balanca codes, switch
 * the manual flag, delete, and list entity TOs. TipoDado returns the TipoDadoEnum of the
 * implementer.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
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
