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
    /// Unlike the other types, media are exported one at a time by ID and imported one per call.
    /// </summary>
    public class SincronizacaoMidias : SincronizacaoDados
    {
        protected IEnumerable<MidiaTO> _dadosDaImortacao;

        /// <summary>
        /// Nao Utilizar este construtor. Usar o construtor parametrizado!
        /// </summary>
        private SincronizacaoMidias()
            : base(null)
        { }

        /// <summary>
        /// Construtor, onde o parametro de sincronizacao Ã© passado
        /// </summary>
        /// <param name="parametro"></param>
        public SincronizacaoMidias(ParametroDaSincronizacao parametro)
            : base(parametro)
        { 
            // 60 is the lowest Ordem among the classes here. It is assigned only after
            // CarregaDados has already run.
            this.Ordem = 60;
        }

        public override bool Sincroniza()
        {
            bool ret = true;
            if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any() && Parametro.VerificaTipo(TipoDadoEnum.Midia))
            {
                // A failed media does not stop the loop. ret stays false once any call fails, and
                // Mensagem keeps only the messages of the last failing media.
                foreach (var midia in this._dadosDaImortacao)
                {
                    IEnumerable<ERetornoImp> retornoImportacao = null;
                    //A CARGA REMOTA OPERA SEMPRE DO OUTRO LADO DO TCP. POR ISSO EU USO O MGVSERVICELOJA. FOI NECESSARIO SALVAR ESTE OBJETO DENTRO DA CLASSE SINCRONIZAÇÃO PARA NÃO PERDER A REFERENCIA (TROCO DE CONTEXTO)
                    if (Parametro.MGVServiceLoja == null)
                        retornoImportacao = Parametro.MGVServiceGlobal.ImportaMidia(Parametro.NumeroDaImportacao, midia);
                    else
                        retornoImportacao = Parametro.MGVServiceLoja.ImportaMidia(Parametro.NumeroDaImportacao, midia);
                    if (retornoImportacao.Any())
                    {
                        ret = false;
                        this.Mensagem = base.ObtemErro(retornoImportacao);
                    }
                }
            }
            return ret;
        }

        public override void CarregaDados()
        {
            if (Parametro.VerificaTipo(TipoDadoEnum.Midia))
            {
                IEnumerable<int> IDsDasMidias;

                Parametro.MGVServiceGlobal.ExportaMidias(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, out IDsDasMidias);

                var midias = new List<MidiaTO>();

                // Pula o primeiro 500 que como são do sistema, nÃo se devem passar adiante
                IDsDasMidias = IDsDasMidias.Where(p => p > 500); 
                
                // The ID filter is strict and lazy: 500 is dropped and 501 kept, and it is
                // evaluated here as the loop runs.
                foreach (int idDaMidia in IDsDasMidias)
                {
                    MidiaTO midiaDevolver;
                    ERetornoExp retornoDoServico = Parametro.MGVServiceGlobal.ExportaMidia(Parametro.PalavraChaveOrigem, Parametro.CodigoDaLojaDeOrigem, idDaMidia, out midiaDevolver); 
                    // A null result or an empty Msg counts as success. Otherwise the media is left
                    // out and Mensagem is overwritten, so only the last export error remains.
                    if (retornoDoServico == null || string.IsNullOrEmpty(retornoDoServico.Msg))
                    {
                        midias.Add(midiaDevolver);
                    }
                    else 
                    {
                        this.Mensagem = base.ObtemErro(retornoDoServico);
                    }
                }

                // The field is replaced only after every ID has been tried, so failed exports just
                // lower Total.
                this._dadosDaImortacao = midias;

                this.Total = 0;
                if (this._dadosDaImortacao != null && this._dadosDaImortacao.Any())
                {
                    this.Total = this._dadosDaImortacao.Count();
                }
            }
        }
    }
}
