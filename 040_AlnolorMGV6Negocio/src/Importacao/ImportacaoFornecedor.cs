/*
 * Imports supplier records read through a layout into one business unit's supplier table, as the
 * supplier step of the import template. ProcessaImportacao picks one of two paths. When the text
 * layout carries the supplier code in the observation field, file codes are matched to registered
 * suppliers by CodigoArqTxt and new ones get the lowest free code. Otherwise records are
 * deduplicated by either the rec-forn code or Codigo. Both paths can unlink items from suppliers
 * and run the template's exclusion when the maintenance mode is Manter, then save each record
 * through SalvaFornecedor. Both paths share a lazily loaded cache of registered suppliers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Supplier importer built on ImportacaoTemplateAbstract; the base class supplies Layout,
    /// ConexaoBD, NumeroUnidadeNegocio, LogErro, the progress helpers and
    /// ProcessaExclusaoIncluindo.
    /// </summary>
    class ImportacaoFornecedor : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Backing field for the FornecedorNegocio property; FazAssociacaoAoItem reads it directly,
        /// so the property must have been used first.
        /// </summary>
        Alnolor.MGV6.Negocio.Persistencia.FornecedorNegocio FFornecedorNegocio;
        /// <summary>
        /// Cache of registered suppliers from SelecionaDicionarioTOs, filled on first access and
        /// never reset in this class, so saves made during the import do not show up in it.
        /// </summary>
        IDictionary<string, AbstractTO> FListaFornecedorCadastrados;
        /// <summary>
        /// Second view of the same cached suppliers, keyed by CodigoArqTxt, used by the
        /// observation-code path to map file codes to stored codes.
        /// </summary>
        Dictionary<int, FornecedorTO> FListaFornCadastradosCodArqTexto;

        Alnolor.MGV6.Negocio.Persistencia.FornecedorNegocio FornecedorNegocio
        {
            get
            {
                // Created once per importer with the unit number and the shared connection; every
                // later call reuses this instance and its NovoRegistro, Codigo and Dados settings.
                if (FFornecedorNegocio == null)
                {
                    FFornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    FFornecedorNegocio.Conexao = ConexaoBD;
                }
                return FFornecedorNegocio;
            }
        }
        IDictionary<string, AbstractTO> ListaFornecedorCadastrados
        {
            get
            {
                if (FListaFornecedorCadastrados == null)
                {
                    // The cache is loaded through its own FornecedorNegocio instance, so filling
                    // it leaves the shared instance's fields as they were.
                    FornecedorNegocio fornecedorNegocioAux = new FornecedorNegocio(NumeroUnidadeNegocio);
                    fornecedorNegocioAux.Conexao = ConexaoBD;
                    FListaFornecedorCadastrados = fornecedorNegocioAux.SelecionaDicionarioTOs();
                }

                return FListaFornecedorCadastrados;
            }
        }
        Dictionary<int, FornecedorTO> ListaFornCadastradosCodArqTexto
        {
            get
            {
                if (FListaFornCadastradosCodArqTexto == null)
                {
                    FListaFornCadastradosCodArqTexto = new Dictionary<int, FornecedorTO>();
                    // Dictionary.Add throws ArgumentException if two registered suppliers share
                    // the same CodigoArqTxt.
                    foreach (FornecedorTO forn in ListaFornecedorCadastrados.Values)
                        FListaFornCadastradosCodArqTexto.Add(forn.CodigoArqTxt, forn);
                }
                return FListaFornCadastradosCodArqTexto;
            }
        }

        public ImportacaoFornecedor(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this importer go to a separate log file tagged with the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoFornecedor.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }


        /// <summary>
        /// Returns the integer codes that occur more than once in the list, each once, with value
        /// 0. The key is CodigoArqTxt when arquivoTextoRecFor is true, else Codigo converted to
        /// int. Example: codes 5, 7, 5, 5 give {5}. Every element is cast to FornecedorTO.
        /// </summary>
        protected Dictionary<int, int> ListaFornecedoresDuplicados(List<AbstractTO> lista, Boolean arquivoTextoRecFor)
        {
            Dictionary<int, int> lstRegistrosUnicos = new Dictionary<int, int>();
            Dictionary<int, int> lstRegistrosDuplicados = new Dictionary<int, int>();

            foreach (FornecedorTO abstractTO in lista)
            {
                if (arquivoTextoRecFor)
                {
                    if (!lstRegistrosUnicos.ContainsKey(abstractTO.CodigoArqTxt))
                    {
                        lstRegistrosUnicos.Add(abstractTO.CodigoArqTxt, 0);
                    }
                    else
                    {
                        if (!lstRegistrosDuplicados.ContainsKey(abstractTO.CodigoArqTxt))
                        {
                            lstRegistrosDuplicados.Add(abstractTO.CodigoArqTxt, 0);
                        }
                    }
                }
                else
                {
                    // Convert.ToInt32 turns a null string into 0 and throws FormatException on
                    // non-numeric text, so a non-numeric Codigo aborts the whole scan.
                    if (!lstRegistrosUnicos.ContainsKey(Convert.ToInt32(abstractTO.Codigo)))
                    {
                        lstRegistrosUnicos.Add(Convert.ToInt32(abstractTO.Codigo), 0);
                    }
                    else
                    {
                        if (!lstRegistrosDuplicados.ContainsKey(Convert.ToInt32(abstractTO.Codigo)))
                        {
                            lstRegistrosDuplicados.Add(Convert.ToInt32(abstractTO.Codigo), 0);
                        }
                    }
                }
            }
            return lstRegistrosDuplicados;
        }

        /// <summary>
        /// String-keyed version of the duplicate scan: the key is CodigoArqTxtRecForn when
        /// arquivoTextoRecFor is true, else Codigo as text, so "07" and "7" count as different
        /// codes here.
        /// </summary>
        protected Dictionary<string, int> ListaRegistrosDuplicados(List<AbstractTO> lista, Boolean arquivoTextoRecFor)
        {
            Dictionary<string, int> lstRegistrosUnicos = new Dictionary<string, int>();
            Dictionary<string, int> lstRegistrosDuplicados = new Dictionary<string, int>();

            foreach (FornecedorTO abstractTO in lista)
            {
                if (arquivoTextoRecFor)
                {
                    if (!lstRegistrosUnicos.ContainsKey(abstractTO.CodigoArqTxtRecForn))
                    {
                        lstRegistrosUnicos.Add(abstractTO.CodigoArqTxtRecForn, 0);
                    }
                    else
                    {
                        if (!lstRegistrosDuplicados.ContainsKey(abstractTO.CodigoArqTxtRecForn))
                        {
                            lstRegistrosDuplicados.Add(abstractTO.CodigoArqTxtRecForn, 0);
                        }
                    }
                }
                else
                {
                    if (!lstRegistrosUnicos.ContainsKey(abstractTO.Codigo))
                    {
                        lstRegistrosUnicos.Add(abstractTO.Codigo, 0);
                    }
                    else
                    {
                        if (!lstRegistrosDuplicados.ContainsKey(abstractTO.Codigo))
                        {
                            lstRegistrosDuplicados.Add(abstractTO.Codigo, 0);                            
                        }
                    }
                }
            }
            return lstRegistrosDuplicados;
        }

        /// <summary>
        /// Returns the smallest positive code not in the set, scanning upward from 1. Example: {1,
        /// 2, 4} gives 3. If 1 to 9999 are all taken, the scan reaches 10000 and -1 is returned to
        /// mean no free code.
        /// </summary>
        int EncontraCodigoDisponivel(HashSet<int> dicionarioFornecedores)
        {
            int codigoSelecionado = 1;

            while (dicionarioFornecedores.Contains(codigoSelecionado))
                codigoSelecionado++;

            // Codes are limited to four digits; callers treat -1 as "cannot save".
            if (codigoSelecionado > 9999)
                codigoSelecionado = -1;

            return codigoSelecionado;
        }

        /// <summary>
        /// Entry point called by the template with all parsed records. It deduplicates, optionally
        /// unlinks items and runs exclusion under Manter, saves, and in rec-forn mode links
        /// suppliers to items afterwards.
        /// </summary>
        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            Boolean codigoFornecedorNaObs = false;

            // Only the text supplier layout can switch to the observation-code path; any other
            // layout leaves the flag false.
            if (this.Layout is LayoutArquivoTxFornecedor)
                codigoFornecedorNaObs = (this.Layout as LayoutArquivoTxFornecedor).CodigoFornecedorNaObservacao;

            if (codigoFornecedorNaObs)
            {
                ProcessaImportacaoComCodigoNaObs(lstAbstractTO);
            }
            else
            {
                // The processing counter and the progress bar both advance once per input record
                // in the loop below.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
                BarraProgresso.ExibeProgresso("116601");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

                BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
                balancaNegocio.Conexao = ConexaoBD;
                Dictionary<string, AbstractTO> listaRegistroUnico = new Dictionary<string, AbstractTO>();
                Dictionary<int, AbstractTO> listaRegistroUnicoPorCodArqTexto = new Dictionary<int, AbstractTO>();
                List<FornecedorTO> listaFornecedorNaoSalvos = new List<FornecedorTO>();

                // Asked once here and again per record in SalvaFornecedor; the answer selects the
                // key used for deduplication, lookup and saving.
                bool arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();

                //retorna os registros duplicados de acordo com o parametro de centralização
                Dictionary<string, int> lstRegistrosDuplicados = ListaRegistrosDuplicados(lstAbstractTO, arquivoTextoRecFor);

                Dictionary<string, int> lstRegistrosDuplicadosLogados = new Dictionary<string, int>();
                foreach(FornecedorTO fornecedorTO in lstAbstractTO)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    //Elimina registros com código duplicados no arquivo texto
                    if (arquivoTextoRecFor)
                    {
                        // In rec-forn mode the first record for each CodigoArqTxtRecForn is kept
                        // and later ones are skipped. They are recorded in
                        // lstRegistrosDuplicadosLogados but not written to the error log.
                        if (listaRegistroUnico.ContainsKey(fornecedorTO.CodigoArqTxtRecForn))
                        {
                            if (!lstRegistrosDuplicadosLogados.ContainsKey(fornecedorTO.CodigoArqTxtRecForn))
                            {
                                lstRegistrosDuplicadosLogados.Add(fornecedorTO.CodigoArqTxtRecForn, 0);
                            }
                        }
                        else
                        {
                            if (!listaRegistroUnico.ContainsKey(fornecedorTO.CodigoArqTxtRecForn))
                                listaRegistroUnico.Add(fornecedorTO.CodigoArqTxtRecForn, fornecedorTO);

                            // Among the kept records, only the first per CodigoArqTxt enters this
                            // second map, which feeds the save and the exclusion;
                            // listaRegistroUnico keeps all of them for the item linking.
                            if (!listaRegistroUnicoPorCodArqTexto.ContainsKey(fornecedorTO.CodigoArqTxt))
                                listaRegistroUnicoPorCodArqTexto.Add(fornecedorTO.CodigoArqTxt, fornecedorTO);
                        }

                    }
                    else
                    {
                        //ELimina registros com código duplicados no Web 
                        if (lstRegistrosDuplicados.ContainsKey(fornecedorTO.Codigo))
                        {
                            // In the other mode every occurrence of a repeated Codigo is dropped,
                            // and the code is logged once with tag 51505. Example: codes "3", "3",
                            // "8" keep only "8" and log "3" one time.
                            if (!lstRegistrosDuplicadosLogados.ContainsKey(fornecedorTO.Codigo))
                            {
                                lstRegistrosDuplicadosLogados.Add(fornecedorTO.Codigo, 0);
                                LogErro.GravaLogErro("51505", new string[] { fornecedorTO.Codigo });
                            }
                        }
                        else
                        {
                            listaRegistroUnico.Add(fornecedorTO.Codigo, fornecedorTO);
                        }
                    }
                }

                // Under the Manter maintenance mode, registered suppliers not in the import are
                // handled before the save: items are unlinked from them first, then the template's
                // exclusion runs.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor] == ManutencaoArquivoEnum.Manter)
                {
                    //Trecho de código que faz a manutenção nos registros que são associados ao item
                    ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                    exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFornecedorCadastrados.Values);

                    if (arquivoTextoRecFor)
                    {
                        Dictionary<string, AbstractTO> listaRegistroUnicoCopia = new Dictionary<string, AbstractTO>();
                        foreach (KeyValuePair<int, AbstractTO> kv in listaRegistroUnicoPorCodArqTexto)
                        {
                            // This overwrites each kept record's Codigo with its CodigoArqTxt, and
                            // the change carries into Salva below because the same objects are
                            // saved.
                            int codigoArqTxt = ((FornecedorTO)kv.Value).CodigoArqTxt;
                            ((FornecedorTO)kv.Value).Codigo = codigoArqTxt.ToString();
                            listaRegistroUnicoCopia.Add(kv.Key.ToString(), kv.Value);
                        }
                        exclusaoEntidadesTO.ListaEntidadesImportadas = listaRegistroUnicoCopia;
                    }
                    else
                    {
                        Dictionary<string, AbstractTO> listaRegistroUnicoCopia = new Dictionary<string, AbstractTO>();
                        foreach (KeyValuePair<string, AbstractTO> kv in listaRegistroUnico)
                            listaRegistroUnicoCopia.Add(kv.Key.ToString(), kv.Value);
                        exclusaoEntidadesTO.ListaEntidadesImportadas = listaRegistroUnicoCopia;
                    }

                    exclusaoEntidadesTO.TagMensagemExibicao = "51511";
                    exclusaoEntidadesTO.NomeTabela = "tbFornecedor";
                    exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO";
                    // DesassociaItem reads NomeColuna as FRN_CODIGO, so items are unlinked before
                    // the exclusion call sees the other column name.
                    DesassociaItem(exclusaoEntidadesTO);

                    String antigoNomeColuna = exclusaoEntidadesTO.NomeColuna;
                    // The exclusion matches the imported keys against FRN_CODIGO_ARQ_TXT, while
                    // the unlinking above worked on FRN_CODIGO.
                    exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO_ARQ_TXT";
                    ProcessaExclusaoIncluindo(exclusaoEntidadesTO, FornecedorNegocio);

                    // Puts the original column name back on the shared exclusion object.
                    exclusaoEntidadesTO.NomeColuna = antigoNomeColuna;
                }

                // From here the method works only with the deduplicated records; the caller's list
                // object is left unchanged on this path.
                if (arquivoTextoRecFor)
                    lstAbstractTO = new List<AbstractTO>(listaRegistroUnicoPorCodArqTexto.Values);
                else
                    lstAbstractTO = new List<AbstractTO>(listaRegistroUnico.Values);

                BarraProgresso.FinalizaProgresso();

                // Saving runs before the item linking so that suppliers created here already exist
                // when FazAssociacaoAoItem looks them up by CodigoArqTxt.
                Salva(lstAbstractTO);

                if (arquivoTextoRecFor)
                {
                    // Links every record kept per CodigoArqTxtRecForn, including ones whose
                    // CodigoArqTxt repeated and were not saved separately.
                    FazAssociacaoAoItem(listaRegistroUnico);
                }
            }
        }

        /// <summary>
        /// Path for layouts that carry the supplier code in the observation field. Each unique file
        /// code becomes CodigoArqTxt. The record takes the stored Codigo of the supplier already
        /// registered with that CodigoArqTxt, or else a newly allocated free code. Records that
        /// cannot get a code are left out of the save.
        /// </summary>
        private void ProcessaImportacaoComCodigoNaObs(List<AbstractTO> lstAbstractTO)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;
            Dictionary<int, AbstractTO> listaRegistrosUnicos = new Dictionary<int, AbstractTO>();
            Dictionary<int, AbstractTO> listaRegistroUnicoPorCodArqTexto = new Dictionary<int, AbstractTO>();
            List<FornecedorTO> listaFornecedorNaoSalvos = new List<FornecedorTO>();

            bool arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();

            //retorna os registros duplicados de acordo com o parametro de centralização
            Dictionary<int, int> lstRegistrosDuplicados = ListaFornecedoresDuplicados(lstAbstractTO, arquivoTextoRecFor);

            // Each repeated code is written to the error log only once, however many times it
            // appears in the file.
            Dictionary<int, int> lstRegistrosDuplicadosLogados = new Dictionary<int, int>();
            foreach (FornecedorTO fornecedorTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                //Elimina registros com código duplicados no Web 
                if (lstRegistrosDuplicados.ContainsKey(Convert.ToInt32(fornecedorTO.Codigo)))
                {
                    // Duplicates are looked up by the integer value of Codigo; every occurrence of
                    // a repeated code is dropped.
                    if (!lstRegistrosDuplicadosLogados.ContainsKey(Convert.ToInt32(fornecedorTO.Codigo)))
                    {
                        lstRegistrosDuplicadosLogados.Add(Convert.ToInt32(fornecedorTO.Codigo), 0);
                        LogErro.GravaLogErro("51505", new string[] { fornecedorTO.Codigo });
                    }
                }
                else
                {
                    listaRegistrosUnicos.Add(Convert.ToInt32(fornecedorTO.Codigo), fornecedorTO);
                }
            }

            // The file code moves into CodigoArqTxt. Example: file code "12" with a registered
            // supplier whose CodigoArqTxt is 12 and Codigo is "3" ends as CodigoArqTxt 12, Codigo
            // "3". With no match, Codigo becomes null and is allocated below.
            foreach (FornecedorTO forn in listaRegistrosUnicos.Values)
            {
                FornecedorTO fornAux = null;
                if (ListaFornCadastradosCodArqTexto.ContainsKey(Convert.ToInt32(forn.Codigo)))
                    fornAux = ListaFornCadastradosCodArqTexto[Convert.ToInt32(forn.Codigo)];
                if (fornAux != null)
                {
                    forn.CodigoArqTxt = Convert.ToInt32(forn.Codigo);
                    forn.Codigo = ListaFornCadastradosCodArqTexto[Convert.ToInt32(forn.Codigo)].Codigo;
                }
                else
                {
                    forn.CodigoArqTxt = Convert.ToInt32(forn.Codigo);
                    forn.Codigo = null;
                }
            }

            // Set of codes already in use, from registered suppliers plus codes just matched, so
            // no allocation reuses an existing code.
            HashSet<int> listaFornecedoresCodigosValidos = new HashSet<int>();

            foreach (FornecedorTO fornCadastrado in ListaFornecedorCadastrados.Values)
            {
                if (fornCadastrado.Codigo != null)
                    listaFornecedoresCodigosValidos.Add(Convert.ToInt32(fornCadastrado.Codigo));
            }

            foreach (FornecedorTO fornecedorTO in listaRegistrosUnicos.Values)
            {
                if (fornecedorTO.Codigo != null)
                    listaFornecedoresCodigosValidos.Add(Convert.ToInt32(fornecedorTO.Codigo));
            }

            // Clear empties the list object the template passed in, and it is then refilled with
            // only the records that hold a code.
            lstAbstractTO.Clear();
            foreach (FornecedorTO forn in listaRegistrosUnicos.Values)
            {
                if (forn.Codigo == null)
                {
                    // Each allocated code is added to the set at once so the next record gets a
                    // different one. Example: used {1, 2}, two new records get 3 and then 4.
                    int codigoDisponivel = EncontraCodigoDisponivel(listaFornecedoresCodigosValidos);
                    if (codigoDisponivel == -1)
                        listaFornecedorNaoSalvos.Add(forn);
                    else
                    {
                        forn.Codigo = codigoDisponivel.ToString();
                        listaFornecedoresCodigosValidos.Add(codigoDisponivel);
                    }
                }

                // A record whose allocation returned -1 still has a null Codigo and is skipped
                // here; it stays only in listaFornecedorNaoSalvos.
                if (!string.IsNullOrEmpty(forn.Codigo))
                {
                    lstAbstractTO.Add(forn);
                }
            }

            // Same maintenance step as the other path, but the imported keys are the final Codigo
            // values and the exclusion uses FRN_CODIGO.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor] == ManutencaoArquivoEnum.Manter)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFornecedorCadastrados.Values);

                Dictionary<string, AbstractTO> listaEntidadesNaoExclusaoCopia = new Dictionary<string, AbstractTO>();
                // Dictionary.Add throws ArgumentException if two records end up with the same
                // Codigo.
                foreach (AbstractTO at in lstAbstractTO)
                    listaEntidadesNaoExclusaoCopia.Add(at.Codigo, at);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaEntidadesNaoExclusaoCopia;

                exclusaoEntidadesTO.TagMensagemExibicao = "51511";
                exclusaoEntidadesTO.NomeTabela = "tbFornecedor";
                exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO";
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, FornecedorNegocio);
            }

            BarraProgresso.FinalizaProgresso();
            // Salva restarts the progress bar with its own count, so the bar is finalized here
            // first.
            Salva(lstAbstractTO);
        }

        /// <summary>
        /// Links items to suppliers in rec-forn mode, one pass over the kept records. It sets each
        /// item's supplier by CodigoArqTxt, then adds a supplier–item row when none exists yet.
        /// </summary>
        private void FazAssociacaoAoItem(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            BarraProgresso.ExibeProgresso("51513");
            BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);

            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            FornecedorItemNegocio fornecedorItemNegocio = new FornecedorItemNegocio(NumeroUnidadeNegocio);
            // Batch mode is set before any Salva call; the rows are written by the single
            // SalvaEmLote after the loop.
            fornecedorItemNegocio.SalvarEmLote = true;
            fornecedorItemNegocio.Conexao = ConexaoBD;

            foreach (FornecedorTO fornecedorTO in listaRegistroSemDuplicidade.Values)
            {
                BarraProgresso.IncrementaProgresso();
                // Updates the item named by CodigoItemRecForn to point at the supplier's
                // CodigoArqTxt, whether or not a supplier–item row is added below.
                itemNegocio.AtualizaFornecedor(fornecedorTO.CodigoItemRecForn, fornecedorTO.CodigoArqTxt);
                
                string codigoFornecedor = fornecedorTO.Codigo;

                if (string.IsNullOrEmpty(codigoFornecedor)) {
                    // New suppliers saved through SalvaRecForn have no Codigo on the record, so
                    // the stored code is read back by CodigoArqTxt. The backing field is non-null
                    // here because ProcessaImportacao already used the FornecedorNegocio property.
                    FornecedorTO fornAux = FFornecedorNegocio.ConsultaPorCoArquivoTexto(fornecedorTO.CodigoArqTxt);

                    codigoFornecedor = fornAux.Codigo;
                }

                if (!string.IsNullOrEmpty(codigoFornecedor))
                {
                    // Skips pairs that already exist so a supplier–item row is not added twice.
                    if (!fornecedorItemNegocio.ExisteFornecedorAssociadoAoItem(Convert.ToInt32(codigoFornecedor), fornecedorTO.CodigoItemRecForn))
                    {
                        fornecedorItemNegocio.NovoRegistro = true;
                        fornecedorItemNegocio.FFornecedorItemTO = new FornecedorItemTO()
                        { CodigoDoFornecedor = Convert.ToInt32(codigoFornecedor), CodigoItem = fornecedorTO.CodigoItemRecForn };
                        fornecedorItemNegocio.Salva();
                    }
                }
            }

            // Writes the batched supplier–item rows and then closes the progress bar.
            fornecedorItemNegocio.SalvaEmLote();
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Unlinks items from registered suppliers before the exclusion. The full item list is
        /// loaded at most once, and only when some supplier needs unlinking.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;
            List<AbstractTO> listaTodosItens = null;
            // With the tree supplier standard, every registered supplier is unlinked from items,
            // including ones present in the import.
            bool padraoForncecedor = (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Arvore);

            foreach (FornecedorTO fornecedorTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (padraoForncecedor)
                {
                    // With the tree standard, the item list is loaded on the first registered
                    // supplier.
                    if (listaTodosItens == null) listaTodosItens = itemNegocio.SelecionaTOs();
                    itemNegocio.DesassociaFornecedor(listaTodosItens, fornecedorTO.Codigo);

                }
                else
                {
                    // Otherwise only suppliers whose Codigo is not a key of the imported map are
                    // unlinked.
                    String chave = fornecedorTO.Codigo;
                    if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(chave))
                    {
                        if (listaTodosItens == null) listaTodosItens = itemNegocio.SelecionaTOs();
                        itemNegocio.DesassociaFornecedor(listaTodosItens, fornecedorTO.Codigo);
                    }
                }
            }
        }

        /// <summary>
        /// Saves the records one by one; each failure is logged inside SalvaFornecedor, so one bad
        /// record does not stop the rest.
        /// </summary>
        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // With no records, no progress stage is opened, but FinalizaProgresso still runs at
            // the end.
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "51511");
                BarraProgresso.ExibeProgresso("51511");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO AbstractTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                SalvaFornecedor(AbstractTO);
            }

            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Saves one record: it may reformat Dados, decides new or existing against the cached
        /// registered list, then skips unchanged records or, depending on configuration, existing
        /// ones. Otherwise it writes through the shared FornecedorNegocio.
        /// </summary>
        private void SalvaFornecedor(AbstractTO fornecedor)
        {
            try
            {
                FornecedorTO fornecedorTO = (FornecedorTO)fornecedor;
                FornecedorTO fornAux = new FornecedorTO();

                // Starts as true so new records are always saved; only existing records are
                // compared in FornecedorAlterado.
                Boolean fornecedorAlterado = true;
                Boolean arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();
                Boolean salvaRegistro = true;

                // Under centralized suppliers, Dados is wrapped into lines of 56 characters, at
                // most NumeroLinhas lines, left-aligned, and padded with spaces to 56 per line,
                // joined by CRLF.
                if (!string.IsNullOrEmpty(fornecedorTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor])
                {
                    fornecedorTO.Dados = Formatacao.InsereQuebraDeLinha(fornecedorTO.Dados, 56, fornecedorTO.NumeroLinhas, "\r\n");
                    fornecedorTO.Dados = Formatacao.AlinharTexto(fornecedorTO.Dados, 56, TipoAlinhamentoEnum.Esquerda, "\r\n");
                    fornecedorTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(fornecedorTO.Dados, 56, "\r\n");
                }

                if (arquivoTextoRecFor)
                {
                    // In rec-forn mode a supplier counts as registered when its CodigoArqTxt, as
                    // text, is a key of the cache.
                    if (!ListaFornecedorCadastrados.ContainsKey(fornecedorTO.CodigoArqTxt.ToString()))
                    {
                        FornecedorNegocio.NovoRegistro = true;
                    }
                    else
                    {
                        fornAux = (FornecedorTO)ListaFornecedorCadastrados[fornecedorTO.CodigoArqTxt.ToString()];
                        FornecedorNegocio.NovoRegistro = false;
                        fornecedorAlterado = FornecedorAlterado(fornAux, fornecedorTO, arquivoTextoRecFor);
                        if (arquivoTextoRecFor)
                        {
                            // The stored Codigo is fetched by CodigoArqTxt and copied onto the
                            // record, so the update targets the existing row.
                            fornAux = FornecedorNegocio.ConsultaPorCoArquivoTexto(fornecedorTO.CodigoArqTxt);
                            fornecedorTO.Codigo = fornAux.Codigo;
                        }
                        FornecedorNegocio.AtualizaDados(fornecedorTO);
                    }

                }
                else
                {
                    // In the other mode the record's Codigo is the lookup key.
                    if (!ListaFornecedorCadastrados.ContainsKey(fornecedorTO.Codigo))
                    {
                        FornecedorNegocio.NovoRegistro = true;
                    }
                    else
                    {
                        fornAux = (FornecedorTO)ListaFornecedorCadastrados[fornecedorTO.Codigo];
                        FornecedorNegocio.NovoRegistro = false;
                        fornecedorAlterado = FornecedorAlterado(fornAux, fornecedorTO, arquivoTextoRecFor);
                        FornecedorNegocio.AtualizaDados(fornecedorTO);
                    }
                }

                // When file-based registration is off for suppliers, existing suppliers are never
                // rewritten; only new ones are saved.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Fornecedor] && !FornecedorNegocio.NovoRegistro)
                {
                    salvaRegistro = false;
                }

                if (fornecedorAlterado && salvaRegistro)
                {
                    FornecedorNegocio.Codigo = fornecedorTO.Codigo;
                    FornecedorNegocio.CodigoArqTxt = fornecedorTO.CodigoArqTxt;
                    FornecedorNegocio.Dados = fornecedorTO.Dados;
                    FornecedorNegocio.Observacao = fornecedorTO.Observacao;
                    // New rec-forn suppliers go through SalvaRecForn with Codigo set to "1", while
                    // updates and all other modes use Salva.
                    if (arquivoTextoRecFor && !ListaFornecedorCadastrados.ContainsKey(fornecedorTO.CodigoArqTxt.ToString()))
                    {
                        FornecedorNegocio.Codigo = 1.ToString();
                        FornecedorNegocio.SalvaRecForn();
                    }
                    else
                    {
                        FornecedorNegocio.Salva();
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation errors are logged with their translated message and the import goes
                // on with the next record.
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
            catch (Exception)
            {
                // Any other failure is logged with tag 51501 and the supplier code as detail.
                InformacoesLog log = new InformacoesLog();
                log.Codigo = fornecedor.Codigo;
                log.TagOuMensagem = "51501";
                log.InfoAuxiliar = new string[] { fornecedor.Codigo };
                LogErro.RegistraLog(log);
            }
        }

        /// <summary>
        /// Decides whether an existing supplier differs from the imported one; the fields compared
        /// depend on the mode. It runs after the Dados reformatting, so the formatted text is what
        /// gets compared.
        /// </summary>
        private bool FornecedorAlterado(FornecedorTO fornecedorCadastrado, FornecedorTO fornecedorTO,Boolean arquivoTextoRecFor)
        {
            Boolean codigoFornecedorNaObs = false;

            if (this.Layout is LayoutArquivoTxFornecedor)
                codigoFornecedorNaObs = (this.Layout as LayoutArquivoTxFornecedor).CodigoFornecedorNaObservacao;

            if (codigoFornecedorNaObs)
            {
                // In observation-code mode a change in CodigoArqTxt, Observacao or Dados counts as
                // altered.
                if ((fornecedorCadastrado.CodigoArqTxt != fornecedorTO.CodigoArqTxt
                    || fornecedorCadastrado.Observacao != fornecedorTO.Observacao)||
                    fornecedorCadastrado.Dados != fornecedorTO.Dados)
                {
                    return true;
                }
                else {
                    return false;
                }
            }
            else if (!arquivoTextoRecFor)
            {
                // Without rec-forn, only Observacao and Dados are compared; string != in C#
                // compares values.
                if (fornecedorCadastrado.Observacao != fornecedorTO.Observacao || fornecedorCadastrado.Dados != fornecedorTO.Dados) {
                    return true;
                }
                else {
                    return false;
                }
            }
            else
            {
                // In rec-forn mode Observacao is ignored; only CodigoArqTxt and Dados count.
                if (fornecedorCadastrado.CodigoArqTxt != fornecedorTO.CodigoArqTxt 
                    || fornecedorCadastrado.Dados != fornecedorTO.Dados) {
                    return true;
                }
                else {
                    return false;
                }
            }
        
        }

        /// <summary>
        /// Entity name shown in the progress stages, translated from a fixed tag through the shared
        /// translation instance.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor traducao = Alnolor.MGV6.Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

            return traducao.TraduzTag(System.Convert.ToInt32("110007"));
        }
    }
}
