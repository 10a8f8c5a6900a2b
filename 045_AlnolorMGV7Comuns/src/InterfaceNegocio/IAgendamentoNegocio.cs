/*
 * Declares a communication schedule. It holds the kind, the timing (start time, execution date,
 * date range, specific days and schedule type), activation and attempt count, target balancas and
 * departments, and options per data type. It also declares loading from a DataRow or DataSet and
 * save validation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAgendamentoNegocio : IAbstractNegocio
    {
        TipoConfiguracaoComunicacaoEnum Tipo { get; set; }

        string Descricao { get; set; }

        DateTime HorarioInicialExecucao { get; set; }

        DateTime DataExecucao { get; set; }

        bool PeriodoExecucao { get; set; }

        bool Ativado { get; set; }

        int NumeroTentativas { get; set; }

        bool Simultaneo { get; set; }

        string VersaoAtualizacaoAutomatica { get; set; }

        /// <summary>
        /// This code is nullable, so its absence is null. The DateTime properties here are not
        /// nullable and cannot hold null.
        /// </summary>
        int? CodigoMonitoramentoDonwload { get; set; }

        TipoEnvioEnum TipoEnvio { get; set; }

        ConfiguracaoComunicacaoTO ConfComunicacaoTO { get; set; }

        List<int> Balancas { get; set; }

        /// <summary>
        /// A Dictionary keeps at most one OpcoesComunicacaoEnum per TipoDadoEnum. Assigning through
        /// the indexer replaces the earlier value, while Add on an existing key throws.
        /// </summary>
        Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaOpcoesComunicacao { get; set; }

        List<int> Departamentos { get; set; }

        /// <summary>
        /// This property is get-only, so callers cannot set it through this interface.
        /// </summary>
        string CodigoConfComunicacao { get; }

        bool InsertCampoIdentity { get; set; }

        List<EnumDia> DiasEspecificos { get; set; }

        DateTime DataInicial { get; set; }

        DateTime DataFinal { get; set; }

        EnumTipoAgendamento TipoAgendamento { get; set; }

        bool FazAgendamento(object monitoramento, DateTime? data);
        void CarregaValoresDataRow(DataRow drAtual, DataSet dsDadosCfg = null, bool carregaComplementos = true);
        void ValidaSalvar();
        bool SalvaPedidoRecepcao();
        /// <summary>
        /// Returns AbstractTO, so callers cast the result to the concrete TO they expect.
        /// </summary>
        AbstractTO SelecionaPorCodigo(int codigoConfig);
        AbstractTO SelecionaAttAutomaticoPorBalanca(int codigoBal);
        AgendamentoTO MontaTo(DataRow dr, DataSet dsDadosCfg = null);
    }
}
