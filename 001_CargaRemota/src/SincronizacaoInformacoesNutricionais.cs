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
    /// Copies nutrition rows from the source store under TipoDadoEnum.InformacaoNutricional, in one
    /// import call.
    /// </summary>
    public class SincronizacaoInformacoesNutricionais : SincronizacaoDados
    {
        protected IEnumerable<InformacaoNutricionalTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoInformacoesNutricionais()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoInformacoesNutricionais(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // This body runs after the base constructor has already loaded the data, so Ordem is
            // still zero during loading.
            this.Ordem = 170;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // Nothing loaded or the type not selected means no import call, and the method returns
            // true.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.InformacaoNutricional))
            {
                // The store service gets the rows as an array; the global service gets the
                // exported sequence unchanged.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaInformacaoNutricional(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaInformacaoNutricional(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
                // A non-empty result is failure, and Mensagem then lists all the returned
                // messages.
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
            if (Parametro.VerificaTipo(TipoDadoEnum.InformacaoNutricional))
            {
                Parametro.MGVServiceGlobal.ExportaInformacaoNutricional(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is reset only when the type is selected, so an unselected type leaves the
                // previous value.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
