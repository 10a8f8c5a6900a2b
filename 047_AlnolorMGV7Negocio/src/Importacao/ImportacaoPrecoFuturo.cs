/*
 * Imports future prices: each record read from a layout file is checked for duplicates, for a
 * registered item and for a vigência date after today, and the records that pass are saved as new
 * rows or as updates to existing ones. ProcessaImportacao drives the run, filters the list and
 * hands the accepted records to Salva. Salva reloads the registered prices and calls
 * SalvaPrecoFuturo for each record. A single PrecoFuturoNegocio, built on first use, is shared by
 * all saves, and its NovoRegistro flag is set before each save to choose between insert and
 * update. Rejected records raise no exception; they are written to the import error log.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Linq;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoPrecoFuturo : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Created on first use by the Negocio property and then reused for every record of the
        /// run.
        /// </summary>
        private PrecoFuturoNegocio FNegocio;

        /// <summary>
        /// Registered future prices, keyed as returned by SelecionaDicionarioTOs and matched in
        /// SalvaPrecoFuturo against PrecoFuturoTO.MontaChave.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaPrecosFuturosCadastrados;

        private PrecoFuturoNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    // Connection and error log are copied from the base class, so saves run on the
                    // import's connection and report to the same log.
                    FNegocio = new PrecoFuturoNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                    FNegocio.LogErro = LogErro;
                }

                return FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> ListaCampoPrecosFuturosCadastrados
        {
            get
            {
                if (FListaPrecosFuturosCadastrados == null)
                {
                    // Loaded once on first read, but Salva forces a reload whatever this check
                    // finds.
                    CarregarListaPrecosFuturosCadastrados();
                }

                return FListaPrecosFuturosCadastrados;
            }
        }

        public ImportacaoPrecoFuturo(ILayoutArquivo layoutArquivo, int unidadeNegocio) :
            base(layoutArquivo, unidadeNegocio)
        {
            // Errors for this entity go to their own log file, tagged with the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoPrecoFuturo.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        private void CarregarListaPrecosFuturosCadastrados()
        {
            // This instance is separate from Negocio and is used only for reading; it gets the
            // connection but no error log.
            PrecoFuturoNegocio campoPrecosFuturosNegocio = new PrecoFuturoNegocio(NumeroUnidadeNegocio);
            campoPrecosFuturosNegocio.Conexao = ConexaoBD;

            IDictionary<string, PrecoFuturoTO> listaPrecosFuturos = campoPrecosFuturosNegocio.SelecionaDicionarioTOs();
            // Values are widened to AbstractTO so the result matches the field's type.
            FListaPrecosFuturosCadastrados = listaPrecosFuturos.ToDictionary(x => x.Key, x => (AbstractTO)x.Value);
        }

        /// <summary>
        /// Adds to the base duplicates the codes of future prices that share both a normalized code
        /// and a vigência date. The code is left-padded with zeros to four characters and, if
        /// longer, cut to its last four. So '12' and '0012' collide, and '12345' becomes '2345' and
        /// collides with '2345'. A null code gives a key that starts with '-'. Every member of a
        /// colliding group is added under its code without leading zeros, with value 0, and keys
        /// already present are skipped.
        /// </summary>
        protected override Dictionary<string, int> ListaCodigosDuplicados(List<AbstractTO> lista)
        {
            Dictionary<string, int> listaComuns = base.ListaCodigosDuplicados(lista);

            List<PrecoFuturoTO> precosFuturos = lista.OfType<PrecoFuturoTO>().ToList();
            var codigosDuplicados = precosFuturos.GroupBy(x =>
            {
                string codigo = x.Codigo?.PadLeft(4, '0');
                if (codigo != null && codigo.Length > 4)
                    codigo = codigo.Substring(codigo.Length - 4, 4);
                return codigo + "-" + x.DataVigencia.ToString("ddMMyyyy");
            }).Where(g => g.Count() > 1);

            foreach (var codigo in codigosDuplicados)
            {
                foreach (PrecoFuturoTO precoFuturo in codigo)
                {
                    string codigoRetirado = RetiraZeroEsquerda(precoFuturo.Codigo);
                    if (!listaComuns.ContainsKey(codigoRetirado))
                        listaComuns.Add(codigoRetirado, 0);
                }
            }

            return listaComuns;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // Import state and progress are sized on the full list, before any filtering.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lista.Count);

            PrecoFuturoNegocio negocio = Negocio;
            Dictionary<string, AbstractTO> listaComDados = new Dictionary<string, AbstractTO>();
            // Computed once up front. Any record whose stripped code is found here is dropped,
            // including the first occurrence.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            // Tracks the codes already reported, so each duplicated code is logged once rather
            // than once per occurrence.
            Dictionary<string, int> listaCodigosInseridos = new Dictionary<string, int>();
            ExclusaoEntidadesTO excluirInformacoesAntigas = new ExclusaoEntidadesTO();

            // When this functionality is not active, the whole import is refused: one message is
            // logged and nothing is validated or saved.
            if (!FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.ORRenegNovoGlobusNaoHabilitado))
            {
                InformacoesLog log = new InformacoesLog();
                string mensagem = TraducaoAlnolor.TraduzTagCache("2002777");
                log.Codigo = string.Empty;
                log.TagOuMensagem = mensagem;
                log.InfoAuxiliar = new string[]
                {
                    string.Empty
                };
                log.TagInfoMensagem = Convert.ToInt32("2002777");
                LogErro.RegistraLog(log);

                return;
            }

            using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
            {
                // Item codes are keyed by their numeric value, so CodigoItem matches a registered
                // code whatever leading zeros it carries.
                Dictionary<int, string> produtos = itemNegocio.SelecionaApenasCodigos().ToDictionary(k => Convert.ToInt32(k.Codigo), v => v.Codigo);

                // The checks run in order: duplicate, then unknown item, then vigência not in the
                // future. Only a record that passes all three is kept.
                foreach (AbstractTO item in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    string codigoComparar = RetiraZeroEsquerda(item.Codigo);

                    if (listaCodigosDuplicados.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                    {
                        if (!listaCodigosInseridos.ContainsKey(codigoComparar))
                        {
                            listaCodigosInseridos.Add(codigoComparar, 0);
                            InformacoesLog log = new InformacoesLog();
                            string mensagem = TraducaoAlnolor.TraduzTagCache("2002764");
                            log.Codigo = codigoComparar;
                            log.TagOuMensagem = string.Format(mensagem, codigoComparar);
                            log.InfoAuxiliar = new string[]
                            {
                                codigoComparar
                            };
                            log.TagInfoMensagem = Convert.ToInt32("2002764");
                            LogErro.RegistraLog(log);
                        }
                    }
                    else
                    {
                        if (!produtos.ContainsKey((item as PrecoFuturoTO).CodigoItem))
                        {
                            InformacoesLog log = new InformacoesLog();
                            string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(2002776, "Preço futuro código {0}: O item código {1} não existeXX"), item.Codigo, (item as PrecoFuturoTO).CodigoItem);
                            log.Codigo = codigoComparar;
                            log.TagOuMensagem = string.Format(mensagem, codigoComparar);
                            log.InfoAuxiliar = new string[]
                            {
                                codigoComparar
                            };
                            log.TagInfoMensagem = Convert.ToInt32(2002776);
                            LogErro.RegistraLog(log);
                        }
                        else if ((item as PrecoFuturoTO).DataVigencia.Date <= DateTime.Now.Date)
                        {
                            InformacoesLog log = new InformacoesLog();
                            string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache(2002778, "Preço futuro código {0}: A data de vigência tem que ser maior que a data atual,\r\nData atual: {1}, Data de vigência do preço futuro importado: {2}XX"), item.Codigo, DateTime.Now.ToString("dd/MM/yyyy"), (item as PrecoFuturoTO).DataVigencia.ToString("dd/MM/yyyy"));
                            log.Codigo = codigoComparar;
                            log.TagOuMensagem = string.Format(mensagem, codigoComparar);
                            log.InfoAuxiliar = new string[]
                            {
                                codigoComparar
                            };
                            log.TagInfoMensagem = Convert.ToInt32(2002778);
                            LogErro.RegistraLog(log);
                        }
                        else
                        {
                            // Keyed by the raw code; Salva later receives the values of this
                            // dictionary.
                            listaComDados.Add(item.Codigo, item);
                        }
                    }
                }
            }

            BarraProgresso.FinalizaProgresso(null);

            // The parameter is replaced by the accepted records only.
            lista = new List<AbstractTO>(listaComDados.Values);

            Salva(lista);

            BarraProgresso.FinalizaProgresso(null);
        }

        private void Salva(List<AbstractTO> lista)
        {
            // Save-phase progress starts only when there is something to save; on an empty list
            // the loop below does nothing.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "2002765");
                BarraProgresso.ExibeProgresso("2002765", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            // Reloaded here so that records saved or changed since the first load are found as
            // existing and updated instead of inserted.
            CarregarListaPrecosFuturosCadastrados();
            foreach (AbstractTO precoFuturo in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                SalvaPrecoFuturo(precoFuturo);
            }
        }

        /// <summary>
        /// Inserts the record when its key is not registered; otherwise it updates the record only
        /// if a compared field differs. Errors are caught per record, so one failed save is logged
        /// and the remaining records still go through.
        /// </summary>
        private void SalvaPrecoFuturo(AbstractTO precoFuturo)
        {
            try
            {
                PrecoFuturoTO precoFuturoComparar = (PrecoFuturoTO)precoFuturo;

                PrecoFuturoTO campoTO = new PrecoFuturoTO();
                bool salvarDados = true;

                string chavePrecoFuturo = precoFuturoComparar.MontaChave();

                if (!ListaCampoPrecosFuturosCadastrados.ContainsKey(chavePrecoFuturo))
                {
                    // NovoRegistro must be set here, because the branch below reads it back to
                    // choose between Salva and AtualizarComBaseDataEItem.
                    Negocio.NovoRegistro = true;
                }
                else
                {
                    campoTO = (PrecoFuturoTO)ListaCampoPrecosFuturosCadastrados[chavePrecoFuturo];

                    Negocio.NovoRegistro = false;

                    salvarDados = VerificaPrecoFuturoAlterado(campoTO, precoFuturoComparar);

                    // Runs for every existing record, whether or not anything changed.
                    Negocio.AtualizaDados(campoTO);
                }

                if (salvarDados)
                {
                    if (Negocio.NovoRegistro)
                    {
                        // Fields are copied one by one onto the shared Negocio.Entidade before
                        // Salva is called.
                        Negocio.Entidade.Codigo = precoFuturoComparar.Codigo;
                        Negocio.Entidade.CodigoItem = precoFuturoComparar.CodigoItem;
                        Negocio.Entidade.DataVigencia = precoFuturoComparar.DataVigencia;
                        Negocio.Entidade.Preco = precoFuturoComparar.Preco;
                        Negocio.Entidade.PrecoPromocional = precoFuturoComparar.PrecoPromocional;
                        Negocio.Entidade.Descricao = precoFuturoComparar.Descricao;

                        Negocio.Salva();
                    }
                    else
                    {
                        // The update is given the imported record itself, not Entidade.
                        Negocio.AtualizarComBaseDataEItem(precoFuturoComparar);
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation failures are logged with the exception message as it is.
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = ex.Message;
                LogErro.RegistraLog(log);
            }
            catch (Exception ex)
            {
                // Any other error is logged with the translated message for the record's code,
                // followed by the exception message.
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("46501"), precoFuturo.Codigo) + " " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true when any of the six compared fields differs between the registered record
        /// and the imported one; a field outside this list never triggers an update.
        /// </summary>
        private bool VerificaPrecoFuturoAlterado(PrecoFuturoTO PrecoFuturoCadastrado, PrecoFuturoTO precoFuturoTO)
        {
            if (PrecoFuturoCadastrado.Codigo != precoFuturoTO.Codigo ||
                PrecoFuturoCadastrado.Descricao != precoFuturoTO.Descricao ||
                PrecoFuturoCadastrado.DataVigencia != precoFuturoTO.DataVigencia ||
                PrecoFuturoCadastrado.CodigoItem != precoFuturoTO.CodigoItem ||
                PrecoFuturoCadastrado.Preco != precoFuturoTO.Preco ||
                PrecoFuturoCadastrado.PrecoPromocional != precoFuturoTO.PrecoPromocional)
            {
                return true;
            }

            return false;
        }

        protected override String DescricaoEntidade()
        {
            // Translated entity name, passed to the import state when each phase starts.
            return TraducaoAlnolor.TraduzTagCache("2002762");
        }
    }
}
