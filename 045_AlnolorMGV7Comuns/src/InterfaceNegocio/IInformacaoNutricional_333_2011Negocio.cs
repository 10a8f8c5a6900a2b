/*
 * Declares a narrower nutritional contract around InformacaoNutricional_333_2011TO, with the same
 * AtualizaValoresDiarios and balanca association queries as IInformacaoNutricionalNegocio but none
 * of its other members.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IInformacaoNutricional_333_2011Negocio : IAbstractNegocio
    {
        InformacaoNutricional_333_2011TO Entidade { get; set; }

        /// <summary>
        /// The list is passed by ref, so the caller must pass a variable, which the implementation
        /// may reassign.
        /// </summary>
        void AtualizaValoresDiarios(ref List<AbstractTO> listaINs);
        List<AbstractTO> ConsultaInformacoesAssociadasBalanca(int codigoBalanca, string query);
        int ConsultaQtdInformacoesAssociadasBalanca(int codigoBalanca, string query);
    }
}
