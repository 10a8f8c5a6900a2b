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
    /// Copies extra information rows from the source store to the destination in a single import
    /// call.
    /// </summary>
    public class SincronizacaoInformacaoExtra : SincronizacaoDados
    {
        protected IEnumerable<InformacaoExtraTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoInformacaoExtra()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoInformacaoExtra(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // Assigned after CarregaDados has already run from the base constructor.
            this.Ordem = 120;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // With no rows or the type switched off, no service is called and the result is true.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.InformacaoExtra))
            {
                // The store service, when present, receives an array; otherwise the global service
                // gets the sequence as exported.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaInformacaoExtra(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaInformacaoExtra(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
                // Any entry returned counts as failure, and Mensagem holds every message joined
                // with "; ".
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
            if (Parametro.VerificaTipo(TipoDadoEnum.InformacaoExtra))
            {
                Parametro.MGVServiceGlobal.ExportaInformacaoExtra(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Only reset when the type is selected; otherwise Total keeps its earlier value.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
