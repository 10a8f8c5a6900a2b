using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Interface para métodos da classe ReqAcumuladosNegocio
    /// </summary>
    public interface IReqAcumuladosNegocio : IAbstractNegocio, IInformacoesEntidade
    {
        /// <summary>
        /// Takes no arguments and returns nothing, so any state it needs must already be on the
        /// instance.
        /// </summary>
        void Exporta();
    }
}
