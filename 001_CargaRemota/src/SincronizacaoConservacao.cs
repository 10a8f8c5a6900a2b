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
    /// Copies storage condition rows to the destination. Export always goes through the global
    /// service; import goes through whichever service is available.
    /// </summary>
    public class SincronizacaoConservacao : SincronizacaoDados
    {
        protected IEnumerable<ConservacaoTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoConservacao()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoConservacao(ParametroDaSincronizacao parametro)
            : base(parametro)
        {
            // Assigned only after the base constructor has already loaded the data through
            // CarregaDados.
            this.Ordem = 130;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // With no rows or the type not selected, nothing is sent and the result is true.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Conservacao))
            {
                // The store service receives an array; the global service receives the exported
                // sequence unchanged.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZação PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaConservacao(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaConservacao(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.Conservacao))
            {
                Parametro.MGVServiceGlobal.ExportaConservacao(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total becomes zero only when the type is selected and the export returns
                // nothing.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
