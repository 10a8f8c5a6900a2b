namespace CargaRemota.Controller.Sincronizacao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.Enums;
    using Alnolor.MGV7.Comuns.EntidadesImportacao;
    using Alnolor.MGV7.Comuns.TOs;
    using Alnolor.MGV7.Negocio.Persistencia;
    using Alnolor.MGV7.WebService.Negocio;

    /// <summary>
    /// Classe que manuseia os ajustes de cadastro de imagens.
    /// </summary>
    public class SincronizaImagem : SincronizacaoDados
    {
        /// <summary>
        /// Filled by CarregaDados. When it is null or empty, Sincroniza imports nothing and reports
        /// success.
        /// </summary>
        protected IEnumerable<ImagemTO> _dadosDaImortacao;

        /// <summary>
        /// Construtor default.
        /// </summary>
        private SincronizaImagem() : base(null)
        {
        }

        /// <summary>
        /// Construtor que recebe o parametro da sincronização..
        /// </summary>
        /// <param name="parametro">Parametros da sincronização.</param>
        public SincronizaImagem(ParametroDaSincronizacao parametro) : base(parametro)
        {
            // Sets this type's position in the ordered import sequence.
            Ordem = (int)OrdemDeSincronizacaoEnum.ImportaImagem;
        }

        /// <summary>
        /// Realiza a sincronização dos cadastros de imagens.
        /// </summary>
        /// <returns>Indica o sucesso da sincronização.</returns>
        public override bool Sincroniza()
        {
            bool sucesso = true;

            // Runs only with loaded images and the Imagem or ConfiguracaoBalanca type selected.
            // Otherwise the result is true.
            if ((_dadosDaImortacao != null && _dadosDaImortacao.Any()) && (this.Parametro.VerificaTipo(TipoDadoEnum.Imagem) || this.Parametro.VerificaTipo(TipoDadoEnum.ConfiguracaoBalanca)))
            {
                IEnumerable<ERetornoImp> importacaoDefeituosa = null;

                // The branch service is used when set. The global service receives the sequence as
                // is, while the branch service receives an array.
                if (this.Parametro.MGVServiceLoja == null)
                {
                    importacaoDefeituosa = this.Parametro.MGVServiceGlobal.ImportaImagem(this.Parametro.NumeroDaImportacao, _dadosDaImortacao);
                }
                else
                {
                    importacaoDefeituosa = this.Parametro.MGVServiceLoja.ImportaImagem(this.Parametro.NumeroDaImportacao, _dadosDaImortacao.ToArray());
                }

                // Any returned entry marks failure. An empty result means every image was
                // accepted.
                if (importacaoDefeituosa.Any())
                {
                    sucesso = false;
                    this.Mensagem = ObtemErro(importacaoDefeituosa);
                }
            }

            return sucesso;
        }

        /// <summary>
        /// Realiza a carga do pacote de imagens que será realizada a sincronização.
        /// </summary>
        public override void CarregaDados()
        {
            // Loads on Imagem or ConfiguracaoBalanca, the same types that Sincroniza checks.
            if (this.Parametro.VerificaTipo(TipoDadoEnum.Imagem) || this.Parametro.VerificaTipo(TipoDadoEnum.ConfiguracaoBalanca))
            {
                this.Parametro.MGVServiceGlobal.ExportaImagem(this.Parametro.PalavraChaveOrigem,
                    this.Parametro.CodigoDaLojaDeOrigem, out this._dadosDaImortacao);
                // Total is reset to 0 and stays 0 when the export returns null or no images.
                Total = 0;

                if (_dadosDaImortacao != null && _dadosDaImortacao.Any())
                {
                    Total = _dadosDaImortacao.Count();
                }
            }
        }
    }
}
