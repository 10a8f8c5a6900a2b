/*
 * Keys the incoming texts by code after setting aside the duplicated ones, then saves what is left
 * in a second progress phase. Stored texts are read once per instance into a dictionary that
 * drives deletions in complete upkeep, the new-or-existing choice and the change check. All
 * deletes and saves go through one lazily built TextoGenericoNegocio that shares the importer's
 * connection and error log. Deletion runs before any save, and SalvaTexto sets Codigo and
 * NovoRegistro again for every text.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Syncs generic label texts: duplicated codes are logged and skipped, unchanged texts are not
    /// rewritten and, in complete upkeep (TODOS), stored texts missing from the file are deleted.
    /// </summary>
    public class ImportacaoTextoGenerico : ImportacaoTemplateAbstract
    {
        #region Propriedades
        /// <summary>
        /// One instance serves every delete and save, so each use sets Codigo, and for saves also
        /// NovoRegistro, before acting.
        /// </summary>
        private TextoGenericoNegocio FNegocio;
        private TextoGenericoNegocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new TextoGenericoNegocio(this.NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = ConexaoBD;
                    this.FNegocio.LogErro = LogErro;
                }
                return this.FNegocio;
            }
        }

        /// <summary>
        /// Holds the translated entity description once DescricaoEntidade has loaded it.
        /// </summary>
        private string _descricao { get; set; }

        private IDictionary<string, AbstractTO> FListaImagensCadastradas;
        private IDictionary<string, AbstractTO> ListaTextosGenericosCadastrados
        {
            get
            {
                // Read once through a separate business object on the same connection; later
                // deletes and saves are not reflected in it.
                if (this.FListaImagensCadastradas == null)
                {
                    TextoGenericoNegocio textoGenericoNegocio = new TextoGenericoNegocio(this.NumeroUnidadeNegocio);
                    textoGenericoNegocio.Conexao = ConexaoBD;
                    this.FListaImagensCadastradas = textoGenericoNegocio.SelecionaDicionarioTOs();
                }
                return this.FListaImagensCadastradas;
            }
        }
        #endregion
        /// <summary>
        /// No layout is passed to the base constructor here.
        /// </summary>
        public ImportacaoTextoGenerico(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            _descricao = string.Empty;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // This first phase starts even for an empty list and counts every entry, duplicates
            // included.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lista.Count);

            Dictionary<string, AbstractTO> listaParaImportar = new Dictionary<string, AbstractTO>();
            Dictionary<string, int> listaDeCodigosDuplicados = this.ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaDeCodigosDuplicadosLogados = new Dictionary<string, int>();

            foreach (AbstractTO item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                if (listaDeCodigosDuplicados.ContainsKey(item.Codigo))
                {
                    // Logged once per code with tag 70003; TagInfoMensagem holds the same tag as a
                    // number.
                    if (!listaDeCodigosDuplicadosLogados.ContainsKey(item.Codigo))
                    {
                        listaDeCodigosDuplicadosLogados.Add(item.Codigo, 0);
                        InformacoesLog log = new InformacoesLog();
                        log.Codigo = item.Codigo;
                        log.TagOuMensagem = "70003";
                        log.InfoAuxiliar = new string[] { item.Codigo };
                        log.TagInfoMensagem = Convert.ToInt32(log.TagOuMensagem);
                        LogErro.RegistraLog(log);
                    }
                }
                else
                {
                    // Only codes outside the duplicate set reach this dictionary, which later
                    // drives both the deletions and the saves.
                    listaParaImportar.Add(item.Codigo, item);
                }
            }

            // In complete upkeep (TODOS) the file becomes the full list: any stored text whose code is
            // absent or duplicated in the file is deleted before the save.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.TextoGenerico] == ManutencaoArquivoEnum.TODOS)
            {
                // SalvaTexto only looks up codes from listaParaImportar, none of which are deleted
                // here, so the cached entries left behind for deleted codes are not consulted
                // again.
                foreach (AbstractTO textoBanco in this.ListaTextosGenericosCadastrados.Values)
                {
                    if (!listaParaImportar.ContainsKey(textoBanco.Codigo))
                    {
                        this.Negocio.Codigo = textoBanco.Codigo;
                        this.Negocio.Exclui();
                    }
                }
            }
            // From here on lista holds one entry per kept code.
            lista = new List<AbstractTO>(listaParaImportar.Values);
            Salva(lista);
            BarraProgresso.FinalizaProgresso(null);
        }

        private void Salva(List<AbstractTO> lista)
        {
            // The second phase, tagged 70004, starts only when something remains to save.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "70004");
                BarraProgresso.ExibeProgresso("70004", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaTexto(item);
            }
        }

        private void SalvaTexto(AbstractTO textoGenerico)
        {
            try
            {
                TextoGenericoTO textoGenericoTO = (TextoGenericoTO)textoGenerico;
                TextoGenericoTO textoGenericoBanco = new TextoGenericoTO();

                bool alterado = true;
                bool permiteAlterar = true;
                // A code not yet stored is always written; a stored one first goes through
                // AtualizaDados, so the business object starts from the stored values before the
                // imported text, note and current date replace them.
                if (!this.ListaTextosGenericosCadastrados.ContainsKey(textoGenericoTO.Codigo))
                {
                    this.Negocio.NovoRegistro = true;
                }
                else
                {
                    textoGenericoBanco = (TextoGenericoTO)this.ListaTextosGenericosCadastrados[textoGenericoTO.Codigo];
                    this.Negocio.NovoRegistro = false;
                    alterado = TextoGenericoAlterado(textoGenericoBanco, textoGenericoTO);
                    this.Negocio.AtualizaDados(textoGenericoBanco);
                }

                if (alterado && permiteAlterar)
                {
                    this.Negocio.Codigo = textoGenericoTO.Codigo;
                    this.Negocio.TextoGenerico = textoGenericoTO.TextoGenerico;
                    this.Negocio.Observacao = textoGenericoTO.Observacao;
                    this.Negocio.Data = DateTime.Now;
                    this.Negocio.Salva();
                }
            }
            catch (DadosInvalidosException erro)
            {
                // Per-item failures are logged and swallowed so the remaining texts are still
                // saved; any other exception gets message 70002 with the code and the exception
                // text.
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = erro.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
            catch (Exception erro)
            {
                string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache("70002"), textoGenerico.Codigo) + " " + erro.Message;
                LogErro.GravaLogErro(mensagem);
            }
        }

        private bool TextoGenericoAlterado(TextoGenericoTO textoGenericoBanco, TextoGenericoTO textoGenericoImport)
        {
            // Plain string comparison: case and spacing differences count, and a stored null note
            // against an empty note in the file also counts as a change and causes a rewrite.
            if (textoGenericoBanco.TextoGenerico != textoGenericoImport.TextoGenerico
                || textoGenericoBanco.Observacao != textoGenericoImport.Observacao)
            {
                return true;
            }
            return false;
        }

        protected override string DescricaoEntidade()
        {
            // An empty translation is not kept, so the lookup is repeated on the next call.
            if (string.IsNullOrEmpty(_descricao))
            {
                _descricao = TraducaoAlnolor.TraduzTagCache("70001");
            }
            return _descricao;
        }
    }
}
