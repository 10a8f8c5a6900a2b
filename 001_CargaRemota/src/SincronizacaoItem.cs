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
    /// Items are sent in one batch like most types here, but as copies rather than the loaded
    /// objects.
    /// </summary>
    public class SincronizacaoItem : SincronizacaoDados
    {
        protected IEnumerable<ItemTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoItem()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoItem(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // 190 is the highest Ordem among the classes here. It is set after the base
            // constructor has already loaded the data.
            this.Ordem = 190;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // No items loaded or the type not selected returns true with no service call.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Item))
            {
                // Each item is cloned, so the import call works on copies and cannot change the
                // objects held in _dadosDaImortacao.
                var dados = new List<ItemTO>();
                foreach (var d in this._dadosDaImortacao)
                    dados.Add(d.Clone() as ItemTO);

                // The store service takes the copies as an array; otherwise the global service
                // takes the copy list.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja == null)
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaItem(Parametro.NumeroDaImportacao, dados);
                else
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaItem(Parametro.NumeroDaImportacao, dados.ToArray());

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
            if (Parametro.VerificaTipo(TipoDadoEnum.Item))
            {
                Parametro.MGVServiceGlobal.ExportaItem(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Reset only inside the type check, so an unselected type keeps the previous
                // Total.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
