/*
 * Declares lookup of an ArquivosTO by a nomeEtiqueta string, with the current one held in
 * arquivosTO.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IArquivosNegocio : IAbstractNegocio
    {
        ArquivosTO arquivosTO { get; set; }

        ArquivosTO SelecionaTO(string nomeEtiqueta);
    }
}
