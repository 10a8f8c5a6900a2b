/*
 * Starts a load on the scales from an imported file. ProcessaImportacao records the file in the
 * import state and runs the progress bar to completion in one step. It then passes the parsed list
 * to SolicitaCarga. SolicitaCarga reads the configuration from the first element and forces
 * immediate direct sending with the configured retry count. It expands a lone code 0 into every
 * scale that BalancaNegocio selects and keeps only the codes that Localiza finds. It then asks
 * ConfiguracaoComunicacaoNegocio to request the load.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Importacao
{
	internal class ImportacaoCargaBalanca : ImportacaoTemplateAbstract
	{
		public ImportacaoCargaBalanca(ILayoutArquivo layoutArquivo, int unidadeNegocio)
			: base(layoutArquivo, unidadeNegocio)
		{
            // Errors from this import go to their own log file, tagged with the business unit
            // passed to the constructor.
            this.LogErro.NomeArquivoLogImportacao = "ErroImportacaoCargaBalanca.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
		}

        /// <summary>
        /// Método para realizar o processamento do arquivo, já carregado na Lista
        /// </summary>
        /// <param name="lista">Lista carregada do arquivo texto</param>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");

            // The increment is calculated and the bar finished straight away, so no progress is
            // reported per element.
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lista.Count);
            BarraProgresso.FinalizaProgresso(null);

            SolicitaCarga(lista);
        }
       
        private void SolicitaCarga(List<AbstractTO> propriedades)
        {
            using (ConfiguracaoComunicacaoNegocio negocio = new ConfiguracaoComunicacaoNegocio(this.NumeroUnidadeNegocio))
            {
                negocio.NovoRegistro = true;
                // Only element 0 is read; an empty list makes the indexer throw before anything is
                // sent.
                ConfiguracaoComunicacaoTO ccTO = propriedades[0] as ConfiguracaoComunicacaoTO;

                ccTO.TipoEnvio = TipoEnvioEnum.Imediato;
                ccTO.NumeroTentativas = Comuns.MgvIni.Controle_TentativasCargaAposImportarBalCarga;
                ccTO.Tipo = TipoConfiguracaoComunicacaoEnum.CCDireta;
                // An empty Programa falls back to the named remote-load service; a value given in
                // the file is kept.
                if (string.IsNullOrEmpty(ccTO.Programa))
                    ccTO.Programa = "srvCargaRemota";

                // A list holding exactly one code, 0, stands for all scales; it is replaced by the
                // codes of every scale that SelecionaTOs(true) returns.
                if (ccTO.ListaCodigosBalancas.Count == 1 && ccTO.ListaCodigosBalancas[0] == 0)
                {
                    List<AbstractTO> lst = (new BalancaNegocio(this.NumeroUnidadeNegocio)).SelecionaTOs(true);
                    ccTO.ListaCodigosBalancas.Clear();
                    for (int i = 0; i < lst.Count; i++)
                        ccTO.ListaCodigosBalancas.Add(int.Parse(((BalancaTO)lst[i]).Codigo.ToString()));
                }

                // Codes that Localiza does not find are dropped, so a file listing 1, 2 and 99
                // with no scale 99 sends to 1 and 2 only.
                List<int> listaAux = new List<int>();
                foreach (int codigoBalanca in ccTO.ListaCodigosBalancas)
                {
                    if (new BalancaNegocio(this.NumeroUnidadeNegocio).Localiza(codigoBalanca, null))
                        listaAux.Add(codigoBalanca);
                }
                ccTO.ListaCodigosBalancas.Clear();
                ccTO.ListaCodigosBalancas = listaAux;
                negocio.SolicitarCargaBalancas(ccTO);
            }
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110033");
        }
	}
}
