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
    /// Copies extra field 4 rows from the source store to the destination in a single import call,
    /// after loading them in the base constructor.
    /// </summary>
    public class SincronizacaoCampoExtra4 : SincronizacaoDados
    {
        protected IEnumerable<CampoExtra4TO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoCampoExtra4()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoCampoExtra4(ParametroDaSincronizacao parametro)
            : base(parametro)
        {
            // Set after CarregaDados has already run from the base constructor, so loading never
            // sees this value.
            this.Ordem = 110;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            // An empty or null load, or an unselected type, skips the import and returns true.
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.CampoExtra4))
            {
                // The test is written the other way round here, but routing matches the other
                // types: the store service when set, the global one otherwise.
                IEnumerable<ERetornoImp> retornoImportacao = null;
                //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                if (Parametro.MGVServiceLoja != null)
                    retornoImportacao = Parametro.MGVServiceLoja.ImportaCampoExtra4(Parametro.NumeroDaImportacao, this._dadosDaImortacao.ToArray());
                else
                    retornoImportacao = Parametro.MGVServiceGlobal.ImportaCampoExtra4(Parametro.NumeroDaImportacao, this._dadosDaImortacao);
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
            if (Parametro.VerificaTipo(TipoDadoEnum.CampoExtra4))
            {
                Parametro.MGVServiceGlobal.ExportaCampoExtra4(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Reset only inside the check, so an unselected type leaves Total untouched.
                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
