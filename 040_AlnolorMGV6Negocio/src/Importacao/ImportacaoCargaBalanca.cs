/*
 * Receives the parsed lines of a scale load request and turns them into an actual load request.
 * ProcessaImportacao first registers the file on the import status panel and runs the progress bar
 * to its end. It then calls SolicitaCarga, which reads the first list element as a communication
 * configuration and overwrites its sending fields with fixed values. A code list holding only 0 is
 * expanded into every scale that BalancaNegocio returns. The finished object is handed to
 * ConfiguracaoComunicacaoNegocio.SolicitarCargaBalancas.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoCargaBalanca : ImportacaoTemplateAbstract
    {
        public ImportacaoCargaBalanca(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this import go to a log file of their own, tagged with the business unit
            // passed to the constructor.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCargaBalanca.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            //exibe no painel de estado de importação o arquivo que será processado
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count ,"116601");

            //exibe o resultado do arquivo
            BarraProgresso.ExibeProgresso("116601");
            // The bar is sized for lista.Count and finalized right away, because no per-item work
            // happens here; the only real step, SolicitaCarga, runs after the bar is closed.
            BarraProgresso.CalculaIncremento(lista.Count);

            BarraProgresso.FinalizaProgresso();

            SolicitaCarga(lista);
        }

        /// <summary>
        /// Only propriedades[0] is used. The list must hold at least one element, and that element
        /// must be a ConfiguracaoComunicacaoTO, or the later member accesses have nothing to work
        /// on.
        /// </summary>
        private void SolicitaCarga(List<AbstractTO> propriedades)
        {
            using (ConfiguracaoComunicacaoNegocio neg = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                neg.NovoRegistro = true;
                ConfiguracaoComunicacaoTO objeto = propriedades[0] as ConfiguracaoComunicacaoTO;

                // These assignments replace whatever the file supplied for send type, retry count
                // and configuration type. Programa is kept only when it is not empty.
                objeto.TipoEnvio = TipoEnvioEnum.AoEncontrarBalanca;
                objeto.NumeroTentativas = MgvIni.Controle_TentativasCargaAposImportarBalCarga;
                objeto.Tipo = TipoConfiguracaoComunicacaoEnum.Servico;
                if (string.IsNullOrEmpty(objeto.Programa))
                    objeto.Programa = "srvCargaRemota";

                // A list that is exactly [0] means "every scale". It is cleared and refilled from
                // SelecionaTOs(true), so three scales with codes 1, 2 and 5 turn [0] into [1, 2,
                // 5].
                if (objeto.ListaCodigosBalancas.Count == 1 && objeto.ListaCodigosBalancas[0] == 0)
                {
                    // Se enviar pra todas mesmo
                    BalancaNegocio neg1 = new BalancaNegocio(NumeroUnidadeNegocio);
                    List<AbstractTO> to = neg1.SelecionaTOs(true);
                    objeto.ListaCodigosBalancas.Clear();

                    // Adiciona todas as balancas
                    for (int i = 0; i < to.Count; i++)
                    {
                        // Codigo is turned into an int through its string form, so a code whose
                        // text is not a plain integer would make Int32.Parse throw here.
                        objeto.ListaCodigosBalancas.Add(Int32.Parse(((BalancaTO)to[i]).Codigo.ToString()));
                    }
                }
                neg.SolicitarCargaBalancas(objeto);
            } 
        }

        /// <summary>
        /// The description shown on the status panel comes from translation tag 110033.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110033");
        } 
    }
}
