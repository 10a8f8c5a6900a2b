/*
 * Imports promotional prices from a parsed text file, for items already registered in the unit.
 * ProcessaImportacao loads the registered items once and calls ZeraPrecosPromocionais with the
 * file codes and all registered codes. It then drops every code the base class reports as
 * duplicated and passes the rest to Salva, which runs SalvaItem for each one. SalvaItem writes a
 * new price only for a registered item whose price differs from the cached one, after checking it
 * against the product price. Afterwards, registered items that had a promotional price but are
 * absent from the file get AlteraEstadoItemBalanca. SalvaItem catches and logs failures per item,
 * so one bad item does not stop the others.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Exceptions;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoPrecoPromocional : ImportacaoTemplateAbstract
    {
        private ItemNegocio FNegocio;
        /// <summary>
        /// Lazily built on the import's unit and connection and used by SalvaItem for every item.
        /// It is a different instance from the local ItemNegocio in ProcessaImportacao.
        /// </summary>
        public ItemNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                    FNegocio.Conexao = this.ConexaoBD;
                }
                return FNegocio;
            }
            set { FNegocio = value; }
        }

        public ImportacaoPrecoPromocional(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoPrecoPromocao.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        private IDictionary<string, AbstractTO> FListaItensCadastrados;
        /// <summary>
        /// Read once through SelecionaDicionarioTOs and never refreshed, so ItemAlterado and the
        /// final loop compare against the values read at first access, not against prices saved
        /// during the run.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    FListaItensCadastrados = this.Negocio.SelecionaDicionarioTOs(true);
                }
                return FListaItensCadastrados;
            }
        }

        protected override void ProcessaImportacao(List<AbstractTO> listaItensValidosArquivoTexto)
        {
            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaItensValidosArquivoTexto.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(listaItensValidosArquivoTexto.Count);

            BalancaNegocio eNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            eNegocio.Conexao = this.ConexaoBD;

            ItemNegocio _negocio = new ItemNegocio(this.NumeroUnidadeNegocio);
            _negocio.Conexao = this.ConexaoBD;

            var listaPost = new Dictionary<string, AbstractTO>();
            // Every occurrence of a code in this dictionary is skipped below, not only the extra
            // copies.
            var listaDuplic1 = this.ListaCodigosDuplicados(listaItensValidosArquivoTexto);
            List<ItemTO> listaItensAdicionadosCarga = new List<ItemTO>();
            Dictionary<string, int> listaLogDuplicados = new Dictionary<string, int>();
            // Reading Count forces the registered-items cache to load here, before
            // ZeraPrecosPromocionais runs. Its PrecoPromocional values are therefore those read
            // before that call, which the final loop relies on.
            Int32 totalItens = ListaItensCadastrados.Count();

            var listaDeCodigosParaImportar = listaItensValidosArquivoTexto.Select(o => o.Codigo).Distinct().ToList();

            _negocio.ZeraPrecosPromocionais(listaDeCodigosParaImportar, this.ListaItensCadastrados.Keys.ToList());
            foreach (AbstractTO itemArquivo in listaItensValidosArquivoTexto)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                if (listaDuplic1.ContainsKey(itemArquivo.Codigo))
                {
                    // Tag 58505 is logged once per duplicated code, however many times it repeats.
                    if (!listaLogDuplicados.ContainsKey(itemArquivo.Codigo))
                    {
                        listaLogDuplicados.Add(itemArquivo.Codigo, 0);
                        var InfoLogCodigoDuplicado = new InformacoesLog();
                        InfoLogCodigoDuplicado.Codigo = itemArquivo.Codigo;
                        InfoLogCodigoDuplicado.TagOuMensagem = "58505";
                        InfoLogCodigoDuplicado.InfoAuxiliar = new string[] { itemArquivo.Codigo };
                        LogErro.RegistraLog(InfoLogCodigoDuplicado);
                    }
                }
                else
                {
                    // Add throws on a repeated key, so this relies on listaDuplic1 holding every
                    // code that occurs more than once.
                    listaPost.Add(itemArquivo.Codigo, itemArquivo);
                }
            }

            BarraProgresso.FinalizaProgresso();

            listaItensValidosArquivoTexto = new List<AbstractTO>(listaPost.Values);

            Salva(listaItensValidosArquivoTexto);


            // Picks registered items with a nonzero cached promotional price that are not in the
            // file. Codigo is set on the local ItemNegocio before each AlteraEstadoItemBalanca
            // call.
            foreach (var i in ListaItensCadastrados.Where(i => ((ItemTO)i.Value).PrecoPromocional != 0 && !listaDeCodigosParaImportar.Contains(i.Key)).ToList())
            {
                _negocio.Codigo = i.Key;
                _negocio.AlteraEstadoItemBalanca();
            }


            BarraProgresso.FinalizaProgresso();
        }

        private void Salva(List<AbstractTO> listaItensPersistentes)
        {
            // Progress is started only for a non-empty list, and an empty list saves nothing.
            if (listaItensPersistentes.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaItensPersistentes.Count, "58511");
                BarraProgresso.ExibeProgresso("58511");
                BarraProgresso.CalculaIncremento(listaItensPersistentes.Count);
            }
            foreach (AbstractTO item in listaItensPersistentes)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaItem(item);
            }
        }

        private void SalvaItem(AbstractTO item)
        {
            try
            {
                ItemTO itemTO = (ItemTO)item;
                ItemTO itemCadastrado = new ItemTO();

                // The round trip through Int32 makes a code such as "007" look up key "7". A
                // non-numeric code throws here and reaches the generic catch with tag 58509.
                Int32 _codigo = Convert.ToInt32(itemTO.Codigo);
                bool itemAlterado = false;
                bool itemValido = true;
                bool novoRegistro = true;

                if (ListaItensCadastrados.ContainsKey(_codigo.ToString()))
                {
                    itemCadastrado = (ItemTO)ListaItensCadastrados[_codigo.ToString()];
                    this.Negocio.NovoRegistro = false;
                    itemAlterado = ItemAlterado(itemCadastrado, itemTO);
                    this.Negocio.AtualizaDados(itemCadastrado);
                }
                else
                {
                    itemValido = false;
                    // Codes missing from the registered items are logged with 58506 and never
                    // saved, so this import creates no items.
                    LogErro.GravaLogErro("58506", new string[] { itemTO.Codigo });
                }

                // With the AIC_ITEM_PROMOCIONAL flag off, an existing item (NovoRegistro set false
                // above) clears novoRegistro, so no price is written.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_ITEM_PROMOCIONAL])
                {
                    if (!this.Negocio.NovoRegistro)
                    {
                        novoRegistro = false;
                    }
                }
                if (itemAlterado && itemValido && novoRegistro)
                {
                    this.Negocio.Codigo = itemTO.Codigo;
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        // In cents mode the file value is divided by 100 (1250 becomes 12.50)
                        // before the check and the save.
                        itemTO.PrecoPromocional = itemTO.PrecoPromocional / 100;
                        decimal precoProduto;
                        // If the value returned by SelecionaPrecoProduto is below the promotional
                        // price, the item is rejected with 58001 through the ImportarException
                        // catch.
                        if (this.Negocio.SelecionaPrecoProduto(Convert.ToInt32(itemTO.Codigo), out precoProduto) < itemTO.PrecoPromocional)
                        {
                          throw new ImportarException("58001", itemTO.Codigo);
                        }

                        this.Negocio.PrecoPromocional = itemTO.PrecoPromocional;
                        this.Negocio.AlteraEstadoItemBalanca();
                        this.Negocio.SalvaPrecoPromocional(itemCadastrado.PrecoPromocional, itemTO.PrecoPromocional, itemCadastrado);//Altera no banco
                    }
                    else
                    {
                        // Without cents, a value whose text is longer than four characters is
                        // logged with 58510 and skipped: 9999 passes, 12345 does not.
                        if (itemTO.PrecoPromocional.ToString().Length > 4)
                        {
                            LogErro.GravaLogErro("58510", new string[] { itemTO.Codigo });
                        }
                        else
                        {
                          decimal precoProduto;
                          if (this.Negocio.SelecionaPrecoProduto(Convert.ToInt32(itemTO.Codigo), out precoProduto) < itemTO.PrecoPromocional)
                          {
                            throw new ImportarException("58001", itemTO.Codigo);
                          }
                          this.Negocio.PrecoPromocional = itemTO.PrecoPromocional;
                          this.Negocio.AlteraEstadoItemBalanca();
                          this.Negocio.SalvaPrecoPromocional(itemCadastrado.PrecoPromocional, itemTO.PrecoPromocional, itemCadastrado);
                        }
                    }
                }
            }
            catch (ImportarException ie)
            {
                // ImportarException carries the message tag and the code, and these are logged
                // through RegistraLog.
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = item.Codigo;
                infoLog.TagOuMensagem = ie.Message;
                infoLog.InfoAuxiliar = new string[] { ie.InfoAuxiliar};
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception ex)
            {
                // Any other failure, such as a conversion error, is logged as the translated 58509
                // text formatted with the code, followed by the exception message.
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("58509"), item.Codigo) + " " + ex.Message);
            }
        }

        /// <summary>
        /// Scales the file price the same way SalvaItem does. In cents mode a cached 12.50 and a
        /// file value of 1250 count as unchanged, so nothing is saved.
        /// </summary>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            decimal PrecoPromocional = itemTO.PrecoPromocional;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                PrecoPromocional = decimal.Divide(PrecoPromocional, 100);
            }


            if (itemCadastrado.PrecoPromocional != PrecoPromocional)
            {
                return true;
            }

            return false;

        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110017");
        }

    }
}
