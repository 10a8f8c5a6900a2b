using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using System;
using System.Linq;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;

namespace CargaRemota
{
    /// <summary>
    /// Copies extra field 3 rows from the source store to the destination. The base constructor
    /// loads them through the global service, and Sincroniza imports them in one call.
    /// </summary>
    public class SincronizacaoCampoExtra3 : SincronizacaoDados
    {
        protected IEnumerable<CampoExtra3TO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoCampoExtra3()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoCampoExtra3(ParametroDaSincronizacao parametro)
            : base(parametro)
        {
            // This body runs after CarregaDados, which the base constructor already called, so
            // Ordem is still zero while the data loads.
            this.Ordem = 100;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // If nothing was loaded or the type is not selected, no call is made and the result
            // stays true.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.CampoExtra3))
            {
                // When MGVServiceLoja is set, it receives the rows as an array; otherwise the
                // global service gets the sequence as exported.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaCampoExtra3(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaCampoExtra3(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
                if (retornoImportacao.Any())
                {
                    ret = false;
                    this.Mensagem = base.ObtemErro(retornoImportacao);
                }
            }
            return ret;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra3))
            {
                Parametro.MGVServiceGlobal.ExportaCampoExtra3(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is reset only when the type is selected; otherwise it keeps its previous
                // value.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
