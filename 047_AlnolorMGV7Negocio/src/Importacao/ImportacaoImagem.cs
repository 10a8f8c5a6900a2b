/*
 * Imports images through the ImportacaoTemplateAbstract flow and overrides its processing step.
 * Every image whose code is flagged by ListaCodigosDuplicados is dropped, and each such code is
 * logged once. The remaining images are then inserted, or updated only when a stored field
 * differs. One lazily created ImagemNegocio shares the base class's connection and error log.
 * Already registered images are loaded once into a dictionary for lookups. A failing image is
 * logged, and the rest of the list continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class ImportacaoImagem : ImportacaoTemplateAbstract
    {
        #region FIELDS
        private ImagemNegocio FNegocio;
        private IDictionary<string, AbstractTO> FListaImagensCadastradas;
        #endregion FIELDS

        #region PROPERTIES

        /// <summary>
        /// Created once and bound to the base connection and log, so every save in the import goes
        /// through this single object.
        /// </summary>
        private ImagemNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                    FNegocio.LogErro = this.LogErro;
                }

                return FNegocio;
            }
        }

        private String _descricao { get; set; }
        #endregion PROPERTIES

        #region CONSTRUCOR
        /// <summary>
        /// Loaded once, on the same connection, and not refreshed as images are saved. Codes
        /// reaching SalvaImagem are already unique, so no code needs the refreshed state.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaImagensCadastradas
        {
            get
            {
                if (FListaImagensCadastradas == null)
                {
                    ImagemNegocio imagemNegocio = new ImagemNegocio(NumeroUnidadeNegocio);
                    imagemNegocio.Conexao = ConexaoBD;
                    FListaImagensCadastradas = imagemNegocio.SelecionaDicionarioTOs();
                }
                return FListaImagensCadastradas;
            }

        }

        public ImportacaoImagem(ILayoutArquivo layout, int unidadeNegocio)
            : base(layout, unidadeNegocio)
        {
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            _descricao = string.Empty;
        }
        #endregion CONSTRUCOR

        #region METHODS
        /// <summary>
        /// Example: codes 1, 2, 1 flagged as repeated for code 1 leave only image 2 to save, with
        /// one log entry for code 1.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lista.Count);

            var negocio = this.Negocio;
            Dictionary<string, AbstractTO> IdsNaoRepetidos = new Dictionary<string,AbstractTO>();
            Dictionary<string, int> repetidosRegistrados = ListaCodigosDuplicados(lista);
            // Records which repeated codes were already logged, so each code produces a single
            // 80001 entry however many times it repeats.
            Dictionary<string, int> repetidosRefeitos = new Dictionary<string, int>();
            foreach (AbstractTO imagem in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                if (repetidosRegistrados.ContainsKey(imagem.Codigo))
                {
                    if (!repetidosRefeitos.ContainsKey(imagem.Codigo))
                    {
                        repetidosRefeitos.Add(imagem.Codigo, 0);
                        InformacoesLog log = new InformacoesLog();
                        log.Codigo = imagem.Codigo;
                        log.TagOuMensagem = "80001";
                        log.InfoAuxiliar = new string[] { imagem.Codigo };
                        log.TagInfoMensagem = Convert.ToInt32("80001");
                        LogErro.RegistraLog(log);
                    }
                }
                else
                {
                    IdsNaoRepetidos.Add(imagem.Codigo, imagem);
                }
            }

            lista = new List<AbstractTO>(IdsNaoRepetidos.Values);                

            this.Salva(lista);
            BarraProgresso.FinalizaProgresso(null);
        }

        /// <summary>
        /// Progress is restarted only when something remains to save. An empty list skips the save
        /// phase entirely.
        /// </summary>
        private void Salva(List<AbstractTO> lista)
        {
            if (lista.Count > 0)
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "80003");
                BarraProgresso.ExibeProgresso("80003", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO imagem in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaImagem(imagem);
            }
        }

        /// <summary>
        /// For a known code, the stored record is loaded into the business object before the fields
        /// are overwritten. If nothing differs, no save happens. imagemPreenchida is always true,
        /// so only imagemAlterada decides. Invalid-data errors log their translated message. Any
        /// other error logs the 80004 text formatted with the code, followed by the exception
        /// message.
        /// </summary>
        private void SalvaImagem(AbstractTO imagem)
        {
            try
            {
                ImagemTO imagemTo = (ImagemTO)imagem;
                ImagemTO imagemTOBanco = new ImagemTO();

                bool imagemAlterada = true;
                bool imagemPreenchida = true;

                if (!ListaImagensCadastradas.ContainsKey(imagemTo.Codigo))
                {
                    this.Negocio.NovoRegistro = true;
                }
                else
                {
                    imagemTOBanco = (ImagemTO)ListaImagensCadastradas[imagemTo.Codigo];
                    this.Negocio.NovoRegistro = false;
                    imagemAlterada = ImagemAlterada(imagemTOBanco, imagemTo);
                    this.Negocio.AtualizaDados(imagemTOBanco);

                }
                if (imagemAlterada & imagemPreenchida)
                {
                    this.Negocio.Codigo = imagemTo.Codigo;
                    this.Negocio.Imagem = imagemTo.Imagem;
                    this.Negocio.Nome = imagemTo.Nome;
                    this.Negocio.Posicionamento = imagemTo.Posicionamento;
                    this.Negocio.Observacao = imagemTo.Observacao;
                    // Each saved image gets the current time, whether it is inserted or updated.
                    this.Negocio.Data = DateTime.Now;
                    this.Negocio.Salva();
                }
            }
            catch (Comuns.Exceptions.DadosInvalidosException ex)
            {
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("80004"), imagem.Codigo) + " " + ex.Message);
            }
        }

        /// <summary>
        /// An image counts as changed when any of name, note, position or image content differs
        /// from the stored record.
        /// </summary>
        private bool ImagemAlterada(ImagemTO imagemBanco, ImagemTO imagemImport)
        {
            if (imagemBanco.Nome != imagemImport.Nome ||
                imagemBanco.Observacao != imagemImport.Observacao ||
                imagemBanco.Posicionamento != imagemImport.Posicionamento ||
                imagemBanco.Imagem != imagemImport.Imagem)
                return true;
            else
                return false;
        }

        #endregion METHODS

        protected override String DescricaoEntidade()
        {
            // The translation is fetched on first use and cached. An empty result is fetched again
            // on the next call.
            if (String.IsNullOrEmpty(_descricao))
            {
                _descricao = TraducaoAlnolor.TraduzTagCache("80002");
            }
            return _descricao;
        }
    }

}
