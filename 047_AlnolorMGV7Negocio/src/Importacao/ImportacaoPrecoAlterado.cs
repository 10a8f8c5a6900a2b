/*
 * Applies price changes from an imported list to items already registered for a business unit.
 * ProcessaImportacao logs and skips every code that ListaCodigosDuplicados reports, then hands
 * each remaining entry to SalvaItem. SalvaItem looks the code up in a dictionary of registered
 * items loaded once per instance, skips it when the price is unchanged, and otherwise saves the
 * new price together with the stored one through the shared ItemNegocio. An error on one item is
 * logged and the loop goes on with the next.
 */
using System;
using System.Collections.Generic;

using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class ImportacaoPrecoAlterado : ImportacaoTemplateAbstract
    {
        #region Propriedades
        private ItemNegocio FNegocio;
        public ItemNegocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    // Created on first use with the importer's connection, then reused for every
                    // item.
                    this.FNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = ConexaoBD;
                }
                return this.FNegocio;
            }
            set { this.FNegocio = value; }
        }

        private IDictionary<string, AbstractTO> FListaItensCadastrados;
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (this.FListaItensCadastrados == null)
                {
                    // Loaded once per importer and not refreshed after saves; SalvaItem looks it
                    // up with leading zeros stripped from the code.
                    this.FListaItensCadastrados = this.Negocio.SelecionaDicionarioTOs(true);
                }
                return this.FListaItensCadastrados;
            }
        }
        #endregion
        public ImportacaoPrecoAlterado(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoPrecoMgv.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // With an empty list no progress phase starts, but FinalizaProgresso below still runs.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "58511");
                BarraProgresso.ExibeProgresso("58511", null, false);
                BarraProgresso.CalculaIncremento(lista.Count);

                Dictionary<string, int> listaDeCodigosDePLUDuplicados = this.ListaCodigosDuplicados(lista);
                Dictionary<string, int> listaDeCodigosDePLUDuplicadosLogados = new Dictionary<string, int>();
                foreach (AbstractTO itemTO in lista)
                {
                    // Every occurrence of a duplicated code is skipped; the second dictionary
                    // keeps the 58505 message to one entry per code. Only entries that reach
                    // SalvaItem advance the progress counters.
                    if (listaDeCodigosDePLUDuplicados.ContainsKey(itemTO.Codigo))
                    {
                        if (!listaDeCodigosDePLUDuplicadosLogados.ContainsKey(itemTO.Codigo))
                        {
                            listaDeCodigosDePLUDuplicadosLogados.Add(itemTO.Codigo, 0);
                            InformacoesLog log = new InformacoesLog();
                            string mensagem = TraducaoAlnolor.TraduzTagCache("58505");
                            log.Codigo = itemTO.Codigo;
                            log.TagOuMensagem = String.Format(mensagem, itemTO.Codigo);
                            log.InfoAuxiliar = new string[] { itemTO.Codigo.ToString() };
                            LogErro.RegistraLog(log);
                        }
                    }
                    else
                    {
                        EstadoImportNegocio.IncrementaProcesso();
                        BarraProgresso.IncrementaProgresso();
                        SalvaItem(itemTO);
                    }
                }
            }
            BarraProgresso.FinalizaProgresso(null);
        }

        private void SalvaItem(AbstractTO item)
        {
            try
            {
                ItemTO itemTO = (ItemTO)item;
                // The code is parsed as an integer and turned back into text, so "000123" looks up
                // key "123"; a non-numeric code throws and lands in the last catch with message
                // 58509.
                if (ListaItensCadastrados.ContainsKey(Convert.ToInt32(itemTO.Codigo).ToString()))
                {
                    if (!ItemAlterado((ItemTO)ListaItensCadastrados[Convert.ToInt32(itemTO.Codigo).ToString()], itemTO))
                    {
                        return;
                    }
                    this.Negocio.Codigo = itemTO.Codigo;
                    this.Negocio.NovoRegistro = false;

                    // With TrabalharCentavos the file price is read as cents: 1250 becomes 12.50,
                    // the same division ItemAlterado used for its comparison; itemTO.Preco itself
                    // is overwritten here.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        itemTO.Preco = itemTO.Preco / 100;
                        this.Negocio.Preco = itemTO.Preco;
                    }
                    else
                    {
                        this.Negocio.Preco = itemTO.Preco;
                    }

                    var itemBanco = (ItemTO)ListaItensCadastrados[Convert.ToInt32(itemTO.Codigo).ToString()];
                    this.Negocio.AlteraEstadoItemBalanca();
                    // Gets the stored price from the cached dictionary as the old value and the
                    // converted file price as the new one.
                    this.Negocio.SalvaPrecoAlterado(itemBanco.Preco, itemTO.Preco, itemBanco);
                }
                else
                {
                    // Codes with no registered item are only logged; no item is created.
                    this.LogErro.GravaLogErro("58506", new string[] { itemTO.Codigo });
                }
            }
            catch (DadosInvalidosException erro)
            {
                // Each catch logs and returns, so one failing item never stops the rest of the
                // import.
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = erro.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
            catch (ImportarException erro)
            {
                LogErro.GravaLogErro(erro.Message, new string[] { erro.InfoAuxiliar });
            }
            catch (Exception erro)
            {
                string mensagem = string.Format(TraducaoAlnolor.TraduzTagCache("58509"), item.Codigo) + " " + erro.Message;
                LogErro.GravaLogErro(mensagem);
            }
        }

        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            // Compares without changing itemTO, so SalvaItem repeats the division by 100; e.g.
            // stored 12.50 against file 1250 counts as unchanged and is skipped.
            decimal preco = itemTO.Preco;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                preco = decimal.Divide(preco, 100);
            }
            return itemCadastrado.Preco != preco;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110017");
        }
    }
}
