/*
 * Imports a text file of items in a fixed record layout for one department. Importa checks that
 * item import is enabled and that the header is valid, reads each line into a transfer object, and
 * then calls ProcessaImportacao. That method drops duplicate or invalid codes, runs the base
 * class's exclusion step when the configuration says to update, and then saves each item, together
 * with its extra information, through a shared ItemNegocio. Lookups of stored items, stored extra
 * information and enabled features are loaded lazily once per instance and reused for every line.
 * Failures on single items are logged so the loop can go on, and the accumulated log is raised at
 * the end of Importa.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Codes are compared everywhere with their leading zeros removed, so "00123" in the file and
    /// "123" in storage count as the same item.
    /// </summary>
    class ImportacaoItemPadraoMGVIII : ImportacaoTemplateAbstract
    {
        private ItemNegocio FNegocio;
        /// <summary>
        /// The same ItemNegocio instance is reused to save every item; SalvaItem sets its fields
        /// again for each item before calling Salva.
        /// </summary>
        private ItemNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                }
                return FNegocio;
            }
        }


        private InformacaoExtraNegocio FInformacaoExtraNegocio;
        /// <summary>
        /// A single instance is shared by every SalvaInformacaoExtra call and is created on first
        /// use.
        /// </summary>
        private InformacaoExtraNegocio InformacaoExtraNegocio
        {
            get
            {
                if (FInformacaoExtraNegocio == null)
                {
                    FInformacaoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                }
                return FInformacaoExtraNegocio;
            }
        }

        private IDictionary<string, AbstractTO> FListaItensCadastrados;
        /// <summary>
        /// Stored items keyed by code, loaded once on first access through a temporary ItemNegocio
        /// that is disposed right after. Records saved during this import are not added to it.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    using (ItemNegocio itemNeg = new ItemNegocio(NumeroUnidadeNegocio))
                    {
                        FListaItensCadastrados = itemNeg.SelecionaDicionarioTOs(true);
                    }
                }
                return FListaItensCadastrados;
            }
        }

        private IDictionary<string, AbstractTO> FListaInfoExtraCadastradas;
        /// <summary>
        /// Stored extra-information records keyed by code, loaded once through a temporary business
        /// object.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaInfoExtraCadastradas
        {
            get
            {
                if (FListaInfoExtraCadastradas == null)
                {
                    using (InformacaoExtraNegocio infoExtraNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio))
                    {
                        FListaInfoExtraCadastradas = infoExtraNegocio.SelecionaDicionarioTOs();
                    }
                }
                return FListaInfoExtraCadastradas;
            }
        }

        /// <summary>
        /// The department given to the constructor; every saved item is assigned to it, and stored
        /// items of other departments are rejected.
        /// </summary>
        private int FDepartamento;
        /// <summary>
        /// Set in Salva from the feature list; when true, extra information read from the file is
        /// discarded before an item is saved.
        /// </summary>
        private bool FOmitirInformacaoExtra;

        private Dictionary<CadastrosSistemaEnum, bool> FListaCadastros;
        /// <summary>
        /// Enabled system features, loaded once; Salva reads the ItensInformacaoExtra entry to set
        /// FOmitirInformacaoExtra.
        /// </summary>
        private Dictionary<CadastrosSistemaEnum, bool> ListaCadastros
        {
            get
            {
                if (FListaCadastros == null)
                {
                    using (FuncionalidadesSistemaNegocio funcionalidadesSistemaNegocio = new FuncionalidadesSistemaNegocio(NumeroUnidadeNegocio))
                    {
                        FListaCadastros = funcionalidadesSistemaNegocio.DicionarioDeCadastrosDoSistema();
                    }
                }
                return FListaCadastros;
            }
        }

        /// <summary>
        /// Cache of codes that appear more than once in the imported list. It is filled on the
        /// first ListaCodigosDuplicados call and then returned unchanged for the rest of this
        /// instance's life.
        /// </summary>
        Dictionary<string, int> FListaCodTOsDuplicados = null;

        /// <summary>
        /// Points the shared error log at this import's log file and business unit before any line
        /// is read.
        /// </summary>
        public ImportacaoItemPadraoMGVIII(ILayoutArquivo layoutArquivo, int departamento, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            FDepartamento = departamento;
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoItensMGVIII.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Errors are logged, not thrown, while the file is read; the finally block raises them
        /// together through LancaErro after the progress bar is closed.
        /// </summary>
        internal override void Importa(StreamReader stream, int qtdeLinhas)
        {
            List<AbstractTO> listaItens = new List<AbstractTO>();
            try
            {
                if (BarraProgresso.incrementoProgresso > 0m) { BarraProgresso.AtualizaTextoProgreso("0054", DescricaoEntidade(), false); }

                // An empty file only logs an error; the read loop then ends at once and
                // ProcessaImportacao runs with an empty list.
                if (stream.BaseStream.Length == 0) { LogErro.GravaLogErro("110533"); }
                else
                {
                    // Item import must be enabled in the text-file settings, otherwise the whole
                    // import stops with tag 56500.
                    if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens])
                    {
                        throw new ImportarException("56500", string.Empty);
                    }
                    if (!((LayoutArquivoItemPadraoMGVIII)Layout).ValidaCabecalho(stream))
                    {
                        BarraProgresso.IncrementaProgresso();
                        throw new ImportarException("56501", string.Empty);
                    }
                }
                string tag = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
                tag = string.Format(tag, DescricaoEntidade());
                // The progress total is five times the line count, and the bar's increment is
                // scaled by five to match.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdeLinhas * 5, tag);
                BarraProgresso.incrementoProgresso *= 5;
                while (!stream.EndOfStream)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    // Lines that the layout returns as null are skipped and not added to the list.
                    AbstractTO tO = ((LayoutArquivoItemPadraoMGVIII)Layout).LeLinha(stream);
                    if (tO != null)
                        listaItens.Add(tO);
                }

                BarraProgresso.FinalizaProgresso();
                ProcessaImportacao(listaItens);

            }
            catch (SqlException)
            {
                LogErro.GravaLogErroMensagem("Não foi possível acessar o banco de dados.");
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[] { ex.InfoAuxiliar });
            }
            finally
            {
                BarraProgresso.FinalizaProgresso();
                if (LogErro.ExisteErro)
                {
                    LogErro.LancaErro();
                }
            }
        }

        /// <summary>
        /// The list is reduced to one object per valid code before anything is deleted or saved, so
        /// the exclusion step and Salva both see the de-duplicated set.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BalancaNegocio balancaNeg = new BalancaNegocio(NumeroUnidadeNegocio);
            ItemNegocio negocio = Negocio;

            // The dictionary is keyed by code without leading zeros; it holds only codes that
            // passed the check-digit and duplicate checks.
            Dictionary<string, AbstractTO> listaImportada = AjustaDuplicidade(lista);
            List<AbstractTO> listaCadastrados;
            List<AbstractTO> novaListaItens = new List<AbstractTO>();
            ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();

            lista = RemoveItensDuplicados(new List<AbstractTO>(listaImportada.Values));
            // In update mode, stored items of this department are compared with the imported set
            // so the base class can handle those missing from the file, using table tbItens and
            // column ITN_CODIGO.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Itens] == ManutencaoArquivoEnum.Atualizar)
            {
                negocio.CodDepartamento = FDepartamento;
                listaCadastrados = negocio.SelecionaTOsPorDepartamento();

                exclusaoEntidadesTO.ListaEntidadesCadastradas = listaCadastrados;
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaImportada;
                exclusaoEntidadesTO.TagMensagemExibicao = "56514";
                exclusaoEntidadesTO.NomeTabela = "tbItens";
                exclusaoEntidadesTO.NomeColuna = "ITN_CODIGO";

                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }
            //Salva

            lista = RemoveItensDuplicados(new List<AbstractTO>(listaImportada.Values));
            Salva(lista);
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Skips the base exclusion step when the department has no stored items.
        /// </summary>
        protected override void ProcessaExclusaoIncluindo(ExclusaoEntidadesTO exclusaoEntidadesTO, AbstractNegocio negocio)
        {
            if (exclusaoEntidadesTO.ListaEntidadesCadastradas.Count > 0)
            {
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }
        }

        /// <summary>
        /// FOmitirInformacaoExtra is set here, before the loop, because SalvaItem reads it for
        /// every item.
        /// </summary>
        private void Salva(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "56514");
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            FOmitirInformacaoExtra = !ListaCadastros[CadastrosSistemaEnum.ItensInformacaoExtra];
            foreach (AbstractTO item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaItem(item);
            }
            itemNegocio.Dispose();
        }

        /// <summary>
        /// Any failure is logged with the item's code and swallowed, so one bad line does not stop
        /// the others. A DadosInvalidosException carries a number in its message, which is parsed
        /// and passed to the log.
        /// </summary>
        private void SalvaItem(AbstractTO item)
        {
            try
            {
                ItemTO itemTO = (ItemTO)item;
                ItemTO itemCadastrado = new ItemTO();
                ItemNegocio itemNegocio = Negocio;

                bool gravarItensImportado = true;
                bool atualizaImportacao = true;

                if (FOmitirInformacaoExtra)
                {
                    itemTO.InformacaoExtraDescricao = null;
                }

                // The marker is appended only when it is missing, so a description that already
                // contains it is left as is before the optional centring at width 25.
                if (!string.IsNullOrEmpty(itemTO.Descricao))
                {
                    if (!itemTO.Descricao.Contains("$#$"))
                    {
                        itemTO.Descricao += "$#$";
                    }
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Itens_Descricao])
                    {
                        itemTO.Descricao = Formatacao.AlinharTexto(itemTO.Descricao, 25, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    }
                }

                // An unknown code makes a new record. A known one loads the stored values into the
                // shared business object and saves only if ItemAlterado finds a difference.
                if (ListaItensCadastrados.Count == 0 || !ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    itemNegocio.NovoRegistro = true;
                }
                else
                {
                    itemCadastrado = (ItemTO)ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)];
                    itemNegocio.NovoRegistro = false;
                    gravarItensImportado = ItemAlterado(itemCadastrado, itemTO);
                    itemNegocio.AtualizaDados(itemCadastrado);
                }

                // A null description leaves CodInfoExtra as set before. A blank one clears the
                // link. Any other text links the extra information under the item's own numeric
                // code, and a code that is not numeric ends in the general catch with tag 56506.
                if (itemTO.InformacaoExtraDescricao != null)
                {
                    if (itemTO.InformacaoExtraDescricao.Trim() == string.Empty)
                    {
                        itemNegocio.CodInfoExtra = null;
                    }
                    else
                    {
                        itemNegocio.CodInfoExtra = Convert.ToInt32(itemTO.Codigo);
                        SalvaInformacaoExtra(itemTO);
                    }
                }

                // When item import is disabled in the text-file settings, existing items are never
                // updated; only new ones are written.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens] && !itemNegocio.NovoRegistro)
                {
                    atualizaImportacao = false;
                }

                if (gravarItensImportado && atualizaImportacao)
                {
                    itemNegocio.Codigo = itemTO.Codigo;
                    itemNegocio.CodDepartamento = FDepartamento;
                    itemNegocio.Descricao = itemTO.Descricao;
                    itemNegocio.DiasValidade = itemTO.DiasValidade;

                    // The price is written only when the business object's sale type is neither
                    // Romaneio nor Preco. With TrabalharCentavos the file value is in cents, so
                    // 1250 becomes 12.50.
                    if (itemNegocio.TipoVenda != TipoVendaEnum.Romaneio && itemNegocio.TipoVenda != TipoVendaEnum.Preco)
                    {
                        if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos) itemTO.Preco = itemTO.Preco / 100;
                        itemNegocio.Preco = itemTO.Preco;
                    }
                    itemNegocio.AtivaValidadeBalanca = false;
                    itemNegocio.Salva();
                }
            }
            catch (ImportarException exc)
            {
                LogErro.GravaLogErro(exc.Message, new string[] { exc.InfoAuxiliar });
            }
            catch (DadosInvalidosException exc)
            {
                LogErro.GravaLogErro("56513", Convert.ToInt32(exc.Message), false, new string[] { item.Codigo });
            }
            catch (Exception)
            {
                LogErro.GravaLogErro("56506", new string[] { item.Codigo });
            }
        }

        /// <summary>
        /// Removes only leading '0' characters: "00120" becomes "120".
        /// </summary>
        private string RetiraZeroEsquerda(string codigo)
        {
            return codigo.TrimStart(new char[] { '0' });
        }

        /// <summary>
        /// Also changes itemTO: fields that are not imported from the file are replaced with the
        /// stored values, so a later save writes them back unchanged. A price that is not imported
        /// is multiplied by 100 under TrabalharCentavos, so SalvaItem's later division by 100 gives
        /// back the stored value, for example 12.50 to 1250 to 12.50.
        /// </summary>
        private bool ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            decimal precoOriginal = itemTO.Preco;
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens_Descricao]) itemTO.Descricao = itemCadastrado.Descricao;
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens_DiasValidade]) itemTO.DiasValidade = itemCadastrado.DiasValidade;
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens_Preco]) itemTO.Preco = ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos ? itemCadastrado.Preco * 100 : itemCadastrado.Preco;


            // A difference in code, department, description or validity days forces a save, and so
            // does a stored item with AtivaValidadeBalanca set, which the save then turns off.
            if (!(itemCadastrado.Codigo == RetiraZeroEsquerda(itemTO.Codigo)
                && itemCadastrado.CodDepartamento == FDepartamento
                && itemCadastrado.Descricao == itemTO.Descricao
                && itemCadastrado.DiasValidade == itemTO.DiasValidade) || itemCadastrado.AtivaValidadeBalanca)
            {
                return true;
            }
            // The price is compared using the value read from the file, saved before the overrides
            // and scaled the same way SalvaItem scales it.
            if (itemCadastrado.TipoVenda != TipoVendaEnum.Romaneio && itemCadastrado.TipoVenda != TipoVendaEnum.Preco)
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos) precoOriginal /= 100;
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens_Preco] && itemCadastrado.Preco != precoOriginal)
                    return true;
            }
            //Caso no arquivo não tenha a Info. Extra ou esteja em branco, e o item cadastrado a possua, o item no sistema 
            //será alterado, removendo a Info. Extra
            if (itemTO.InformacaoExtraDescricao != null)
            {
                if (itemTO.InformacaoExtraDescricao.Trim() == string.Empty)
                {
                    if (itemCadastrado.CodInfoExtra != null)
                        return true;
                }
                else if (itemCadastrado.CodInfoExtra != Convert.ToInt32(itemTO.Codigo))
                    return true;
            }
            // No difference was found, so SalvaItem skips writing the item but still handles its
            // extra information.
            return false;
        }

        /// <summary>
        /// With the values passed here, the text is broken with CRLF at width 24 using the computed
        /// line count, then aligned and right-padded at width 56. It is left as read when null or
        /// empty.
        /// </summary>
        private void SalvaInformacaoExtra(ItemTO itemTO)
        {
            InformacaoExtraTO infoExtraCadastrada = new InformacaoExtraTO();
            InformacaoExtraNegocio infoExtraNegocio = InformacaoExtraNegocio;
            bool gravarItensImportado = true;

            if (!string.IsNullOrEmpty(itemTO.InformacaoExtraDescricao))
            {
                TipoAlinhamentoEnum alinhamento = TipoAlinhamentoEnum.EsquerdaSemPontilhados;
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Itens_InformacaoExtra])
                {
                    alinhamento = TipoAlinhamentoEnum.Centralizado;
                }
                var numeroDeLinhas = Formatacao.CalculaNumeroLinhas(24, itemTO.InformacaoExtraDescricao);
                itemTO.InformacaoExtraDescricao = Formatacao.InsereQuebraDeLinha(itemTO.InformacaoExtraDescricao, 24, numeroDeLinhas, "\r\n");
                itemTO.InformacaoExtraDescricao = Formatacao.AlinharTexto(itemTO.InformacaoExtraDescricao, 56, alinhamento, "\r\n");
                itemTO.InformacaoExtraDescricao = Formatacao.PreencheEspacoBrancoDireitaLinha(itemTO.InformacaoExtraDescricao, 56, "\r\n");
            }

            // As with items, a new record is made for an unknown code; an existing one is
            // rewritten only when its text differs.
            if (!ListaInfoExtraCadastradas.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                infoExtraNegocio.NovoRegistro = true;
            }
            else
            {
                infoExtraCadastrada = (InformacaoExtraTO)ListaInfoExtraCadastradas[RetiraZeroEsquerda(itemTO.Codigo)];
                infoExtraNegocio.NovoRegistro = false;
                gravarItensImportado = InformacaoExtraAlterado(infoExtraCadastrada, itemTO);
                infoExtraNegocio.AtualizaDados(infoExtraCadastrada);
            }

            if (gravarItensImportado)
            {
                infoExtraNegocio.Codigo = itemTO.Codigo;
                infoExtraNegocio.InformacaoExtra = itemTO.InformacaoExtraDescricao;
                infoExtraNegocio.Salva();
            }
        }

        /// <summary>
        /// When extra information is not imported from the file, the stored text replaces the
        /// imported one, so the comparison returns false and nothing is written.
        /// </summary>
        private bool InformacaoExtraAlterado(InformacaoExtraTO infoExtraCadastrada, ItemTO itemTO)
        {
            if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Itens_InformacaoExtra]) itemTO.InformacaoExtraDescricao = infoExtraCadastrada.InformacaoExtra;

            if (infoExtraCadastrada.InformacaoExtra != itemTO.InformacaoExtraDescricao)
                return true;

            return false;
        }

        /// <summary>
        /// Keeps the first object for each code without leading zeros and drops later ones, keeping
        /// the input order.
        /// </summary>
        private List<AbstractTO> RemoveItensDuplicados(List<AbstractTO> lista)
        {
            Dictionary<string, int> codigosProcessados = new Dictionary<string, int>();
            List<AbstractTO> novaLista = new List<AbstractTO>();

            foreach (AbstractTO item in lista)
            {
                if (!codigosProcessados.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                {
                    codigosProcessados.Add(RetiraZeroEsquerda(item.Codigo), 0);
                    novaLista.Add(item);
                }
            }

            return novaLista;
        }

        /// <summary>
        /// Returns one entry per code without leading zeros. The first object wins, so "0042"
        /// followed by "42" keeps "0042".
        /// </summary>
        private Dictionary<string, AbstractTO> AjustaDuplicidade(List<AbstractTO> itens)
        {
            string codigo;
            Dictionary<string, AbstractTO> dic = new Dictionary<string, AbstractTO>();

            foreach (AbstractTO item in itens)
            {
                // The code is checked against a check digit over its first five characters. A code
                // shorter than five characters, or one whose first five are not digits, is
                // reported invalid and is rejected by ValidaCodigoItem below.
                if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida)
                {
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                    {
                        codigo = item.Codigo;
                        ValidaDV(ref codigo, 5);
                        item.Codigo = codigo;
                    }
                }
            }
            foreach (AbstractTO item in itens)
            {
                // When duplicates are not allowed, every occurrence of a repeated code is skipped,
                // not just the later ones, and each skipped occurrence is logged.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.PermiteItensDuplicados)
                {
                    if (ExisteErroDuplicidade(itens, item))
                    {
                        continue;
                    }
                }
                // Only codes that pass ValidaCodigoItem are kept; failures are logged there.
                if (ValidaCodigoItem(item.Codigo) && !dic.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                    dic.Add(RetiraZeroEsquerda(item.Codigo), item);
            }
            return dic;
        }

        /// <summary>
        /// Returns true, after logging, when the item must be dropped. It logs 56511 for a code
        /// repeated in the file, unless the code is stored in another department, and 56512 for a
        /// code stored in another department, even when it appears only once.
        /// </summary>
        private bool ExisteErroDuplicidade(List<AbstractTO> itens, AbstractTO itemTO)
        {
            AbstractTO item = null;
            Dictionary<string, int> codigosRepetidos = ListaCodigosDuplicados(itens);
            if (!ListaItensCadastrados.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
            {
                if (codigosRepetidos.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                {
                    LogErro.GravaLogErro("56511", new string[] { itemTO.Codigo });
                    return true;
                }
            }
            else
            {
                item = ListaItensCadastrados[RetiraZeroEsquerda(itemTO.Codigo)];
                if (((ItemTO)item).CodDepartamento == FDepartamento)
                {
                    if (codigosRepetidos.ContainsKey(RetiraZeroEsquerda(itemTO.Codigo)))
                    {
                        LogErro.GravaLogErro("56511", new string[] { itemTO.Codigo });
                        return true;
                    }
                }
                else
                {
                    LogErro.GravaLogErro("56512", new string[] { itemTO.Codigo });
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// In the entry/exit scale mode, codes longer than 5 characters are rejected and the check
        /// digit covers the first 4. Otherwise it covers the first 5. For example, "123456" takes
        /// its check from 12345 and must end in that digit.
        /// </summary>
        private bool ValidaCodigoItem(string codigo)
        {
            if (!ConfiguracaoApp.UtilizaBalancaEntradaSaida)
            {
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    if (!ValidaDV(ref codigo, 5))
                    {
                        LogErro.GravaLogErro("56510", new string[] { codigo });
                        return false;
                    }
                }
            }
            else
            {
                if (codigo.Length > 5)
                {
                    LogErro.GravaLogErro("56509", new string[] { codigo });
                    return false;
                }
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    if (!ValidaDV(ref codigo, 4))
                    {
                        LogErro.GravaLogErro("56510", new string[] { codigo });
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Compares the code's last character with the digit computed from the first tamanhoSemDV
        /// characters. The ref argument is never reassigned, so the caller's code is unchanged.
        /// </summary>
        private bool ValidaDV(ref string codigo, int tamanhoSemDV)
        {
            // A code shorter than tamanhoSemDV, or not numeric in that part, is reported invalid.
            int numero;
            if (codigo.Length < tamanhoSemDV || !int.TryParse(codigo.Substring(0, tamanhoSemDV), out numero)) return false;
            int digitoVerificador;
            using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
            {
                digitoVerificador = itemNegocio.CalculaDigitoVerificador(numero);
            }

            if (!codigo.Substring(codigo.Length - 1, 1).Equals(digitoVerificador.ToString()))
            {
                return false;
            }

            return true;
        }

        protected override Dictionary<string, int> ListaCodigosDuplicados(List<AbstractTO> lista)
        {
            // The list passed on later calls is ignored once the cache exists; within one import,
            // every ExisteErroDuplicidade call passes the same list.
            if (FListaCodTOsDuplicados != null) return FListaCodTOsDuplicados;

            Dictionary<string, int> codigosProcessados = new Dictionary<string, int>();
            // Each code repeated in the list is recorded once, whatever its number of occurrences;
            // the stored value is always 0.
            FListaCodTOsDuplicados = new Dictionary<string, int>();
            foreach (var item in lista)
            {
                if (!codigosProcessados.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                {
                    codigosProcessados.Add(RetiraZeroEsquerda(item.Codigo), 0);
                }
                else
                {
                    if (!FListaCodTOsDuplicados.ContainsKey(RetiraZeroEsquerda(item.Codigo)))
                    {
                        FListaCodTOsDuplicados.Add(RetiraZeroEsquerda(item.Codigo), 0);
                    }
                }
            }

            return FListaCodTOsDuplicados;
        }

        /// <summary>
        /// The translated entity name used in progress texts and in the import-state entries.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            TraducaoAlnolor td = TraducaoAlnolor.ObtemInstancia();
            return td.TraduzTag(Convert.ToInt32("110014"));
        }
    }
}
