/*
 * Moves CampoExtra2 records from the origin store to the destination. When the CampoExtra2 type is
 * enabled, CarregaDados exports the records from the global service for the origin keyword and
 * store code and stores their count in Total. Sincroniza sends that same loaded set to the store
 * service as an array, or to the global service when no store service is set. Calling Sincroniza
 * before CarregaDados, or when nothing was exported, returns true without importing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.EntidadesImportacao;

namespace CargaRemota.Controller
{
    public class SincronizacaoCampoExtra2 : SincronizacaoDados
    {
        protected IEnumerable<CampoExtra2TO> _dadosDaImortacao;

        private SincronizacaoCampoExtra2()
            : base(null)
        {

        }

        public SincronizacaoCampoExtra2(ParametroDaSincronizacao parametro)
            : base(parametro)
        {
            Ordem = (int)OrdemDeSincronizacaoEnum.ImportaCampoExtra2;
        }

        #region SincronizacaoController

        public override bool Sincroniza()
        {
            bool isOk = true;
            if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra2))
            {
                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    IEnumerable<ERetornoImp> listRetorno = null;
                    if (this.Parametro.MGVServiceLoja == null)
                        listRetorno = this.Parametro.MGVServiceGlobal.ImportaCampoExtra2(this.Parametro.NumeroDaImportacao, _dadosDaImortacao);
                    else
                        listRetorno = this.Parametro.MGVServiceLoja.ImportaCampoExtra2(this.Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());

                    // Any entry in the result means failure: isOk becomes false and Mensagem gets
                    // the text built by ObtemErro.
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
            if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra2))
            {
                Parametro.MGVServiceGlobal.ExportaCampoExtra2(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out _dadosDaImortacao);

                // An export with no records leaves Total at 0.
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
