/*
 * Builds communication-history views of scale transmissions by reading the transmission queue,
 * communication configurations, per-scale communication records, cancellation records and state
 * tables through other business objects, and turns enum codes into translated text.
 * ConsultaHistorico is the core query: it picks one queue selection, caps the result count and
 * joins each queue entry to its configuration. ObtemComunicacoes reuses it with a state filter and
 * attaches per-scale details, while ConsultaDetalhesHistorico expands one history entry into one
 * row per scale. The Recupera methods map codes to resource strings through the translator fetched
 * at construction, the only state the instance keeps; the inherited persistence overrides do no
 * work here.
 */
using System.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using priralix.iot.cloud.prix.core.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.Componentes.Atributos;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using System.Data;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    
    
    /// <summary>
    /// Negócio e persistencia para tabela TB_ConsultaHistoricoBalanca
    /// </summary>
    public class ConsultaHistoricoBalancaNegocio : AbstractNegocio,IConsultaHistoricoBalancaNegocio
    {

        #region Membros de classe
        
        /// <summary>
        /// Used by RecuperaEstadoSolicitacao: a state code equal to the second constant skips the
        /// cancellation lookup, and any other code is replaced by the first constant when a
        /// cancellation record exists for the request.
        /// </summary>
        private const int CodigoEstadoCancelada = 5;
        private const int CodigoEstadoSemVerificacaoCancelamento = 6;

        /// <summary>
        /// Translator shared by RecuperaConfiguracaoComunicacao and RecuperaTipoComunicacao; set by
        /// ConstroiClasse, so it is available whichever constructor runs.
        /// </summary>
        private TraducaoAlnolor FTradutor;

        #endregion



        #region Métodos Privados

        /// <summary>
        /// Called from both constructors so FTradutor is set before any translating method runs.
        /// </summary>
        private void ConstroiClasse()
        {
            FTradutor = TraducaoAlnolor.ObtemInstancia();
        }

        #endregion

        #region " Construtores "

        /// <summary>
        /// Construtor usado pelo 'TransactionFacade'
        /// <example>AbstractNegocio negocio = TransactionFacade.ObtemInstancia().Fabrica&lt;ConfComunicacaoBalancaNegocio&gt;(contexto.NumeroUnidadeNegocio);</example>
        /// </summary>
        public ConsultaHistoricoBalancaNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }
        /// <summary>
        /// Construtor padrao da camada de banco de dados
        /// </summary>
        public ConsultaHistoricoBalancaNegocio()
        {
            ConstroiClasse();
        }

        #endregion
        
        /// <summary>
        /// AtualizaDados
        /// <param name="dados">Recebe um objeto do tipo DataSet para alterar</param>
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
        }
        
        /// <summary>
        /// LimpaCampos
        /// Metodo que limpa os campos   da classe
        /// </summary>
        public override void LimpaCampos()
        {
        }
        
        /// <summary>
        /// ObtemParametros
        /// Retorna os parametros a se usar na procedure
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // Returns no parameter set; this class reads its data through other business objects
            // instead of its own procedure call.
            return null;
        }

        /// <summary>
        /// <para>Metodo ConsultaHistorico Retorna a lista com as últimas comunicações, limitada a qtdeMaxRegistros</para>
        /// </summary>
        public List<HistoricoComunicacaoTO> ConsultaHistorico(int? codBalannca, string listaStatusTransmissao, int qtdeMaxRegistros)
        {
            // Each queue entry is joined to its configuration record through configNegocio, and
            // both business objects are disposed when the method returns.
            ConfiguracaoComunicacaoTO tempConfiguracaoComunicacao;

            using (ConfiguracaoComunicacaoNegocio configNegocio = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            using (FilaComunicacaoNegocio fila = new FilaComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                tempConfiguracaoComunicacao = new ConfiguracaoComunicacaoTO();
                HistoricoComunicacaoTO historico;
                List<HistoricoComunicacaoTO> historicos = new List<HistoricoComunicacaoTO>();

                List<AbstractTO> listaFila = new List<AbstractTO>();

                // Exactly one queue query runs, chosen by priority: a non-null status list wins
                // and codBalannca is then ignored; otherwise no scale code selects the latest
                // entries up to the limit, and a scale code selects that scale's entries with no
                // limit in the query.
                if (listaStatusTransmissao != null)
                {
                    listaFila = fila.SelecionaPorStatus(listaStatusTransmissao, qtdeMaxRegistros);
                }
                else
                {
                    if (!codBalannca.HasValue)
                        listaFila = fila.SelecionaTOsPorQtde(qtdeMaxRegistros);
                    else
                        listaFila = fila.SelecionaPorBalanca(codBalannca);
                }

                // The loop applies the limit itself because the per-scale query is not limited;
                // for example, 25 entries for one scale with qtdeMaxRegistros 10 yield 10 history
                // items, and a limit of 0 yields an empty list.
                int qtdeTotal = 0;

                foreach (AbstractTO aT in listaFila)
                {
                    if (qtdeTotal >= qtdeMaxRegistros)
                        break;

                    FilaComunicacaoTO filaTemp = new FilaComunicacaoTO();

                    historico = new HistoricoComunicacaoTO();

                    filaTemp = (FilaComunicacaoTO)aT;


                    // One configuration lookup per queue entry: the code, send type, communication
                    // type and request date come from the configuration, while the processing date
                    // and state come from the queue entry.
                    tempConfiguracaoComunicacao = configNegocio.SelecionaPorCodigo(filaTemp.CodigoConfComunicacao);
                    historico.CodigoSolicitacao = Convert.ToInt32(tempConfiguracaoComunicacao.Codigo);
                    historico.ConfiguracaoComunicacao = Convert.ToInt32(tempConfiguracaoComunicacao.TipoEnvio);
                    historico.TipoComunicacao = Convert.ToInt32(tempConfiguracaoComunicacao.Tipo);
                    historico.DataSolicitacao = tempConfiguracaoComunicacao.Data;
                    historico.DataProcessamento = filaTemp.Data;
                    historico.EstadoSolicitacao = Convert.ToInt32(filaTemp.EstadoComunicacao);

                    historicos.Add(historico);
                    qtdeTotal = qtdeTotal + 1;
                }

                return historicos;
            }
        }

        /// <summary>
        /// <para>Metodo ConsultaDetalhesHistorico Retorna os detalhes por rede (se tiver) de uma comunicação</para>
        /// </summary>
        /// <param name="historicoComunicacaoTO"></param>
        public List<DetalhesHistoricoComunicacaoTO> ConsultaDetalhesHistorico(HistoricoComunicacaoTO historicoComunicacaoTO)
        {
            // All business objects here come from the TransactionFacade factory for this unit
            // instead of using blocks, so the facade, not this method, controls their lifetime.
            var transFacade = TransactionFacade.ObtemInstancia(this);
            var confComunicacaoBalancaNegocio = transFacade.Fabrica<ConfComunicacaoBalancaNegocio>(this.NumeroUnidadeNegocio);
            var balancaNegocio = transFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
            transFacade.Fabrica<EstadoComunicacaoBalancaNegocio>(this.NumeroUnidadeNegocio);
            var configNegocio = transFacade.Fabrica<ConfiguracaoComunicacaoNegocio>(this.NumeroUnidadeNegocio);

            // Per-scale communication records for the request; an empty list gives an empty
            // result.
            List<ConfComunicacaoBalancaTO> confComunicacaoBalancaTOList = confComunicacaoBalancaNegocio.selecionaConfComunicacaoBalPorCodigoComunicacao(historicoComunicacaoTO.CodigoSolicitacao);
            List<DetalhesHistoricoComunicacaoTO> detalhes = new List<DetalhesHistoricoComunicacaoTO>();


            // The configuration is read once outside the loop because every detail row shares the
            // same request, and only its communication type is copied into each row.
            var codigoConfComunicacao = configNegocio.SelecionaPorCodigo(historicoComunicacaoTO.CodigoSolicitacao);

            foreach (ConfComunicacaoBalancaTO confComTO in confComunicacaoBalancaTOList)
            {
                DetalhesHistoricoComunicacaoTO detalheComTO = new DetalhesHistoricoComunicacaoTO();
                // Scale data supplies the department and the scale type code used below.
                BalancaTO balancaTo = balancaNegocio.SelecionaPorCodigo(confComTO.CodigoBalanca, true);

                // The state code is cast to EstadoComunicacaoBalancaEnum, its translation tag is
                // read from the attribute, and the cached translation becomes the readable result
                // text.
                int codigoEstadoBalanca = Convert.ToInt32(confComTO.CodigoEstadoBalanca);
                detalheComTO.ResultadoComunicacao = (TraducaoAlnolor.TraduzTagCache((int)((EstadoComunicacaoBalancaEnum)codigoEstadoBalanca).RecuperaTraducaoTagAttribute()));
                detalheComTO.CodigoBalanca = confComTO.CodigoBalanca.ToString();
                detalheComTO.Departamento = balancaTo.CodDepartamento;
                detalheComTO.EstadoComunicacao = confComTO.CodigoEstadoBalanca;
                detalheComTO.NumeroTentativas = confComTO.NumeroTentativas;
                detalheComTO.TipoComunicacao = codigoConfComunicacao.Tipo;
                detalheComTO.TempoTransmissao = confComTO.TempoTransmissao;
                // The scale type code is cast directly to EnumProdutoTALNEVAN, so the two sets of
                // numeric values are assumed to line up.
                detalheComTO.TipoProduto = (EnumProdutoTALNEVAN)balancaTo.CodTipoBalanca;

                detalhes.Add(detalheComTO);
            }
            return detalhes;

        }
        /// <summary>
        /// <para>Recupera a string existente no resource para o tipo de envio passado por parametro</para>
        /// </summary>
        public string RecuperaConfiguracaoComunicacao(TipoEnvioEnum tipoEnvioEnum)
        {
            // Send types with no case below return this empty string.
            string strTipoComunicacao = string.Empty;

            switch (tipoEnvioEnum)
            {
                case TipoEnvioEnum.Imediata:
                    {
                        strTipoComunicacao = FTradutor.TraduzTag("43008");
                        break;
                    }
                case TipoEnvioEnum.Agendada:
                    {
                        strTipoComunicacao = FTradutor.TraduzTag("43010");
                        break;
                    }
                case TipoEnvioEnum.PreAgendada:
                    {
                        strTipoComunicacao = FTradutor.TraduzTag("43009");
                        break;
                    }
            }


            return strTipoComunicacao;
        }

        /// <summary>
        /// <para>Resgata o estado através do numero passado como parametro, levando em conta que se a comunicaçao na fila de transmição tiver cancelada foi cancelado manualmente e não falha</para>
        /// </summary>
        public string RecuperaEstadoSolicitacao(int codigoEstadoSolicitacao, int numeroSolicitacao)
        {
            // Unless the code is the no-check value, the request is looked up in the queue and a
            // cancellation record is searched for with that queue entry's code; for example, code
            // 3 with a matching cancellation record becomes CodigoEstadoCancelada before
            // translation.
            if (codigoEstadoSolicitacao != CodigoEstadoSemVerificacaoCancelamento)
            {
                FilaComunicacaoTO filaTO;
                using (FilaComunicacaoNegocio filaCom = new FilaComunicacaoNegocio(NumeroUnidadeNegocio))
                    filaTO = filaCom.SelecionaPorCodigoComunicacao(numeroSolicitacao);

                CancelaCargaTO cancelaTO;
                using (CancelaCargaNegocio cancelaNeg = new CancelaCargaNegocio(NumeroUnidadeNegocio))
                    cancelaTO = cancelaNeg.SelecionaPorCodigo(Convert.ToInt32(filaTO.Codigo));
                if (cancelaTO != null)
                    codigoEstadoSolicitacao = CodigoEstadoCancelada;
            }

            // The state record's Codigo is parsed to EstadoComunicacaoEnum, whose attribute tag is
            // then translated; the parse requires Codigo to be numeric text.
            object estado;
            using (EstadoComunicacaoNegocio estadoCom = new EstadoComunicacaoNegocio(NumeroUnidadeNegocio))
                estado = ((EstadoComunicacaoEnum)int.Parse(estadoCom.SelecionaPorCodigo(codigoEstadoSolicitacao).Codigo)).RecuperaTraducaoTagAttribute();
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(estado.ToString()); ;
        }

        /// <summary>
        /// <para>Busca as dez últimas comunicações com o estado informado</para>
        /// </summary>
        /// <param name="estados">Estados que devem ser buscados!</param>
        /// <returns>Lista especializada ERetornoComunicacao</returns>

        public IEnumerable<ERetornoComunicacao> ObtemComunicacoes(params EstadoComunicacaoEnum[] estados)
        {
            // Stays null when no communication matches, so callers receive null rather than an
            // empty sequence.
            List<ERetornoComunicacao> listaRetorno = null;

            using (ConsultaHistoricoBalancaNegocio negocioHistoricoCom = new ConsultaHistoricoBalancaNegocio(NumeroUnidadeNegocio))
            {

                // The states are joined as their numeric values, for example Imediata-like members
                // 2 and 4 become "2,4", the format passed to the queue status query.
                string estadosJuntos = string.Join(",", from estado in estados select (int)estado);

                // Passing a status list makes ConsultaHistorico use the status query, so the scale
                // filter is irrelevant; 10 caps the result at the ten entries the summary
                // describes.
                List<HistoricoComunicacaoTO> emExecucoes = ConsultaHistorico(null, estadosJuntos, 10);
                if (emExecucoes != null && emExecucoes.Any())
                {
                    listaRetorno = new List<ERetornoComunicacao>();
                    foreach (HistoricoComunicacaoTO emExecucao in emExecucoes)
                    {
                        // Each history item is mapped to a return object and then given its
                        // per-scale details, costing one detail query per communication.
                        ERetornoComunicacao retorno = PreencheRetornoDaComunicacao(emExecucao);
                        retorno.ListaBalancas = ObtemDetalheDaComunicacao(emExecucao.CodigoSolicitacao);

                        listaRetorno.Add(retorno);
                    }
                }
                return listaRetorno;
            }
        }

        /// <summary>
        /// Delegates to ConfComunicacaoBalancaNegocio, which is disposed once the call returns.
        /// </summary>
        private IEnumerable<EDetalheComunicacao> ObtemDetalheDaComunicacao(int codigoDaComunicacao)
        {
            using (ConfComunicacaoBalancaNegocio negocioConfCom = new ConfComunicacaoBalancaNegocio(NumeroUnidadeNegocio))
                return negocioConfCom.ObtemDetalheDaComunicacao(codigoDaComunicacao);
        }

        /// <summary>
        /// The request date is written with the "o" round-trip format, giving ISO 8601 text that
        /// keeps the time and offset information.
        /// </summary>
        private static ERetornoComunicacao PreencheRetornoDaComunicacao(HistoricoComunicacaoTO emExecucao)
        {
            return new ERetornoComunicacao()
            {
                Codigo = emExecucao.CodigoSolicitacao.ToString(),
                TipoDeTransmissao = emExecucao.TipoComunicacao,
                Data = emExecucao.DataSolicitacao.ToString("o")
            };
        }

        /// <summary>
        /// <para>Busca a string no resource para o tipo de comunicação informado no parametro</para>
        /// </summary>
        public string RecuperaTipoComunicacao(TipoConfiguracaoComunicacaoEnum tipoComunicacaoEnum)
        {
            // Communication types with no case below return this empty string.
            string tipo = string.Empty;
            switch (tipoComunicacaoEnum)
            {
                
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosProdutos:
                    {
                        tipo = FTradutor.TraduzTag("43011");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosPLU:
                    {
                        tipo = FTradutor.TraduzTag("43012");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosPLUTipoPrecoEAgenda:
                    {
                        tipo = FTradutor.TraduzTag("43013");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaPLUAgendadoETipoPreco:
                    {
                        tipo = FTradutor.TraduzTag("43014");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosPrecosDoPLU:
                    {
                        tipo = FTradutor.TraduzTag("43025");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosPrecos:
                    {
                        tipo = FTradutor.TraduzTag("43026");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaTodosTexto:
                    {
                        tipo = FTradutor.TraduzTag("43027");
                        break;
                    }
                case TipoConfiguracaoComunicacaoEnum.ComunicaPrecosUnidadeMedida:
                    {
                        tipo = FTradutor.TraduzTag("43028");
                        break;
                    }
            }
            return tipo;
        }

    }
}
