/*
 * Imports generic texts. The template base hands ProcessaImportacao the parsed list. Every entry
 * whose code is reported by ListaCodigosDuplicados is dropped and logged once per code, and the
 * rest are saved one at a time. Saving compares each entry with a dictionary of registered texts,
 * loaded from the database once per instance. Unchanged texts are skipped, and the others are
 * updated or inserted through one shared TextoGenericoNegocio. The import state and progress bar
 * are restarted for the save pass, and a failure on one item is logged without stopping the loop.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe para importação de textos genéricos
    /// </summary>
    public class ImportacaoTextoGenerico : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Created on first use by Negocio and reused for every SalvaTexto call, so NovoRegistro
        /// and the field values stay from the previous item unless they are set again each time.
        /// </summary>
        private TextoGenericoNegocio FNegocio;
        
        /// <summary>
        /// Cached entity description; it stays empty until DescricaoEntidade first fills it from
        /// the translation cache.
        /// </summary>
        private string _descricao
        {
            get;
            set;
        }

        /// <summary>
        /// Builds the business object on first access with this import's unit, connection and error
        /// log. ConexaoBD and LogErro are copied only at that moment, so they must already be set.
        /// </summary>
        private TextoGenericoNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new TextoGenericoNegocio(this.NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                    FNegocio.LogErro = LogErro;
                }
                return FNegocio; 
            }
        }
        /// <summary>
        /// Backing cache for ListaTextosGenericosCadastrados, keyed by text code.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaImagensCadastradas;
        /// <summary>
        /// Filled from the database on first access and never refreshed, so texts saved during this
        /// run are not added to it. Because duplicates are filtered out first, each code is saved
        /// at most once per run.
        /// </summary>
        private IDictionary<String, AbstractTO> ListaTextosGenericosCadastrados
        {
            get
            {
                if (FListaImagensCadastradas == null)
                {
                    TextoGenericoNegocio tgNegocio = new TextoGenericoNegocio(this.NumeroUnidadeNegocio);
                    tgNegocio.Conexao = ConexaoBD;
                    FListaImagensCadastradas = tgNegocio.SelecionaDicionarioTOs();
                }
                return FListaImagensCadastradas;
            }
        }

        public ImportacaoTextoGenerico(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            // The error log is tagged with the unit before any item is processed.
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
            _descricao = String.Empty;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // Opens the first progress phase, which covers the duplicate scan over the whole
            // unfiltered list.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            // Keyed by code, so Add would throw on a repeated key; only codes outside the
            // duplicate set ever reach it.
            Dictionary<string, AbstractTO> listaTextosGenericos = new Dictionary<string, AbstractTO>(); 
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            // Makes each duplicated code produce a single log entry. For example, code "10"
            // appearing three times yields one message, and none of the three entries is saved.
            Dictionary<string, int> codigosDuplicadosJaLogados = new Dictionary<string, int>();

            foreach (AbstractTO textoGenericoItem in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (listaCodigosDuplicados.ContainsKey(textoGenericoItem.Codigo))
                {
                    if (!codigosDuplicadosJaLogados.ContainsKey(textoGenericoItem.Codigo)) 
                    {
                        codigosDuplicadosJaLogados.Add(textoGenericoItem.Codigo, 0);
                        InformacoesLog info = new InformacoesLog();
                        info.Codigo = textoGenericoItem.Codigo;
                        info.TagOuMensagem = "70003";
                        info.InfoAuxiliar = new string[] { textoGenericoItem.Codigo };
                        // The same tag is also stored in numeric form alongside the text tag.
                        info.TagInfoMensagem = Convert.ToInt32("70003");
                        LogErro.RegistraLog(info);
                    }
                }
                else
                {
                    listaTextosGenericos.Add(textoGenericoItem.Codigo, textoGenericoItem);
                }
            }

            // The list is rebuilt from the dictionary values, so only unique codes are passed to
            // Salva.
            lista = new List<AbstractTO>(listaTextosGenericos.Values);
            Salva(lista);

            BarraProgresso.FinalizaProgresso();
        }

        private void Salva(List<AbstractTO> lista)
        {
            // With an empty filtered list the second progress phase is not started and the loop
            // below does nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "70004");
                BarraProgresso.ExibeProgresso("70004");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (AbstractTO abstractTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                SalvaTexto(abstractTO);
            }
        }

        /// <summary>
        /// Saves one text and logs its failure instead of throwing, so the caller's loop always
        /// continues to the next item.
        /// </summary>
        private void SalvaTexto(AbstractTO abstractTO)
        {
            try
            {
                TextoGenericoTO textoGenericoImport = (TextoGenericoTO)abstractTO;
                TextoGenericoTO textoGenericoBanco = new TextoGenericoTO();
                bool salvarTextoGenerico = true;
                // incluirOferta is never changed, so only salvarTextoGenerico decides whether the
                // save happens.
                bool incluirOferta = true;

                if (!ListaTextosGenericosCadastrados.ContainsKey(textoGenericoImport.Codigo))
                {
                    // An unknown code is saved as a new record.
                    Negocio.NovoRegistro = true;
                }
                else
                {
                    textoGenericoBanco = (TextoGenericoTO)ListaTextosGenericosCadastrados[textoGenericoImport.Codigo];

                    Negocio.NovoRegistro = false;
                    salvarTextoGenerico = TextoGenericoAlterado(textoGenericoBanco, textoGenericoImport);
                    // Loads the stored record into Negocio before the imported fields overwrite
                    // it, so an update starts from the database values.
                    Negocio.AtualizaDados(textoGenericoBanco);
                }

                if ((salvarTextoGenerico) && (incluirOferta))
                {
                    Negocio.Codigo = textoGenericoImport.Codigo;
                    Negocio.TextoGenerico = textoGenericoImport.TextoGenerico;
                    Negocio.Observacao = textoGenericoImport.Observacao;
                    // Every saved text is stamped with the local time at which it is saved.
                    Negocio.Data = DateTime.Now;
                    Negocio.Salva();
                }
            }
            catch (DadosInvalidosException e)
            {
                // Invalid data is logged with the translated exception message, without an item
                // code.
                InformacoesLog info = new InformacoesLog();
                info.TagOuMensagem = e.MensagemTraduzida;
                LogErro.RegistraLog(info);
            }
            catch (Exception)
            {
                // Any other failure logs tag 70002 with the item code as auxiliary data.
                InformacoesLog info = new InformacoesLog();
                info.Codigo = abstractTO.Codigo;
                info.TagOuMensagem = "70002";
                 info.InfoAuxiliar = new string[] { abstractTO.Codigo };
                LogErro.RegistraLog(info);
            }
        }

        /// <summary>
        /// Only TextoGenerico and Observacao are compared, using ordinal string equality. A change
        /// in any other field does not trigger a save, and null versus empty counts as changed.
        /// </summary>
        private bool TextoGenericoAlterado(TextoGenericoTO textoGenericoBanco, TextoGenericoTO textoGenericoImport)
        {
            if ((textoGenericoBanco.TextoGenerico != textoGenericoImport.TextoGenerico) ||
                (textoGenericoBanco.Observacao != textoGenericoImport.Observacao))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Retorna a descrição da entidade para a barra de progresso.
        /// </summary>
        /// <returns>Descrição da entidade</returns>
        protected override string DescricaoEntidade()
        {
            // IsNullOrEmpty is used, so if the translation returns empty the lookup is repeated on
            // the next call.
            if (String.IsNullOrEmpty(_descricao))
            {
                _descricao = TraducaoAlnolor.TraduzTagCache("70001");
            }

            return _descricao;
        }
    }
}
