/*
 * Contract for store replication settings. It holds one LojaReplicacaoTO and deletes by the
 * configuration code of the main store.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ILojasReplicacaoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        LojaReplicacaoTO Entidade { get; set; }
        bool Exclui(int codigoDaConfiguracaoDaLojaPrincipal);
    }
}
