/*
 * Copies generic texts as one SincronizacaoDados step. CarregaDados exports them from
 * MGVServiceGlobal when EXPORTAR_TEXTO_GENERICO or RegraAutomatica is set. Sincroniza imports them
 * only when TextoGenerico is set, so CarregaDados must run first.
 */
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace CargaRemota.Controller
{
    public class SincronizacaoTextoGenerico : SincronizacaoDados
    {
        protected IEnumerable<TextoGenericoTO> _dadosDaImortacao;

        private SincronizacaoTextoGenerico() : base(null)
        {
        }

        public SincronizacaoTextoGenerico(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Ordem 215, against 20 in SincronizacaoDepartamento.
            Ordem = 215;
        }

        public override bool Sincroniza()
        {
            bool resultado = true;

            // Import depends on TextoGenerico, a different flag from the EXPORTAR_TEXTO_GENERICO
            // or RegraAutomatica flags that load the texts. With nothing loaded, the result stays
            // true.
            if (_dadosDaImortacao != null && _dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.TextoGenerico))
            {
                IEnumerable<ERetornoImp> retorno = null;

                // The store service with an array is used if present, else the global service. Any
                // ERetornoImp entry means failure, with Mensagem from ObtemErro.
                if(Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaTextoGenerico(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaTextoGenerico(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
                }

                if (retorno.Any())
                {
                    resultado = false;

                    Mensagem = ObtemErro(retorno);
                }
            }

            return resultado;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.EXPORTAR_TEXTO_GENERICO) ||
                Parametro.VerificaTipo(TipoDadoEnum.RegraAutomatica))
            {
                Parametro.MGVServiceGlobal.ExportaTextoGenerico(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                // Reset first so a null or empty export reports a Total of 0.
                Total = 0;

                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
