using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// The caches below are filled on first use and never refreshed, so they show the database as
    /// it was before this import saved anything.
    /// </summary>
    internal class ImportacaoFornecedor : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Backing field for FornecedorNegocio. FazAssociacaoAoItem reads it directly, which works
        /// because ProcessaImportacao goes through the property (VerificaArquivoTextoRecFor) before
        /// reaching that call.
        /// </summary>
        FornecedorNegocio FFornecedorNegocio = null;

        /// <summary>
        /// One instance serves every record. SalvaFornecedor sets NovoRegistro, Codigo,
        /// CodigoArqTxt, Dados and Observacao on it before each save, so values stay from the
        /// previous record unless overwritten.
        /// </summary>
        private FornecedorNegocio FornecedorNegocio
        {
            get
            {
                if (FFornecedorNegocio == null)
                {
                    FFornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    FFornecedorNegocio.Conexao = ConexaoBD;
                }
                return FFornecedorNegocio;
            }
        }

        IDictionary<string, AbstractTO> FListaFornecedorCadastrados = null;
        /// <summary>
        /// Registered suppliers as returned by SelecionaDicionarioTOs, loaded through a separate
        /// FornecedorNegocio on the same connection. SalvaFornecedor looks entries up by the
        /// text-file code in RecFor mode and by Codigo otherwise.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaFornecedorCadastrados
        {
            get
            {
                if (FListaFornecedorCadastrados == null)
                {
                    FornecedorNegocio fornecedorNegocio = new FornecedorNegocio(NumeroUnidadeNegocio);
                    fornecedorNegocio.Conexao = ConexaoBD;
                    FListaFornecedorCadastrados = fornecedorNegocio.SelecionaDicionarioTOs();
                }
                return FListaFornecedorCadastrados;
            }
        } 

        Dictionary<int, FornecedorTO> FListaFornCadastradosCodArqTexto = null;
        /// <summary>
        /// Registered suppliers re-keyed by CodigoArqTxt and built from ListaFornecedorCadastrados
        /// on first access. Two registered suppliers with the same CodigoArqTxt make Add throw
        /// ArgumentException.
        /// </summary>
        private Dictionary<int, FornecedorTO> ListaFornCadastradosCodArqTexto
        {
            get
            {
                if (FListaFornCadastradosCodArqTexto == null)
                {
                    FListaFornCadastradosCodArqTexto = new Dictionary<int, FornecedorTO>();

                    foreach (FornecedorTO fornecedor in ListaFornecedorCadastrados.Values)
                    {
                        FListaFornCadastradosCodArqTexto.Add(fornecedor.CodigoArqTxt, fornecedor);
                    }
                }
                return FListaFornCadastradosCodArqTexto;
            }
        }



        /// <summary>
        /// Points the error log at a file of its own for supplier imports and tags it with the
        /// business unit.
        /// </summary>
        public ImportacaoFornecedor(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoFornecedor.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }



        /// <summary>
        /// Returns the codes that occur more than once, keyed by CodigoArqTxtRecForn when
        /// arquivoTextoRecFor is set and by Codigo otherwise, with every value 0. The first
        /// sighting goes into codigosDuplicados and the second into retorno, so codes A, B, A, A
        /// give {A}. Keys compare as strings, so "01" and "1" are different, and a null code makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        protected Dictionary<string, int> ListaCodigosDuplicados(List<AbstractTO> lista, bool arquivoTextoRecFor)
        {
            Dictionary<string, int> codigosDuplicados = new Dictionary<string, int>();
            Dictionary<string, int> retorno = new Dictionary<string, int>();

            foreach (FornecedorTO entidade in lista)
            {
                if (arquivoTextoRecFor)
                {
                    if (!codigosDuplicados.ContainsKey(entidade.CodigoArqTxtRecForn))
                        codigosDuplicados.Add(entidade.CodigoArqTxtRecForn, 0);
                    else if (!retorno.ContainsKey(entidade.CodigoArqTxtRecForn))
                        retorno.Add(entidade.CodigoArqTxtRecForn, 0);
                }
                else
                {
                    if (!codigosDuplicados.ContainsKey(entidade.Codigo))
                        codigosDuplicados.Add(entidade.Codigo, 0);
                    else if (!retorno.ContainsKey(entidade.Codigo))
                        retorno.Add(entidade.Codigo, 0);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns the smallest positive integer not in the set, or -1 once that integer passes
        /// 9999. With {1, 2, 4} it returns 3; with every value from 1 to 9999 taken the scan
        /// reaches 10000 and returns -1. The caller must add the result to the set, or the next
        /// call returns the same code.
        /// </summary>
        private int EncontraCodigoDisponivel(HashSet<int> dicionarioFornecedores)
        {
            int codigo = 1;
            while (dicionarioFornecedores.Contains(codigo))
                ++codigo;
            return codigo > 9999 ? -1 : codigo;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // Only the text-file supplier layout can switch to the observation-code flow; any
            // other layout stays in this one.
            var codigoFornecedorNaObservacao = false;
            if (Layout is LayoutArquivoTxFornecedor)
            {
                codigoFornecedorNaObservacao = (Layout as LayoutArquivoTxFornecedor).CodigoFornecedorNaObservacao;
            }
            if (codigoFornecedorNaObservacao)
            {
                ProcessaImportacaoComCodigoNaObs(lstAbstractTO);
                return;
            }

            //EFEITO COLATERAL na variavel global
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            Dictionary<int, AbstractTO> listaRegistroSemDuplicidadeComIdArqTexto = new Dictionary<int, AbstractTO>();

            List<FornecedorTO> codigoArqTextoZeroDesativar = new List<FornecedorTO>();

            // In RecFor mode duplicates are found on CodigoArqTxtRecForn and the surviving records
            // are keyed a second time by CodigoArqTxt; otherwise everything is keyed by Codigo.
            bool arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();
            Dictionary<string, int> dicionarioDeCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO, arquivoTextoRecFor);

            // Holds each duplicated code once, so the non-RecFor duplicate log entry is written
            // once per code.
            Dictionary<string, int> localizaEntidadesDuplicadas = new Dictionary<string, int>();

            int contadorDeLinhasDaTela = 0;

            foreach (FornecedorTO entidade in lstAbstractTO)
            {
                contadorDeLinhasDaTela++;
                try
                {
                    //EFEITO COLATERAL na variavel global
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    // RecFor mode keeps the first line for each RecForn code and skips later ones
                    // without logging. A record whose CodigoArqTxt is already taken stays in
                    // listaRegistroSemDuplicidade, which feeds the item links, but not in the save
                    // list.
                    if (arquivoTextoRecFor)
                    {
                        if (listaRegistroSemDuplicidade.ContainsKey(entidade.CodigoArqTxtRecForn))
                        {
                            if (!localizaEntidadesDuplicadas.ContainsKey(entidade.CodigoArqTxtRecForn))
                                localizaEntidadesDuplicadas.Add(entidade.CodigoArqTxtRecForn, 0);
                        }
                        else
                        {
                            if (!listaRegistroSemDuplicidade.ContainsKey(entidade.CodigoArqTxtRecForn))
                                listaRegistroSemDuplicidade.Add(entidade.CodigoArqTxtRecForn, entidade);
                            if (!listaRegistroSemDuplicidadeComIdArqTexto.ContainsKey(entidade.CodigoArqTxt))
                                listaRegistroSemDuplicidadeComIdArqTexto.Add(entidade.CodigoArqTxt, entidade);
                        }
                    }
                    else
                    {
                        // Non-numeric codes are logged with tag 51503. Every line of a repeated
                        // code is dropped, the first one included, with 51505 logged once per
                        // code. Only codes seen once reach Add, so the key is never already there;
                        // codes 5, 7, 5 keep only 7.
                        if (!Funcoes.IsNumeric(entidade.Codigo))
                        {                            
                            LogErro.GravaLogErro("51503", new string[] { entidade.Codigo });
                        }
                        else if (!string.IsNullOrEmpty(entidade.Codigo) && dicionarioDeCodigosDuplicados.ContainsKey(entidade.Codigo.ToString()))
                        {
                            if (!localizaEntidadesDuplicadas.ContainsKey(entidade.Codigo))
                            {
                                localizaEntidadesDuplicadas.Add(entidade.Codigo, 0);
                                LogErro.GravaLogErro("51505", new string[] { entidade.Codigo });
                            }
                        }
                        else if (!string.IsNullOrEmpty(entidade.Codigo))
                            listaRegistroSemDuplicidade.Add(entidade.Codigo, entidade);
                    }
                }
                catch (Exception ex)
                {
                    // A failure on one line is logged with its 1-based position, and the loop goes
                    // on to the next line.
                    InformacoesLog informacoesLog = new InformacoesLog();
                    informacoesLog.Codigo = "-1";
                    informacoesLog.TagOuMensagem = "Erro ao importar a linha nº " + contadorDeLinhasDaTela + " - " + ex.Message;
                    LogErro.RegistraLog(informacoesLog);
                }
            }

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFornecedorCadastrados.Values);
                if (arquivoTextoRecFor)
                {
                    Dictionary<string, AbstractTO> result = new Dictionary<string, AbstractTO>();
                    // In RecFor mode each imported record's Codigo is overwritten with its
                    // CodigoArqTxt, so the exclusion compares stored suppliers with text-file
                    // codes. The change stays on the objects that Salva receives later.
                    foreach (KeyValuePair<int, AbstractTO> kvp in listaRegistroSemDuplicidadeComIdArqTexto)
                    {
                        var retorno = ((FornecedorTO)kvp.Value).CodigoArqTxt;
                        ((FornecedorTO)kvp.Value).Codigo = retorno.ToString();
                        result.Add(kvp.Key.ToString(), kvp.Value);
                    }
                    // ListaEntidadesImportadas is keyed by int, so the string keys are converted
                    // back with Convert.ToInt32.
                    exclusaoEntidadesTO.ListaEntidadesImportadas = result.ToDictionary(key => Convert.ToInt32(key.Key), value => value.Value);

                    
                }
                else
                {
                    Dictionary<string, AbstractTO> result = new Dictionary<string, AbstractTO>();
                    foreach (KeyValuePair<string, AbstractTO> kvp in listaRegistroSemDuplicidade)
                    {
                        result.Add(kvp.Key.ToString(), kvp.Value);
                    }
                    exclusaoEntidadesTO.ListaEntidadesImportadas = result.ToDictionary(key => Convert.ToInt32(key.Key), value => value.Value);

                    
                }

                exclusaoEntidadesTO.TagMensagemExibicao = "51511";
                exclusaoEntidadesTO.NomeTabela = "tbFornecedor";
                exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO";
                // DesassociaItem reads only the two entity lists, so it runs before the column
                // switch. The exclusion call then sees FRN_CODIGO_ARQ_TXT, and the TO is set back
                // to FRN_CODIGO afterwards.
                DesassociaItem(exclusaoEntidadesTO);
                string codigoAnterior = exclusaoEntidadesTO.NomeColuna;
                exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO_ARQ_TXT";

                //EFEITO COLATERAL na variavel global
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, FornecedorNegocio);
                exclusaoEntidadesTO.NomeColuna = codigoAnterior;
            }

            // Reassigning the parameter leaves the caller's list untouched; only the deduplicated
            // records are saved.
            if(arquivoTextoRecFor)
            {
                lstAbstractTO = listaRegistroSemDuplicidadeComIdArqTexto.Values.ToList();
            }
            else
            {
                lstAbstractTO = listaRegistroSemDuplicidade.Values.ToList();
            }


            BarraProgresso.FinalizaProgresso();

            //EFEITO COLATERAL na variavel global
            Salva(lstAbstractTO);
            // Salva runs first so suppliers created in RecFor mode already carry the Codigo copied
            // back in SalvaFornecedor. Both dictionaries hold the same objects, so
            // FazAssociacaoAoItem sees that code.
            if (arquivoTextoRecFor)
            {
                FazAssociacaoAoItem(listaRegistroSemDuplicidade);
            }
        }


        /// <summary>
        /// Handles files whose code column holds the supplier's text-file code. Lines are
        /// deduplicated by Codigo, and each code is matched against registered CodigoArqTxt values
        /// to recover the stored Codigo. Unmatched records get the lowest free code from 1 to 9999,
        /// and records that find none are not saved.
        /// </summary>
        private void ProcessaImportacaoComCodigoNaObs(List<AbstractTO> lstAbstractTO)
        {
            //EFEITO COLATERAL na variavel global
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;
            // Keyed by the numeric value of Codigo. A second string with the same value, such as
            // "01" after "1", makes Add throw, and that line is logged by the catch.
            Dictionary<int, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<int, AbstractTO>();

            Dictionary<int, AbstractTO> listaRegistroSemDuplicidadeComIdArqTexto = new Dictionary<int, AbstractTO>();

            List<FornecedorTO> codigoArqTextoZeroDesativar = new List<FornecedorTO>();

            bool arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();
            Dictionary<string, int> dicionarioDeCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO, arquivoTextoRecFor);

            Dictionary<int, int> localizaEntidadesDuplicadas = new Dictionary<int, int>();

            int contadorDeLinhasDaTela = 0;

            foreach (FornecedorTO entidade in lstAbstractTO)
            {
                contadorDeLinhasDaTela++;
                try
                {
                    //EFEITO COLATERAL na variavel global
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    // Every line of a repeated code is dropped and logged once with 51505.
                    if (dicionarioDeCodigosDuplicados.ContainsKey(entidade.Codigo))
                    {
                        // A non-numeric code makes Convert.ToInt32 throw; the line is logged
                        // and skipped by the catch below.
                        if (!localizaEntidadesDuplicadas.ContainsKey(Convert.ToInt32(entidade.Codigo)))
                        {
                            localizaEntidadesDuplicadas.Add(Convert.ToInt32(entidade.Codigo), 0);
                            LogErro.GravaLogErro("51505", new string[] { entidade.Codigo });
                        }
                    }
                    else
                        listaRegistroSemDuplicidade.Add(Convert.ToInt32(entidade.Codigo), entidade);
                }
                catch (Exception ex)
                {
                    InformacoesLog informacoesLog = new InformacoesLog();
                    informacoesLog.Codigo = "-1";
                    informacoesLog.TagOuMensagem = "Erro ao importar a linha nº " + contadorDeLinhasDaTela + " - " + ex.Message;
                    LogErro.RegistraLog(informacoesLog);
                }
            }

            // Moves the file code into CodigoArqTxt. If a registered supplier already has that
            // text-file code, its Codigo is reused: file code 12 matching a stored supplier with
            // CodigoArqTxt 12 and Codigo 40 gives Codigo "40". Otherwise Codigo becomes null and
            // is assigned below.
            foreach (FornecedorTO entidade in listaRegistroSemDuplicidade.Values)
            {
                FornecedorTO transformaNaArqTexto = null;
                if (ListaFornCadastradosCodArqTexto.ContainsKey(Convert.ToInt32(entidade.Codigo)))
                {
                    transformaNaArqTexto = ListaFornCadastradosCodArqTexto[Convert.ToInt32(entidade.Codigo)];
                }

                if (transformaNaArqTexto != null)
                {
                    entidade.CodigoArqTxt = Convert.ToInt32(entidade.Codigo);
                    entidade.Codigo = ListaFornCadastradosCodArqTexto[Convert.ToInt32(entidade.Codigo)].Codigo;
                }
                else
                {
                    entidade.CodigoArqTxt = Convert.ToInt32(entidade.Codigo);
                    entidade.Codigo = null;
                }
            }
            // Gathers every code already held by registered suppliers and by matched imports, so
            // newly assigned codes never collide with them.
            HashSet<int> chavesUsadas = new HashSet<int>();
            foreach (FornecedorTO entidade in ListaFornecedorCadastrados.Values.Concat(listaRegistroSemDuplicidade.Values))
            {
                if ((entidade.Codigo) != null)
                {
                    chavesUsadas.Add(Convert.ToInt32(entidade.Codigo));
                }
            }
            // Empties the caller's list and refills it with only the records that end up with a
            // code.
            lstAbstractTO.Clear();

            foreach (FornecedorTO entidade in listaRegistroSemDuplicidade.Values)
            {
                if ((entidade.Codigo) == null)
                {
                    // Codes are handed out in dictionary enumeration order, and each taken code
                    // goes into the set so the next search moves past it. When -1 comes back the
                    // record keeps a null Codigo and the check below leaves it out.
                    var codigoDisponivel = EncontraCodigoDisponivel(chavesUsadas);
                    if (codigoDisponivel == -1)
                    {
                        codigoArqTextoZeroDesativar.Add(entidade);
                    }
                    else
                    {
                        entidade.Codigo = codigoDisponivel.ToString();
                        chavesUsadas.Add(codigoDisponivel);
                    }
                }
                if (!string.IsNullOrEmpty(entidade.Codigo)) { lstAbstractTO.Add(entidade); }
            }

            

            // Here the imported set is keyed by the final Codigo, and the exclusion runs on
            // FRN_CODIGO with no column switch.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fornecedor] == ManutencaoArquivoEnum.TODOS)
            {                
                
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFornecedorCadastrados.Values);
               
                    Dictionary<string, AbstractTO> result = new Dictionary<string, AbstractTO>();
                    foreach (AbstractTO kvp in lstAbstractTO)
                    {
                        result.Add(kvp.Codigo, kvp);
                    }
                    exclusaoEntidadesTO.ListaEntidadesImportadas = result.ToDictionary(key => Convert.ToInt32(key.Key), value => value.Value);



                exclusaoEntidadesTO.TagMensagemExibicao = "51511";
                exclusaoEntidadesTO.NomeTabela = "tbFornecedor";
                exclusaoEntidadesTO.NomeColuna = "FRN_CODIGO";
                DesassociaItem(exclusaoEntidadesTO);
                

                //EFEITO COLATERAL na variavel global
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, FornecedorNegocio);
                
            }



            BarraProgresso.FinalizaProgresso();

            //EFEITO COLATERAL na variavel global
            Salva(lstAbstractTO);
        }

        /// <summary>
        /// Links each imported RecFor supplier to the item named by CodigoItemRecForn. Existing
        /// item codes and supplier-item links are loaded once up front. New links are queued on a
        /// batch-mode FornecedorItemNegocio and flushed by SalvaEmLote, and the item connection is
        /// closed in finally even when a step throws.
        /// </summary>
        private void FazAssociacaoAoItem(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            try
            {
                BarraProgresso.ExibeProgresso("51513");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);

                itemNegocio.Conexao = ConexaoBD;
                itemNegocio.AbreConexao();
                FornecedorItemNegocio fcitNeg = new FornecedorItemNegocio(NumeroUnidadeNegocio);
                fcitNeg.SalvarEmLote = true;
                fcitNeg.Conexao = ConexaoBD;

                HashSet<int> itemExistentes = new HashSet<int>(itemNegocio.SelecionaTOs().Cast<ItemTO>().Select(i => i.CodigoInt));
                Dictionary<int, HashSet<int>> associacoesExistentes = fcitNeg.CarregaAssociacoesFornecedorItem();

                foreach (FornecedorTO entidadeCadastrada in listaRegistroSemDuplicidade.Values.Cast<FornecedorTO>())
                {
                    BarraProgresso.IncrementaProgresso();

                    // The item's supplier is updated for every record before any check that the
                    // item code exists among the loaded items.
                    itemNegocio.AtualizaFornecedor(entidadeCadastrada.CodigoItemRecForn, entidadeCadastrada.CodigoArqTxt);

                    string codigo = entidadeCadastrada.Codigo;
                    if (string.IsNullOrEmpty(codigo))
                    {
                        // Falls back to the stored supplier with this text-file code, through the
                        // FFornecedorNegocio field that is already built by this point.
                        codigo = ((FornecedorTO)this.FFornecedorNegocio.ConsultaPorCoArquivoTexto(entidadeCadastrada.CodigoArqTxt)).Codigo;
                    }

                    // No link is made when no numeric supplier code is found or the item does not
                    // exist.
                    if (!string.IsNullOrEmpty(codigo) && int.TryParse(codigo, out int codigoInt)
                        && itemExistentes.Contains(entidadeCadastrada.CodigoItemRecForn))
                    {
                        // Verifica se a associação já existe no banco
                        HashSet<int> itensDoFornecedor;
                        associacoesExistentes.TryGetValue(codigoInt, out itensDoFornecedor);
                        if (itensDoFornecedor == null)
                        {
                            itensDoFornecedor = new HashSet<int>();
                            associacoesExistentes.Add(codigoInt, itensDoFornecedor);
                        }

                        // Adding the item to the in-memory set stops a later record with the same
                        // supplier and item from queuing the link twice.
                        if (!itensDoFornecedor.Contains(entidadeCadastrada.CodigoItemRecForn))
                        {
                            fcitNeg.NovoRegistro = true;
                            fcitNeg.FFornecedorItemTO = new FornecedorItemTO() { CodigoDoFornecedor = codigoInt, CodigoItem = entidadeCadastrada.CodigoItemRecForn };
                            fcitNeg.Salva();
                            itensDoFornecedor.Add(entidadeCadastrada.CodigoItemRecForn);
                        }
                    }
                }

                // Queued links are written only here, so an exception earlier in the loop skips
                // this call.
                fcitNeg.SalvaEmLote();

                BarraProgresso.FinalizaProgresso();
            }
            finally
            {
                itemNegocio.FechaConexao();
            }
        }

        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> itensCadastradosCompleto = null;

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoFornecedor == TipoArquivoFornecedorEnum.Todos)
            {
                itemNegocio.DesassociaTodosFornecedores();
                return;
            }

            foreach (FornecedorTO fornecedor in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                string codigo = ((AbstractTO)fornecedor).Codigo;

                // Convert.ToInt32 returns 0 for a null code, so a supplier without a code is
                // compared as 0.
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(codigo)))
                {
                    if (itensCadastradosCompleto == null)
                    {
                        itensCadastradosCompleto = itemNegocio.SelecionaTOs();
                    }

                    itemNegocio.DesassociaFornecedor(itensCadastradosCompleto, fornecedor.Codigo);
                }
            }
        }

        /// <summary>
        /// An empty list starts no new stage, but FinalizaProgresso still runs. Each record is
        /// saved on its own, so a failure is logged by SalvaFornecedor and the others still go
        /// ahead.
        /// </summary>
        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            if (lstAbstractTO.Count > 0)
            {
                //EFEITO COLATERAL na variavel global
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "51511");
                BarraProgresso.ExibeProgresso("51511");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO entidade in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaFornecedor(entidade);
            }

            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Inserts or updates one supplier. registroAlterado starts true, so new records are always
        /// written; existing ones are written only when FornecedorAlterado finds a difference and
        /// updating is allowed for AIC_FORNECEDOR.
        /// </summary>
        private void SalvaFornecedor(AbstractTO fornecedor)
        {
            try
            {
                FornecedorTO fornecedorTO = (FornecedorTO)fornecedor;
                FornecedorTO fornecedorCadastradoTO = new FornecedorTO();
                bool registroAlterado = true;

                bool arquivoTextoRecFor = FornecedorNegocio.VerificaArquivoTextoRecFor();
                bool seguirAdiante = true;

                // With centralization on, Dados is broken into 56-column lines limited by
                // NumeroLinhas, centered, and padded on the right with spaces.
                if (!string.IsNullOrEmpty(fornecedorTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fornecedor])
                {
                    fornecedorTO.Dados = Formatacao.InsereQuebraDeLinha(fornecedorTO.Dados, 56, fornecedorTO.NumeroLinhas, "\r\n");
                    fornecedorTO.Dados = Formatacao.AlinharTexto(fornecedorTO.Dados, 56, TipoAlinhamentoEnum.Centro, "\r\n");

                    fornecedorTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(fornecedorTO.Dados, 56, "\r\n");
                }

                // The existence check uses the cache loaded at the start, so suppliers saved
                // earlier in this same import are not in it.
                if (arquivoTextoRecFor)
                {
                    if (!ListaFornecedorCadastrados.ContainsKey(fornecedorTO.CodigoArqTxt.ToString()))
                        FornecedorNegocio.NovoRegistro = true;
                    else
                    {
                        fornecedorCadastradoTO = (FornecedorTO)ListaFornecedorCadastrados[fornecedorTO.CodigoArqTxt.ToString()];
                        FornecedorNegocio.NovoRegistro = false;
                        registroAlterado = FornecedorAlterado(fornecedorCadastradoTO, fornecedorTO, arquivoTextoRecFor);

                        // The stored Codigo is fetched by text-file code and copied onto the
                        // incoming record, so the update targets that row.
                        fornecedorCadastradoTO = FornecedorNegocio.ConsultaPorCoArquivoTexto(fornecedorTO.CodigoArqTxt);
                        fornecedorTO.Codigo = fornecedorCadastradoTO.Codigo;

                        FornecedorNegocio.AtualizaDados(fornecedorTO);
                    }
                }
                else
                {
                    if (!ListaFornecedorCadastrados.ContainsKey(fornecedorTO.Codigo))
                        FornecedorNegocio.NovoRegistro = true;
                    else
                    {
                        fornecedorCadastradoTO = (FornecedorTO)ListaFornecedorCadastrados[fornecedorTO.Codigo];
                        FornecedorNegocio.NovoRegistro = false;
                        registroAlterado = FornecedorAlterado(fornecedorCadastradoTO, fornecedorTO, arquivoTextoRecFor);

                        FornecedorNegocio.AtualizaDados(fornecedorTO);
                    }
                }

                // When ListaCadArquivoTexto turns off updates for AIC_FORNECEDOR, only new
                // suppliers are written.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_FORNECEDOR] && (FornecedorNegocio.NovoRegistro == false))
                    seguirAdiante = false;

                if (registroAlterado && seguirAdiante)
                {
                    FornecedorNegocio.Codigo = fornecedorTO.Codigo;
                    FornecedorNegocio.CodigoArqTxt = fornecedorTO.CodigoArqTxt;
                    FornecedorNegocio.Dados = fornecedorTO.Dados;
                    FornecedorNegocio.Observacao = fornecedorTO.Observacao;

                    // A new RecFor supplier goes through SalvaRecForn with Codigo set to "1"
                    // beforehand. Whatever Codigo FornecedorNegocio holds after the call is copied
                    // back, so FazAssociacaoAoItem can link items without a lookup.
                    if (arquivoTextoRecFor && !ListaFornecedorCadastrados.ContainsKey(fornecedorTO.CodigoArqTxt.ToString()))
                    {
                        FornecedorNegocio.Codigo = (1).ToString();
                        FornecedorNegocio.SalvaRecForn();
                        fornecedorTO.Codigo = FornecedorNegocio.Codigo;
                    }
                    else
                    {
                        FornecedorNegocio.Salva();
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation errors are logged with their translated message. Any other exception
                // is logged with tag 51501 formatted with the supplier code plus the exception
                // message.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("51501"), fornecedor.Codigo) + " " + ex.Message);
            }
        }

        /// <summary>
        /// Chooses which fields count as a change: CodigoArqTxt, Observacao and Dados in the
        /// observation-code layout; Observacao and Dados in plain mode; CodigoArqTxt and Dados in
        /// RecFor mode. Only the incoming Dados is trimmed at the end, so incoming "ABC   " against
        /// stored "ABC" is unchanged, while null incoming Dados against any stored text counts as
        /// changed.
        /// </summary>
        private bool FornecedorAlterado(FornecedorTO fornecedorCadastrado, FornecedorTO fornecedorTO, bool arquivoTextoRecFor)
        {
            var codigoFornecedorNaObservacao = false;
            if (Layout is LayoutArquivoTxFornecedor)
            {
                codigoFornecedorNaObservacao = (Layout as LayoutArquivoTxFornecedor).CodigoFornecedorNaObservacao;
            }
            if (codigoFornecedorNaObservacao)
            {
                if (
                    (fornecedorCadastrado.CodigoArqTxt != fornecedorTO.CodigoArqTxt)
                    || (fornecedorCadastrado.Observacao != fornecedorTO.Observacao)
                    || (fornecedorCadastrado.Dados != fornecedorTO.Dados?.TrimEnd())
                   )
                    return true;
                return false;
            }

            if (!arquivoTextoRecFor)
            {
                if ((fornecedorCadastrado.Observacao != fornecedorTO.Observacao)
                    || (fornecedorCadastrado.Dados != fornecedorTO.Dados?.TrimEnd())
                    )
                    return true;
                return false;
            }

            if ((fornecedorCadastrado.CodigoArqTxt != fornecedorTO.CodigoArqTxt)
                    || (fornecedorCadastrado.Dados != fornecedorTO.Dados?.TrimEnd())
                    )
                return true;
            return false;
        }

        protected override string DescricaoEntidade()
        {
            // Translated text for tag 110007, used as the entity name in progress and state
            // messages.
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("110007"));
        }
    }
}
