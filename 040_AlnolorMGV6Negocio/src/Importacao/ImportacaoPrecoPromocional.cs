/*
 * Imports promotional prices for items that already exist. ProcessaImportacao takes the snapshot
 * of registered items, zeroes the stored promotional prices of every code in the file, drops codes
 * reported as duplicated, and passes one record per code to Salva. SalvaItem updates a price only
 * for a known item whose price differs from the snapshot, and first checks it against the item's
 * current price. Afterwards, each snapshot item that had a nonzero promotional price and is absent
 * from the file gets AlteraEstadoItemBalanca through a separate ItemNegocio instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoPrecoPromocional : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Shared by every SalvaItem call; Codigo and PrecoPromocional are set on it per item just
        /// before the saves.
        /// </summary>
        ItemNegocio FNegocio;
        /// <summary>
        /// Snapshot of registered items, loaded once per instance and not refreshed, so later reads
        /// see prices as they were at load time.
        /// </summary>
        IDictionary<string, AbstractTO> FListaItensCadastrados;

        public ItemNegocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = this.ConexaoBD;
                }

                return this.FNegocio;
            }
            set { this.FNegocio = value; }
        }

        IDictionary<string, AbstractTO> ListaItensCadastrados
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

        public ImportacaoPrecoPromocional(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            this.LogErro.NomeArquivoLogImportacao = "ErroImportacaoPrecoPromocao.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> listaItensValidosArquivoTexto)
        {
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaItensValidosArquivoTexto.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(listaItensValidosArquivoTexto.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = this.ConexaoBD;
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = this.ConexaoBD;
            var listaItensCadastrados = new Dictionary<string, AbstractTO>();

            Dictionary<string, int> listaCodigosDuplicados = this.ListaCodigosDuplicados(listaItensValidosArquivoTexto);
            var listaItensParaPersistencia = new List<ItemTO>();
            var listaItensJaLogados = new Dictionary<string, int>();
            // Reading the count forces the snapshot to load here, before ZeraPrecosPromocionais.
            // The cached PrecoPromocional values are therefore those stored before this import,
            // and both ItemAlterado and the final reset filter compare against them.
            var contaItem = this.ListaItensCadastrados.Count();

            // Distinct codes from the whole file, duplicates included, so a duplicated code is
            // still zeroed even though it is not saved again below.
            var listaDeCodigosParaImportar = listaItensValidosArquivoTexto.Select(o => o.Codigo).Distinct().ToList();   
            itemNegocio.ZeraPrecosPromocionais(listaDeCodigosParaImportar);

            foreach (var item in listaItensValidosArquivoTexto)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Every occurrence of a duplicated code is skipped, and listaItensJaLogados keeps
                // the 58505 message to one entry per code.
                if (listaCodigosDuplicados.ContainsKey(item.Codigo))
                {
                    if (!listaItensJaLogados.ContainsKey(item.Codigo))
                    {
                        listaItensJaLogados.Add(item.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        informacoesLog.Codigo = item.Codigo;
                        informacoesLog.TagOuMensagem = "58505";
                        informacoesLog.InfoAuxiliar = new string[] {item.Codigo};
                        LogErro.RegistraLog(informacoesLog);
                    }
                    continue;
                }

                listaItensCadastrados.Add(item.Codigo, item);
            }
            BarraProgresso.FinalizaProgresso();

            // Replaces the input with one record per code for Salva.
            listaItensValidosArquivoTexto = new List<AbstractTO>(listaItensCadastrados.Values);

            this.Salva(listaItensValidosArquivoTexto);

            // Selects snapshot items with a nonzero promotional price whose key is not among the
            // file's codes. For each one, only AlteraEstadoItemBalanca is called on the local
            // ItemNegocio, with Codigo set beforehand.
            var listaItensParaResetar = this.ListaItensCadastrados.Where(i => ((ItemTO)i.Value).PrecoPromocional != decimal.Zero && !listaDeCodigosParaImportar.Contains(i.Key)).ToList();
            foreach (var itemCadastrado in listaItensParaResetar)
            {
                itemNegocio.Codigo = itemCadastrado.Key;
                itemNegocio.AlteraEstadoItemBalanca();
            }

            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Starts a progress stage under tag 58511 only when there is something to save, then saves
        /// record by record.
        /// </summary>
        private void Salva(List<AbstractTO> listaItensPersistentes)
        {
            if (listaItensPersistentes.Count > 0)
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaItensPersistentes.Count, "58511");
                BarraProgresso.ExibeProgresso("58511");
                BarraProgresso.CalculaIncremento(listaItensPersistentes.Count);
            }

            foreach (var item in listaItensPersistentes)
            {
                this.EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaItem(item);
            }
        }

        /// <summary>
        /// Each record is handled in isolation: any exception is caught and logged, so the
        /// remaining records still import.
        /// </summary>
        private void SalvaItem(AbstractTO item)
        {
            try
            {
                var itemTO = (ItemTO) item;
                var itemCadastrado = new ItemTO();

                // Starts false, so an unknown item is never saved; for a known item, ItemAlterado
                // decides.
                var itemAlterado = false;
                var itemCadastradoBool = true;
                var parametroAtualizaItem = true;

                // The lookup key is the code converted to an integer, so for example "00123"
                // matches the key "123". A non-numeric code throws and is logged as a generic
                // failure. The read below uses the same converted key.
                if (this.ListaItensCadastrados.ContainsKey(System.Convert.ToInt32(itemTO.Codigo).ToString()))
                {
                    itemCadastrado = (ItemTO) this.ListaItensCadastrados[System.Convert.ToInt32(itemTO.Codigo).ToString()];
                    this.Negocio.NovoRegistro = false;
                    itemAlterado = this.ItemAlterado(itemCadastrado, itemTO);
                    this.Negocio.AtualizaDados(itemCadastrado);
                }
                else
                {
                    // An item missing from the snapshot is only logged with 58506; this import
                    // never creates items.
                    itemCadastradoBool = false;
                    LogErro.GravaLogErro("58506", new string[] {itemTO.Codigo});
                }

                // A known item always sets NovoRegistro to false above, so turning this setting
                // off for ItemPromocao stops every known item from being updated.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.ItemPromocao])
                {
                    if (!this.Negocio.NovoRegistro)
                    {
                        parametroAtualizaItem = false;
                    }
                }

                if (itemAlterado && itemCadastradoBool && parametroAtualizaItem)
                {
                    this.Negocio.Codigo = itemTO.Codigo;

                    // The file carries cents here, so 1250 becomes 12.50. This division happens
                    // after ItemAlterado compared its own divided copy, so the value is divided
                    // only once.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        itemTO.PrecoPromocional = itemTO.PrecoPromocional / 100;
                        decimal valorEmbalagem;
                        var precoProduto = this.Negocio.SelecionaPrecoProduto(Convert.ToInt32(itemTO.Codigo), out valorEmbalagem);
                        // A promotional price above the item's current price raises
                        // ImportarException with tag 58001, which is caught below and logged;
                        // equal prices pass. Example: with a current price of 10.00, a promotional
                        // price of 12.50 is rejected.
                        if (precoProduto < itemTO.PrecoPromocional)
                        {
                            throw new ImportarException("58001", itemTO.Codigo);
                        }
                        this.Negocio.PrecoPromocional =
                            itemTO.PrecoPromocional;

                        // The balance state is changed before the new promotional price is saved,
                        // using the Codigo and PrecoPromocional set on the shared instance.
                        this.Negocio.AlteraEstadoItemBalanca();
                        this.Negocio.SalvaPrecoPromocional();
                    }
                    else
                    {
                        // Without cents, the string form of the value, separator included, may
                        // have at most four characters: 12.5 passes, while 123.45 has six and is
                        // logged with 58510 without saving.
                        if (itemTO.PrecoPromocional.ToString().Length > 4)
                        {
                            LogErro.GravaLogErro("58510", new string[] { itemTO.Codigo });
                        }
                        else
                        {
                            decimal valorEmbalagem;
                            var precoProduto = this.Negocio.SelecionaPrecoProduto(Convert.ToInt32(itemTO.Codigo), out valorEmbalagem);
                            if (precoProduto < itemTO.PrecoPromocional)
                            {
                                throw new ImportarException("58001", itemTO.Codigo);
                            }
                            this.Negocio.PrecoPromocional =
                                itemTO.PrecoPromocional;

                            this.Negocio.AlteraEstadoItemBalanca();
                            this.Negocio.SalvaPrecoPromocional();
                        }
                    }
                }
            }
            catch (ImportarException exception)
            {
                // Logs the exception's message as the tag, with its InfoAuxiliar and the item
                // code.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = item.Codigo;
                informacoesLog.TagOuMensagem = exception.Message;
                informacoesLog.InfoAuxiliar = new string[] { exception.InfoAuxiliar };
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = item.Codigo;
                informacoesLog.TagOuMensagem = "58509";
                informacoesLog.InfoAuxiliar = new string[] { item.Codigo };
                LogErro.RegistraLog(informacoesLog);
            }
        }

        /// <summary>
        /// Compares the snapshot price with the imported one, scaled the same way SalvaItem will
        /// scale it. Example with cents on: a file value of 1250 against a stored 12.50 compares
        /// equal, so nothing is saved.
        /// </summary>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            var precoPromocaoItemTO = itemTO.PrecoPromocional;
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
            {
                precoPromocaoItemTO = decimal.Divide(precoPromocaoItemTO, 100);
            }
            if (itemCadastrado.PrecoPromocional != precoPromocaoItemTO)
                return true;
            
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110017");
        }
    }
}
