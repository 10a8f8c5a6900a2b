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
    /// Copies tares, under TipoDadoEnum.TaraPre, from the source store to the destination in one
    /// batch.
    /// </summary>
    public class SincronizacaoTara : SincronizacaoDados
    {
        protected IEnumerable<TaraTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoTara()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoTara(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // Set after the base constructor has already loaded the data, so CarregaDados runs
            // with Ordem at zero.
            this.Ordem = 160;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // Returns true with no service call when nothing was loaded or the type is not
            // selected.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.TaraPre))
            {
                // The store service receives an array when set; otherwise the global service
                // receives the sequence as exported.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZação PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaTaraPre(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaTaraPre(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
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
            if (Parametro.VerificaTipo(TipoDadoEnum.TaraPre))
            {
                Parametro.MGVServiceGlobal.ExportaTaraPre(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is only reset for a selected type; otherwise it keeps its previous value.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
