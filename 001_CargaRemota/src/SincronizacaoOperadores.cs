/*
 * Moves operator records (type Operador) from the origin store to the target. CarregaDados exports
 * them from the global service into _dadosDaImortacao and counts them in Total. Sincroniza then
 * imports that collection into the store service as an array, or into the global service when no
 * store service is set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;

namespace CargaRemota
{
    public class SincronizacaoOperadores : SincronizacaoDados
    {
        protected IEnumerable<OperadorTO> _dadosDaImortacao;

        private SincronizacaoOperadores() : base(null)
        {
        }

        public SincronizacaoOperadores(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Ordem 250 is the highest value among the synchronization steps here.
            Ordem = 250;
        }

        public override bool Sincroniza()
        {
            // Stays true when nothing is imported or the import returns no entries. Any returned
            // entry sets it to false and fills Mensagem through ObtemErro.
            bool erro = true;

            if (_dadosDaImortacao != null && _dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Operador))
            {
                IEnumerable<ERetornoImp> retorno = null;
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaOperador(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaOperador(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.Operador))
            {
                // Sincroniza reads the field filled here, so this call must come first. A null or
                // empty result leaves Total at 0 and makes Sincroniza skip the import.
                Parametro.MGVServiceGlobal.ExportaOperadores(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                Total = 0;
                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
