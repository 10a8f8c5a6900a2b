/*
 * Builds on ParametrosEntradaBaseComLoja and adds two integer ids, GerenciadorId and ModuloId,
 * plus a start and end DateTime pair.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Integracao.ParametrosIntegracaoAPI
{
    public class ParametroExportaHistoricoPesagemSIG : ParametrosEntradaBaseComLoja
    {
        int _GerenciadorId;
        int _ModuloId;
        /// <summary>
        /// When unset, both dates hold DateTime.MinValue and both ids hold 0. Nothing in this class
        /// orders periodoInicial against periodoFinal.
        /// </summary>
        DateTime _periodoInicial;
        DateTime _periodoFinal;
        public ParametroExportaHistoricoPesagemSIG() : base()
        {

        }

        public int GerenciadorId { get => _GerenciadorId; set => _GerenciadorId = value; }

        public int ModuloId { get => _ModuloId; set => _ModuloId = value; }
        public DateTime periodoInicial { get => _periodoInicial; set => _periodoInicial = value; }
        public DateTime periodoFinal { get => _periodoFinal; set => _periodoFinal = value; }
    }
}
