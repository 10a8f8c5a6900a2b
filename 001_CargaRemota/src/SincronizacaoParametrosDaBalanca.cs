/*
 * Moves scale parameter records from the origin store to the target. They are selected by the same
 * Balanca type as the scale records. CarregaDados exports them from the global service into
 * _dadosDaImortacao and counts them. Sincroniza then imports them into the store service as an
 * array, or into the global service when no store service is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota
{
    public class SincronizacaoParametrosDaBalanca : SincronizacaoDados
    {
        protected IEnumerable<ParametroBalancaTO> _dadosDaImortacao;

        private SincronizacaoParametrosDaBalanca() : base(null)
        {
        }

        public SincronizacaoParametrosDaBalanca(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Ordem 30 is lower than the 220 set for the scale records, although both steps depend
            // on the Balanca type.
            Ordem = 30;
        }

        public override bool Sincroniza()
        {
            // Stays true when nothing is imported or the import returns no entries. Any returned
            // entry sets it to false and fills Mensagem through ObtemErro.
            bool erro = true;

            if (_dadosDaImortacao != null && _dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Balanca))
            {
                IEnumerable<ERetornoImp> retorno = null;
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaParametrosBalanca(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaParametrosBalanca(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
                }
               
                if (retorno.Any())
                {
                    erro = false;
                    Mensagem = ObtemErro(retorno);
                }

            }

            return erro;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.Balanca))
            {
                Parametro.MGVServiceGlobal.ExportaParametrosBalanca(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                Total = 0;
                // A null or empty export leaves Total at 0, and Sincroniza then skips the import.
                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
