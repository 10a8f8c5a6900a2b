/*
 * Declares impressor settings: nullable department, etiqueta and CodImgCab/CodImgRod codes,
 * comanda mode with both raw DadosComanda and a ComandaTO, a description and lot-legend flag, plus
 * Salvar and a lookup by code.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IImpressorNegocio : IAbstractNegocio
    {
        /// <summary>
        /// These codes are int?, so null can mark a code as unset, distinct from zero.
        /// </summary>
        int? CodDptItens { get; set; }
        int? CodEtiqueta { get; set; }
        int? CodDepartamento { get; set; }
        bool UsaModoComanda { get; set; }
        string DadosComanda { get; set; }
        ComandaTO Comanda { get; set; }
        DateTime Data { get; set; }
        string Descricao { get; set; }
        bool ImprimeLegendaLote { get; set; }
        int? CodImgCab { get; set; }
        int? CodImgRod { get; set; }

        void Salvar();
        ImpressorTO SelecionaPorCodigo(int codImpressor);
    }
}
