/*
 * Declares keyboard-layer information over InfLayerTecladoTO: building a TO from a DataRow,
 * lookups by keyboard and layer, the layers sold most per keyboard, media disassociation, and a
 * dictionary keyed by int.
 */
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IInfLayerTecladoNegocio : IAbstractNegocio
    {
        InfLayerTecladoTO InfLayerTecladoEntidade { get; set; }

        void AtualizaDados(InfLayerTecladoTO infLayerTeclado);
        /// <summary>
        /// tbTeclas is optional and defaults to null, so callers with only the row can omit it.
        /// </summary>
        InfLayerTecladoTO MontaTO(DataRow drAtual, DataTable tbTeclas = null);
        InfLayerTecladoTO SelecionaPorTecladoELayer(int codigoTeclado, int codigoLayer);
        List<InfLayerTecladoTO> SelecionaLayersMaisVendidos(int codigoTeclado);
        void DesassociaTodasMidias(string codMidia);
        void DesassociaTodasMidias();
        IDictionary<int, InfLayerTecladoTO> SelecionaDicionarioTOs();
        /// <summary>
        /// Takes the keyboard code as a string, unlike SelecionaPorTecladoELayer, which takes int
        /// codes.
        /// </summary>
        IEnumerable<InfLayerTecladoTO> SelecionaPorCodigoDoTeclado(string codigoTeclado);
    }
}
