/*
 * Moves keyboard records (type Teclado) from the origin store to the target. CarregaDados exports
 * them from the global service into _dadosDaImortacao and counts them. Sincroniza then imports
 * that collection into the store service as an array, or into the global service when no store
 * service is set.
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
    public class SincronizacaoTeclado : SincronizacaoDados
    {
        protected IEnumerable<TecladoTO> _dadosDaImortacao;

        private SincronizacaoTeclado() : base(null)
        {
        }

        public SincronizacaoTeclado(ParametroDaSincronizacao parametro) : base(parametro)
        {
            Ordem = 210;
        }

        public override bool Sincroniza()
        {
            // Stays true when nothing is imported or the import returns no entries. Any returned
            // entry sets it to false and fills Mensagem through ObtemErro.
            bool erro = true;

            if (_dadosDaImortacao != null && _dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Teclado))
            {
                IEnumerable<ERetornoImp> retorno = null;
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaTeclado(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaTeclado(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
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
            // Keyboards are loaded and counted when either Teclado or Balanca is selected, but
            // Sincroniza imports them only when Teclado is selected. With Balanca alone, Total is
            // set but nothing is imported.
            if (Parametro.VerificaTipo(TipoDadoEnum.Teclado) || Parametro.VerificaTipo(TipoDadoEnum.Balanca))
            {
                Parametro.MGVServiceGlobal.ExportaTeclado(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                Total = 0;
                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
