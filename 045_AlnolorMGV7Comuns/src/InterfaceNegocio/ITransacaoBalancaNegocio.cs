/*
 * Covers scale transaction handling: registration, comanda checks and cancellation, situation
 * changes, expiry tracking with email flags, incremental export marks, periodic cleanup, FTP
 * intake, export queries and deletion by report filter. Several queries return a bool and hand
 * their data out through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITransacaoBalancaNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        TransacaoBalancaTO TransacaoBalanca { get; set; }
        List<AbstractTO> SelecionaTOs(string filtro, string ordem);
        /// <summary>
        /// Both flags default to false, so a plain call passes neither validation nor accumulation.
        /// </summary>
        bool RegistraTransacao(bool validaDados = false, bool acumulaDados = false);
        bool VerificaSeHaTransacoesParaComanda(long comandaMGV);
        void CancelaTransacoesComanda(long comandaMGV);
        List<GenericTO> ListaOperadores();
        void AlteraSituacaoTransacaoImportada(Enums.SituacaoTransacaoBalancaEnum situacao, int codigoBalanca, int sequencialTransacaoBalanca, DateTime dataBaixa);
        void FazLimpezaPeriodica(int lojaId);
        DataTable RetornaEstruturaParaValidade();
        /// <summary>
        /// Date bounds arrive as strings, together with todasDatas, a department, the query type,
        /// the hours to expiry and the configuration TO.
        /// </summary>
        DataTable RetornaConsultaValidade(bool todasDatas, string dtIni, string dtFim, int depto, TipoConsulta tipo, int horasParaVencer, ConfiguracaoAplicacaoTO cfgTO);
        long ConsultaPorSequencialBalanca(int sequencialTransacaoBalanca, int codigoBalanca);
        void MarcaTransacoesComoVencidas();
        List<TransacaoBalancaTO> RetornaTransacoesVencidasSemEnvioEmail();
        void MarcaFlagEmailEnviadoNasTransacoes();
        List<TransacaoBalancaTO> RetornaTransacoesQueEstaoParaVencer();
        /// <summary>
        /// Takes parallel lists of sequentials and current situations plus the target situation,
        /// and returns a dictionary with int keys and string values.
        /// </summary>
        Dictionary<int, string> AlteraSituacaoTransacao(List<int> listaDeSequenciais, List<int> listaSituacaoAtual, SituacaoTransacaoBalancaEnum novaSituacao);
        void MarcaParaExportacaoIncremental(long sequencialTransacao);
        bool MarcaParaExportacaoIncrementalPelaAPI(long sequencialTransacao);
        void QueryAtualizaDataBaixaTransacao(long sequencialTransacao);
        bool VerificaSeLimpezaAutomaticaEstaLigada();
        bool VerificaSeExisteTransacoesAntigasNoBanco();
        void TrataRecepcaoDadosBalancasFTP(int codigoBalanca, string pastaDadosFTPBalanca, bool dadosZipados);
        void LimpaTransacoesBalancaFTP();
        /// <summary>
        /// Each of these Obtem methods returns a bool and passes its collection out through an out
        /// IEnumerable, so callers read both.
        /// </summary>
        bool ObtemTransacoesPendentes(out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes);
        bool ObtemTransacoesOperador(out IEnumerable<TransacaoBalancaTO> transacoesOperador);
        IDictionary<string, AbstractTO> MontaDicionarioItens();
        IDictionary<string, AbstractTO> MontaDicionarioDepartamentos();
        /// <summary>
        /// lote and limiteRegistrosPorLoja are required, while inicio and fim are nullable and
        /// default to null.
        /// </summary>
        bool ObtemTransacoes(EnumTipoDadoTransacao tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja, DateTime? inicio = null, DateTime? fim = null);
        bool ObtemTransacoesTotais(out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotais);
        bool ObtemTransacoesAcumuladas(out IEnumerable<AcumuladoTO> retornoTransacoesAcumulados);
        List<TransacaoBalancaTO> SelecionaTransacoesParaCheckOutExpert();
        void MarcaTransacaoEnviadaCheckOutExpert(int CodigoTransacao);
        bool ObtemTransacoesPorComanda(int comanda, bool exportaCanceladas, out IEnumerable<ComandaTO> comandas);
        List<ERetornoImp> ConfirmaExportacaoComandas(List<int> comandas);
        /// <summary>
        /// Four deletion paths: by report filter, by the break-mode filter, with no filter, and for
        /// all operators.
        /// </summary>
        void ExcluiDadosPorFiltro(FiltroRelatorioTO filtroRelatorioTO);
        void ExcluiDadosModoQuebra(FiltroRelatorioTO filtroRelatorioTO);
        void ExcluiDadosSemFiltro();
        void ExcluiDadosTodosOperadores();
        DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO);
    }
}
