using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Classe base responsável por gerenciar o algoritmo de importação de recebimento de status de balanças
    /// </summary>
    internal class ImportacaoReqStatus : ImportacaoTemplateAbstract
    {
        #region Construtor

        public ImportacaoReqStatus(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoRequStatus.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
       
        #endregion

        #region Métodos de Apoio a Importação

        /// <summary>
        /// Processa importação.
        /// Esse método chama o método de solicitar carga para a comunicação e conversão
        /// janela:  116601
        /// </summary>
        /// <param name="lista">tipo TOs para ser processado</param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // The progress bar is shown and finalized immediately; no per-item progress is
            // reported before the load request.
            this.EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            // Iniciando barra de progresso
            BarraProgresso.ExibeProgresso("116601", null, false);
            // Incrementando a barra de progresso
            BarraProgresso.CalculaIncremento(lista.Count);
            // Finalizando barra de progresso
            BarraProgresso.FinalizaProgresso(null);

            SolicitaCarga(lista);
        }

        /// <summary>
        /// Método que faz a solicitação de carga após a importação dos dados.
        /// </summary>
        /// <param name="propriedades">Opções de comunicação e lista de códigos de balanças</param>
        private void SolicitaCarga(List<AbstractTO> propriedades)
        {
            // Builds one status-print load request from the two parsed lines and submits it.
            using (ConfiguracaoComunicacaoNegocio CfgComNegocio = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                CfgComNegocio.NovoRegistro = true;

                ConfiguracaoComunicacaoTO dadosConfigComunicacao = new ConfiguracaoComunicacaoTO();
                // Assumes lista holds exactly the options line at index 0 and the codes line at
                // index 1; fewer entries throw, and a null entry from a failed parse throws
                // NullReferenceException.
                dadosConfigComunicacao.ListaOpcoesComunicacao = ((ConfiguracaoComunicacaoTO)propriedades[0]).ListaOpcoesComunicacao;

                dadosConfigComunicacao.ListaCodigosBalancas = ((ConfiguracaoComunicacaoTO)propriedades[1]).ListaCodigosBalancas;
                dadosConfigComunicacao.NumeroTentativas = MgvIni.Controle_TentativasCargaAposImportarBalCarga;
                dadosConfigComunicacao.Simultaneidade = false;
                dadosConfigComunicacao.Tipo = TipoConfiguracaoComunicacaoEnum.CargaStatusImpressoes;
                dadosConfigComunicacao.Programa = "srvControle";
                dadosConfigComunicacao.TipoEnvio = TipoEnvioEnum.UnidadeSelecionada;

                // A single code 0 means all scales: it is replaced with every scale of the
                // business unit returned by SelecionaTOs(true).
                if (dadosConfigComunicacao.ListaCodigosBalancas.Count == 1 &&
                    dadosConfigComunicacao.ListaCodigosBalancas[0] == 0)
                {
                    using (BalancaNegocio BalNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio))
                    {
                        List<AbstractTO> lstBalancas = BalNegocio.SelecionaTOs(true);
                        dadosConfigComunicacao.ListaCodigosBalancas.Clear();
                        for (int i = 0; i < lstBalancas.Count; i++)
                        {
                            dadosConfigComunicacao.ListaCodigosBalancas.
                                Add(int.Parse(((BalancaTO)lstBalancas[i]).Codigo.ToString()));
                        }
                    }
                }
                CfgComNegocio.SolicitarCargaBalancas(dadosConfigComunicacao);
            }
        }

        /// <summary>
        /// Descrição da entidade a ser importada.
        /// Isso será apresentado na tela de importação
        /// Tag 110033
        /// </summary>
        /// <returns></returns>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110033");
        }

        #endregion
    }
}
