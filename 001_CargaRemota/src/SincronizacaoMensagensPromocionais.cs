/*
 * Moves promotional messages (type Promocao) from the origin store to the target. CarregaDados
 * exports them from the global service into _dadosDaImortacao and counts them in Total. Sincroniza
 * then imports that collection into the store service as an array, or passes the sequence as is to
 * the global service when no store service is set.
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
    public class SincronizacaoMensagensPromocionais : SincronizacaoDados
    {
        protected IEnumerable<MensagemPublicitariaTO> _dadosDaImortacao;

        private SincronizacaoMensagensPromocionais() : base(null)
        {
        }

        public SincronizacaoMensagensPromocionais(ParametroDaSincronizacao parametro) : base(parametro)
        {
            Ordem = 40;
        }

        public override bool Sincroniza()
        {
            // True means nothing was imported or the import returned no entries. Any returned
            // entry sets it to false and fills Mensagem through ObtemErro.
            bool erro = true;

            if (_dadosDaImortacao != null && _dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Promocao))
            {
                IEnumerable<ERetornoImp> retorno = null;
                if (Parametro.MGVServiceLoja == null)
                {
                    retorno = Parametro.MGVServiceGlobal.ImportaMensagensPromocionais(Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    retorno = Parametro.MGVServiceLoja.ImportaMensagensPromocionais(Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.Promocao))
            {
                Parametro.MGVServiceGlobal.ExportaMensagensPromocionais(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                // Total is reset to 0 only when the type is selected, then set to the count; for
                // example, 5 exported messages give Total 5.
                Total = 0;
                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
