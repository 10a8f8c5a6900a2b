/*
 * Callback that delivers the data of one vehicle as a TSR4000VeiculoEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void VeiculoRecebidoEventHandler(TSR4000VeiculoEventArgs veiculo);
}
