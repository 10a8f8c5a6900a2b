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
    /// Copies supplier rows from the source store to the destination in one batch.
    /// </summary>
    public class SincronizacaoFornecedor : SincronizacaoDados
    {
        protected IEnumerable<FornecedorTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoFornecedor()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoFornecedor(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // This runs after the base constructor has loaded the data, so Ordem is still zero
            // during CarregaDados.
            this.Ordem = 140;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // Returns true without calling any service when nothing was loaded or the type is off.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Fornecedor))
            {
                // A null MGVServiceLoja sends the batch through the global service. Otherwise the
                // store service gets it as an array.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZação PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaFornecedor(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaFornecedor(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.Fornecedor))
            {
                Parametro.MGVServiceGlobal.ExportaFornecedor(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is only reset when the type is selected. If it is not, Total keeps its
                // earlier value.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
