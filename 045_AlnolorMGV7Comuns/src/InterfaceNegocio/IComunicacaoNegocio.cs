/*
 * Declares the communication business contract, adding one call that returns a DateTime from
 * AtualizaBaseSupervisao.
 */
using System;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IComunicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        DateTime AtualizaBaseSupervisao();
    }

}
