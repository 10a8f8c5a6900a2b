/*
 * Declares language selection: a current IdiomaTO, DefineIdioma by language code string, and
 * SelecionaDefault returning an IdiomaTO.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IIdiomaNegocio : IAbstractNegocio
    {
        IdiomaTO FIdiomaTO { get; set; }

        void DefineIdioma(string codigoIdioma);
        IdiomaTO SelecionaDefault();
    }
}
