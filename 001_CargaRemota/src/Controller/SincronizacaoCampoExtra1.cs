/*
 * Copies CampoExtra1 records from the origin store in two steps. CarregaDados exports them from
 * the global service, keyed by the origin keyword and store code, into _dadosDaImortacao and
 * counts them in Total. Sincroniza then imports that field into the store service if one is set,
 * or else into the global service. CarregaDados must run first, because with no loaded records
 * Sincroniza imports nothing and returns true. Both steps do nothing unless the CampoExtra1 data
 * type is enabled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace CargaRemota.Controller
{
    public class SincronizacaoCampoExtra1 : SincronizacaoDados
    {
        protected IEnumerable<CampoExtra1TO> _dadosDaImortacao;

        private SincronizacaoCampoExtra1()
            : base(null)
        {

        }

        public SincronizacaoCampoExtra1(ParametroDaSincronizacao parametro)
            : base(parametro)
        {
            Ordem = (int)OrdemDeSincronizacaoEnum.ImportaCampoExtra1;
        }

        #region SincronizacaoController

        public override bool Sincroniza()
        {
            bool isOk = true;
            if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
            {
                if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra1))
                {
                    IEnumerable<ERetornoImp> listRetorno = null;

                    if (this.Parametro.MGVServiceLoja == null)
                        listRetorno = this.Parametro.MGVServiceGlobal.ImportaCampoExtra1(this.Parametro.NumeroDaImportacao, _dadosDaImortacao);
                    else
                        listRetorno = this.Parametro.MGVServiceLoja.ImportaCampoExtra1(this.Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());

                    // Any returned entry marks failure, and ObtemErro turns the list into
                    // Mensagem.
                    if (listRetorno.Any())
                    {
                        isOk = false;
                        this.Mensagem = this.ObtemErro(listRetorno);
                    }
                }
            }
            return isOk;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra1))
            {
                Parametro.MGVServiceGlobal.ExportaCampoExtra1(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                // Reset first so an empty export reports 0, not an earlier count.
                this.Total = 0;

                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    this.Total = _dadosDaImortacao.Count();
                }
            }
        }

        #endregion
    }
}
