/*
 * Copies departments as one SincronizacaoDados step. CarregaDados exports them from
 * MGVServiceGlobal for the source keyword and store, and Sincroniza imports what was loaded.
 * CarregaDados therefore has to run before Sincroniza, or there is nothing to import.
 */
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace CargaRemota.Controller
{
    public class SincronizacaoDepartamento : SincronizacaoDados
    {
        protected IEnumerable<DepartamentoTO> _dadosDaImortacao;

        private SincronizacaoDepartamento() : base(null)
        {
        }

        public SincronizacaoDepartamento(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Ordem 20 for this step, against 215 in SincronizacaoTextoGenerico.
            Ordem = 20;
        }

        /// <summary>
        /// Returns true when nothing was loaded or the data type does not call for import.
        /// RegraAutomatica alone loads departments but does not import them here.
        /// </summary>
        public override bool Sincroniza()
        {
            bool resultado = true;

            if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
            {
                if (Parametro.VerificaTipo(TipoDadoEnum.EXPORTAR_DEPARTAMENTOS) ||
                    Parametro.VerificaTipo(TipoDadoEnum.Utilitario))
                {
                    IEnumerable<ERetornoImp> retorno = null;

                    // The store service, when present, receives an array; otherwise the global
                    // service receives the sequence. Any returned ERetornoImp entry marks failure
                    // and fills Mensagem through ObtemErro.
                    if(Parametro.MGVServiceLoja == null)
                    {
                        retorno = Parametro.MGVServiceGlobal.ImportaDepartamento(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                    }
                    else
                    {
                        retorno = Parametro.MGVServiceLoja.ImportaDepartamento(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
                    }

                    if (retorno.Any())
                    {
                        resultado = false;

                        Mensagem = ObtemErro(retorno);
                    }
                }
            }

            return resultado;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.EXPORTAR_DEPARTAMENTOS) ||
                Parametro.VerificaTipo(TipoDadoEnum.RegraAutomatica) ||
                Parametro.VerificaTipo(TipoDadoEnum.Utilitario))
            {
                Parametro.MGVServiceGlobal.ExportaDepartamento(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                // Total is reset to zero first, so a null or empty export reports 0.
                Total = 0;

                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
