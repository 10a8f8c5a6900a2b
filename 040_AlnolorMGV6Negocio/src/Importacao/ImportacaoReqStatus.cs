/*
 * Turns an imported load request into a scale load instead of storing records: it registers the
 * import, shows and closes the progress bar, then builds a continuous communication configuration
 * from the parsed list and hands it to ConfiguracaoComunicacaoNegocio.SolicitarCargaBalancas. The
 * list is read by position, with the options taken from the first TO and the scale codes from the
 * second.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class ImportacaoReqStatus : ImportacaoTemplateAbstract
    {
        public ImportacaoReqStatus(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoRequStatus.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");

            // The bar is sized and closed at once, with no per-item steps, so the load request
            // below runs after it has closed.
            BarraProgresso.CalculaIncremento(lista.Count);
            BarraProgresso.FinalizaProgresso();

            SolicitaCarga(lista);
        }

        private void SolicitaCarga(List<AbstractTO> propriedades)
        {
            using (ConfiguracaoComunicacaoNegocio cfgComunicacao = new ConfiguracaoComunicacaoNegocio(NumeroUnidadeNegocio))
            {
                cfgComunicacao.NovoRegistro = true;
                ConfiguracaoComunicacaoTO to = new ConfiguracaoComunicacaoTO();
                // Both indexes must exist and hold ConfiguracaoComunicacaoTO, or the index or cast
                // throws; LayoutArquivoLog.LeLinha returns TOs of that type for a file's first two
                // lines.
                to.ListaOpcoesComunicacao = ((ConfiguracaoComunicacaoTO)propriedades[0]).ListaOpcoesComunicacao;
                to.ListaCodigosBalancas = ((ConfiguracaoComunicacaoTO)propriedades[1]).ListaCodigosBalancas;
                to.NumeroTentativas = MgvIni.Controle_TentativasCargaAposImportarBalCarga;
                to.Simultaneidade = false;
                to.Tipo = TipoConfiguracaoComunicacaoEnum.Continuo;
                to.Programa = "srvControle";
                to.TipoEnvio = TipoEnvioEnum.Alteracao;

                // Caso codigobalanca = 0, adicionar o códido de todas as balanças presentes no sistema
                if (to.ListaCodigosBalancas.Count == 1 && to.ListaCodigosBalancas[0] == 0)
                {
                    // Only a list holding exactly one 0 is expanded: [0] with stored scales 3 and
                    // 7 becomes [3, 7], while [0, 5] is sent unchanged.
                    using (BalancaNegocio bsNegocio = new BalancaNegocio(NumeroUnidadeNegocio))
                    {
                        List<AbstractTO> listaTOBalanca = bsNegocio.SelecionaTOs(true);

                        to.ListaCodigosBalancas.Clear();

                        for (int i = 0; i < listaTOBalanca.Count; i++)
                        {
                            // Codigo goes through its string form, so it must print as a plain
                            // integer for int.Parse to accept it.
                            to.ListaCodigosBalancas.Add(int.Parse(((BalancaTO)listaTOBalanca[i]).Codigo.ToString()));
                        }
                    }
                }

                cfgComunicacao.SolicitarCargaBalancas(to);
            }
        }


        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110033");
        }
    }
}
