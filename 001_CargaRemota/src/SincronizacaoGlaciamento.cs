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
    /// Copies glazing percentage rows, exported and imported under
    /// TipoDadoEnum.PercentualGlaciamento, in one batch.
    /// </summary>
    public class SincronizacaoGlaciamento : SincronizacaoDados
    {
        protected IEnumerable<PercentualGlaciamentoTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoGlaciamento()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoGlaciamento(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // Runs after the base constructor has already loaded the data, so CarregaDados sees
            // Ordem as zero.
            this.Ordem = 180;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // Skips the import and returns true when nothing was loaded or the type is not
            // selected.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.PercentualGlaciamento))
            {
                // When MGVServiceLoja is set, the rows go to it as an array. Otherwise the global
                // service imports the sequence.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaPercentualGlaciamento(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaPercentualGlaciamento(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.PercentualGlaciamento))
            {
                Parametro.MGVServiceGlobal.ExportaPercentualGlaciamento(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is reset only inside the type check, so an unselected type keeps the old
                // count.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
