/*
 * Imports item and tariff files for one business unit. LeArquivo decrypts a file and parses each
 * line with the layout picked for the import entity, and the caller passes the parsed lists to
 * ProcessImportacaoItens or ProcessImportacaoTarifas. Item import drops codes that repeat, puts
 * new items in the first department found, and updates only the description of known ones, saving
 * in batches. Tariff import writes prices already in effect to the item and stores later ones as
 * future prices. Existing items and future prices are loaded once and cached in fields, and the
 * caller must set EstadoImportNegocio and EntidadeImportacao first, since progress and
 * descriptions read them without checks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Exportacao;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Negocio.Importacao
{
    public class ImportacaoGarveDex
    {
        #region Regras de importacao

        #region Propriedades / Campos

        /// <summary>
        /// Existing items keyed by code, filled on the first read of ListaItensCadastrados;
        /// ProcessImportacaoTarifas sets it back to null to force a reload.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaItensCadastrados;

        /// <summary>
        /// Future prices keyed by PrecoFuturoTO.MontaChave; SalvaPreco adds each inserted price
        /// here, so a later line with the same key updates instead of inserting again.
        /// </summary>
        private IDictionary<string, PrecoFuturoTO> FListaPrecosFuturosCadastrados;

        /// <summary>
        /// Created lazily and kept for the life of the instance, so settings such as SalvarEmLote
        /// made on it carry over between calls.
        /// </summary>
        private ItemNegocio FItensNegocio;
        private PrecoFuturoNegocio FPrecoFuturo;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        /// <summary>
        /// The business unit is stored first because every database object created later is built
        /// with NumeroUnidadeNegocio; import errors go to a fixed log file tagged with the same
        /// unit.
        /// </summary>
        public ImportacaoGarveDex(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
            LogErro = new LogErroImportacao();
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoGarveDex.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
                
        /// <summary>
        /// Read only by DescricaoEntidade for progress text; the layout used to parse a file comes
        /// from the parameter of LeArquivo, not from here.
        /// </summary>
        public EntidadeImportacaoEnum EntidadeImportacao { get; set; }

        protected LogErroImportacao LogErro { get; set; }

        /// <summary>
        /// Loaded with SelecionaDicionarioTOs(true) through a short-lived ItemNegocio that is
        /// disposed right away, separate from the cached ItensNegocio used for saving.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    using (ItemNegocio negocio = new ItemNegocio(this.NumeroUnidadeNegocio))
                    {
                        FListaItensCadastrados = negocio.SelecionaDicionarioTOs(true);
                    }
                }
                return FListaItensCadastrados;
            }            
        }

        /// <summary>
        /// Loaded once and then kept, so future prices written elsewhere after the first read are
        /// not seen by this instance.
        /// </summary>
        private IDictionary<string, PrecoFuturoTO> ListaPrecoProduto
        {
            get
            {
                if (FListaPrecosFuturosCadastrados == null)
                {
                    using (PrecoFuturoNegocio negocio = new PrecoFuturoNegocio(this.NumeroUnidadeNegocio))
                    {
                        FListaPrecosFuturosCadastrados = PrecoFuturoNegocio.SelecionaDicionarioTOs();
                    }
                }
                return FListaPrecosFuturosCadastrados;
            }
        }

        private ItemNegocio ItensNegocio
        {
            get
            {
                if (FItensNegocio == null)
                {
                    FItensNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                }
                return FItensNegocio;
            }
        }

        private PrecoFuturoNegocio PrecoFuturoNegocio
        {
            get
            {
                if (FPrecoFuturo == null)
                {
                    FPrecoFuturo = new PrecoFuturoNegocio(this.NumeroUnidadeNegocio);
                }
                return FPrecoFuturo;
            }
        }

        /// <summary>
        /// Loads the current configuration when first created; SalvaPreco reads its
        /// TrabalharCentavos flag for every price.
        /// </summary>
        protected ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(this.NumeroUnidadeNegocio);
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }
                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Must be assigned before any import or file read, because those methods call it without a
        /// null check.
        /// </summary>
        public EstadoImportacaoNegocio EstadoImportNegocio { get; set; }

        #endregion
        #region Métodos

        /// <summary>
        /// Este método é responsável por importar o Item e Setor
        /// </summary>
        /// <param name="lista">Lista a ser importada</param>
        public void ProcessImportacaoItens(List<ItemTO> lista)
        {
            try
            {
                // Progress starts here with the incoming count; RemoveItensDuplicados below starts
                // it again with its own tag and count.
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
                bool centralizaDescritivoConfig = true;
                //CONSULTAR O DEPARTAMENTO PADRÃO NO BD... Caso haja discrepância (menos que 1 ou mais que 1) interromper o processamento e exibir mensagem de erro!
                DepartamentoTO deptoPadrao = null;
                // Only the first department returned becomes the default for new items; with none,
                // the exception below stops the import before any item is written.
                using (DepartamentoNegocio deptoNeg = new DepartamentoNegocio(this.NumeroUnidadeNegocio))
                {
                    List<AbstractTO> depts = deptoNeg.SelecionaTOs();

                    if (depts.Count > 0)
                        deptoPadrao = (DepartamentoTO)depts[0];
                }

                if (deptoPadrao == null)
                {
                    throw new Exception("Impossível fazer a importação , pois nenhum departamento foi cadastro!");
                }

                //desabilita validacao de entidade
                this.ItensNegocio.ValidaEntidades = false;
                // Batch mode stays on for the whole loop, so items still buffered when the loop
                // ends are written only by the SalvaEmLote call that follows it.
                this.ItensNegocio.SalvarEmLote = true;

                // Every item whose code repeats is dropped, its first occurrence included, so the
                // list can shrink here.
                lista = RemoveItensDuplicados(lista);

                // SalvaItem logs a DadosInvalidosException and moves on; any other exception
                // leaves the loop and skips the final SalvaEmLote.
                foreach (AbstractTO item in lista)
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    SalvaItem(item, centralizaDescritivoConfig, deptoPadrao);
                }
                //Grava os itens que restaram
                this.ItensNegocio.SalvaEmLote();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Remove itens com códigos duplicados. Itens com o mesmo código geram erro de "Chave duplicada em Dictionary" e não permitem a importação
        /// </summary>
        /// <param name="itens"></param>
        private List<ItemTO> RemoveItensDuplicados( List<ItemTO> itens)
        {
            // Holds the first occurrence of each code until the second loop removes the codes
            // found more than once.
            Dictionary<string, ItemTO> ret = new Dictionary<string, ItemTO>();

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), itens.Count, "55001");
            BarraProgresso.CalculaIncremento(itens.Count);
            BarraProgresso.ExibeProgresso("55001");

            List<string> codigosRepetidos = new List<string>();
            foreach(ItemTO item in itens)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // Trace for codes A, B, A, A: ret ends as {A, B} and codigosRepetidos as [A, A];
                // the second loop logs A twice and removes it, so only B is returned. A null
                // Codigo makes ContainsKey throw ArgumentNullException.
                if(!ret.ContainsKey(item.Codigo))
                    ret.Add(item.Codigo, item);
                else
                    codigosRepetidos.Add(item.Codigo);
            }

            // Removing a code already removed does nothing, so a code seen several times is logged
            // once per extra occurrence but removed once.
            foreach(string repetido in codigosRepetidos)
            {
                LogErro.GravaLogErro("55551", new[] { repetido });
                ret.Remove(repetido);
            }
            
            BarraProgresso.FinalizaProgresso();
            
            return new List<ItemTO>(ret.Values);
        }

        /// <summary>
        /// Este método é responsável por importar o arquivo de Preço
        /// </summary>
        /// <param name="lista">Lista de itens a serem importados</param>
        public void ProcessImportacaoTarifas(List<PrecoFuturoTO> lista)
        {
            // There is no try here: SalvaPreco handles DadosInvalidosException per price, and any
            // other exception stops the whole tariff import.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            // Clearing the cache makes the next lookup reload items from the database, so items
            // saved by an earlier item import on this instance are found.
            this.FListaItensCadastrados = null;
            // Batch mode off, so each Salva of an item in SalvaPreco writes at once instead of
            // waiting for SalvaEmLote.
            this.ItensNegocio.SalvarEmLote = false;
            foreach (AbstractTO preco in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaPreco(preco);                
            }
        }        

        /// <summary>
        /// Salva o preço
        /// </summary>
        /// <param name="preco">Preco a ser atualizado</param>
        private void SalvaPreco(AbstractTO preco)
        {
            try
            {
                PrecoFuturoTO precoAtual = (PrecoFuturoTO)preco;
                // Prices for item codes not in the database are skipped without any log entry.
                if (ListaItensCadastrados.ContainsKey(Convert.ToString(precoAtual.CodigoItem)))
                {
                    ItemTO item = (ItemTO)ListaItensCadastrados[Convert.ToString(precoAtual.CodigoItem)];
                    decimal precoAjustado = precoAtual.Preco;
                    // With TrabalharCentavos the file value is in cents, so 1599 becomes 15.99;
                    // the adjusted value is used on both paths below.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                        precoAjustado = decimal.Divide(precoAtual.Preco, 100);
                    
                    // A price whose DataVigencia is today or earlier goes straight to the item; a
                    // later date, or a null entry in the item cache, goes to the future price
                    // table instead.
                    if (item != null && precoAtual.DataVigencia <= DateTime.Today)
                    {
                        item.Preco = precoAjustado;

                        ItensNegocio.NovoRegistro = false;
                        ItensNegocio.AtualizaDados(item);
                        ItensNegocio.AlteraEstadoItemBalanca();
                        ItensNegocio.Salva();
                    }
                    else
                    {
                        // The key from MontaChave identifies the future price, and the cache alone
                        // decides between insert and update, with no database query.
                        string chave = precoAtual.MontaChave();
                        if (!ListaPrecoProduto.Keys.Contains(chave))
                        {
                            PrecoFuturoNegocio.NovoRegistro = true;
                            PrecoFuturoNegocio.Entidade =
                                new PrecoFuturoTO
                                {
                                    CodigoItem = precoAtual.CodigoItem,
                                    DataVigencia = precoAtual.DataVigencia,
                                    Preco = precoAjustado,
                                };
                            PrecoFuturoNegocio.Salva();
                            // Adding the saved entity keeps the cache in step, so a second line
                            // with the same key in the same file takes the update branch.
                            ListaPrecoProduto.Add(chave, PrecoFuturoNegocio.Entidade);
                        }
                        else
                        {
                            PrecoFuturoNegocio.NovoRegistro = false;
                            // Only Preco changes on the cached record, and that same object is
                            // saved, so the cache and the table hold the same values.
                            PrecoFuturoTO PrecoFuturoAlterado = ListaPrecoProduto[chave];
                            PrecoFuturoAlterado.Preco = precoAjustado;
                            PrecoFuturoNegocio.Entidade = PrecoFuturoAlterado;
                            PrecoFuturoNegocio.Salva();
                        }
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog loerro = new InformacoesLog();
                loerro.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(loerro);
            }
        }


        /// <summary>
        /// Salva o item
        /// </summary>
        /// <param name="item">item a ser atualizado</param>
        /// <param name="centralizaDescritivoConfig">Atributo que informa se deve-se centralizar o descritivo</param>
        private void SalvaItem(AbstractTO item, bool centralizaDescritivoConfig, DepartamentoTO deptPadrao)
        {
            try
            {
                ItemTO itemNovo = (ItemTO)item;
                ItemTO itemAtual = new ItemTO();
                // The code goes through Convert.ToInt32 and back to text, so 00123 is looked up as
                // 123; a non-numeric code throws FormatException, which this catch does not
                // handle.
                if (ListaItensCadastrados.ContainsKey(Convert.ToInt32(itemNovo.Codigo).ToString()))
                {
                    itemAtual = (ItemTO)ListaItensCadastrados[Convert.ToInt32(itemNovo.Codigo).ToString()];
                    // For an item already registered only Descricao is replaced; price, department
                    // and all other stored fields stay as they were.
                    itemAtual.Descricao = itemNovo.Descricao;

                    ItensNegocio.NovoRegistro = false;
                    ItensNegocio.AtualizaDados(itemAtual);
                    ItensNegocio.Salva();
                }
                else
                {
                    //Muda departamento para Departamento Padrão
                    ItensNegocio.NovoRegistro = true;
                    // New items always get the default department and zero prices, whatever the
                    // file held; prices arrive later through the tariff import.
                    itemNovo.CodDepartamento = Convert.ToInt32(deptPadrao.Codigo);
                    itemNovo.Preco = 0;
                    itemNovo.PrecoPromocional = 0;
                    // The new item is not added to ListaItensCadastrados, so the cache does not
                    // list it until it is reloaded.
                    ItensNegocio.AtualizaDados(itemNovo);
                    ItensNegocio.Salva();                    
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog loerro = new InformacoesLog();
                loerro.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(loerro);
            }
        }


        /// <summary>
        /// Este método é responsável por selecionar o tipo de Leiaute que será utilizado
        /// </summary>
        /// <param name="entidadeImportacao">Entidade de importação</param>
        /// <returns>Tipo específico da importação</returns>
        private ILayoutArquivo SelecionaTipoLeiaute(EntidadeImportacaoEnum entidadeImportacao)
        {
            // Maps each supported entity to its line parser; any other value gives null, which
            // both LeArquivo overloads treat as unsupported and answer with null.
            ILayoutArquivo tipoEspecifico = null;

            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.DADOS_DS_ITENS_ARQUIVO:
                    tipoEspecifico = new LayoutArquivoGarveDexItem(this.NumeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.DADOS_DS_TARIFAS_ARQUIVO:
                    tipoEspecifico = new LayoutArquivoGarveDexTarifa(this.NumeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.DADOS_DS_TARIFAS_LOJAS_ARQUIVO:
                    tipoEspecifico = new LayoutArquivoGarveDexTarifaLoja(this.NumeroUnidadeNegocio);
                    break;
                default:
                    tipoEspecifico = null;
                    break;
            }
            return tipoEspecifico;
        }


        /// <summary>
        /// Este método é responsável por ler o arquivo informado e retornar a lista de objetos correspondente ao layout selecionado
        /// </summary>
        /// <param name="entidadeImportacao">Entidade de importação</param>
        /// <param name="strArquivo">Arquivo a ser lido</param>
        /// <returns>Lista de objetos de Item ou itens eliminados</returns>
        public List<AbstractTO> LeArquivo(string strArquivo, EntidadeImportacaoEnum entidadeImportacao)
        {
            List<AbstractTO> retorno = null;
            StreamReader stream = null;
            try
            {
                ILayoutArquivo tipoEspecifico = SelecionaTipoLeiaute(entidadeImportacao);                                                  

                List<AbstractTO> itensImportados = new List<AbstractTO>();

                // Entities marked exempt tell DescriptografaArquivo to skip decryption; it returns
                // the reader and the line count used to size progress.
                bool IsentoCriptografia = LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(entidadeImportacao);
                int qtdLinhasArquivo;
                TipoCriptografiaEnum tipoCriptografia;
                SegurancaArquivo fileUtils = new SegurancaArquivo(NumeroUnidadeNegocio);
                stream = fileUtils.DescriptografaArquivo(strArquivo, out tipoCriptografia, out qtdLinhasArquivo, IsentoCriptografia);

                // This check runs after decryption, so an unsupported entity still opens the file;
                // the finally block closes the reader in every case.
                if (tipoEspecifico == null)
                    return null;
                                
                retorno = LeArquivo(stream, qtdLinhasArquivo, entidadeImportacao);
            }
            catch (Exception ex)
            {
                // The error is only logged and null returned, so a caller cannot tell a failure
                // from an unsupported entity by the result.
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.Excessao);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                }
            }

            return retorno;
        }

        /// <summary>
        /// Faz leitura de um arquivo descriptografado
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="qtdLinhasArquivo"></param>
        /// <param name="entidadeImportacao"></param>
        /// <returns></returns>
        private List<AbstractTO> LeArquivo(StreamReader stream, int qtdLinhasArquivo, EntidadeImportacaoEnum entidadeImportacao)
        {
            ILayoutArquivo tipoEspecifico = SelecionaTipoLeiaute(entidadeImportacao);
            string linha = string.Empty;
            List<AbstractTO> itensImportados = new List<AbstractTO>();
            if (tipoEspecifico == null)
                return null;

            // Tag 0054 is a format string; its placeholder is filled with an empty string to form
            // the progress title.
            string titulo = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
            titulo = String.Format(titulo, String.Empty);

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdLinhasArquivo, titulo);

            while ((linha = stream.ReadLine()) != null)
            {
                EstadoImportNegocio.IncrementaProcesso();

                if (tipoEspecifico != null)
                {
                    // The layout returns null for lines it does not turn into an object, and those
                    // lines are skipped.
                    AbstractTO abstractTO = tipoEspecifico.LeLinha(linha, NumeroUnidadeNegocio);

                    if (abstractTO != null)
                    {
                        //Remove registros duplicados, onde os que tem data mais atual prevalecem
                        if (tipoEspecifico is LayoutArquivoGarveDexTarifaLoja)
                        {
                            PrecoFuturoTO novo = abstractTO as PrecoFuturoTO;
                            // Keeps one record per store and tariff, the one with the latest
                            // DataVigencia: a held record with an earlier date is replaced, and a
                            // new line older than a held one is dropped. Example: held day 1, read
                            // day 2, so day 2 replaces it; held day 3, read day 2, so day 2 is
                            // skipped. Two lines with the same date are both kept.
                            AbstractTO datamaisantiga = itensImportados.Find(obj 
                                =>
                                (obj as PrecoFuturoTO).CodigoLoja == novo.CodigoLoja && 
                                (obj as PrecoFuturoTO).CodigoTarifa == novo.CodigoTarifa && 
                                (obj as PrecoFuturoTO).DataVigencia < novo.DataVigencia);
                            if (datamaisantiga != null)
                                itensImportados.Remove(datamaisantiga);
                            else if (itensImportados.Exists(obj => (obj as PrecoFuturoTO).CodigoLoja == novo.CodigoLoja && (obj as PrecoFuturoTO).CodigoTarifa == novo.CodigoTarifa && (obj as PrecoFuturoTO).DataVigencia > novo.DataVigencia))
                                continue;
                        }
                        itensImportados.Add(abstractTO);
                    }
                }
            }
            return itensImportados;
        }

        /// <summary>
        /// Este método obtém a descrição da entidade a ser importada
        /// </summary>
        /// <returns>Descrição da entidade</returns>
        private string DescricaoEntidade()
        {
            // Reads the EntidadeImportacao property, not the entity passed to LeArquivo, so the
            // two must agree for the progress text to match; an unmapped value gives an empty
            // description.
            string descricao = string.Empty;

            switch (EntidadeImportacao)
            {
                case EntidadeImportacaoEnum.DADOS_DS_ITENS_ARQUIVO:
                    descricao = TraducaoAlnolor.TraduzTagCache("110037");
                    break;
                case EntidadeImportacaoEnum.DADOS_DS_TARIFAS_ARQUIVO:
                    descricao = TraducaoAlnolor.TraduzTagCache("110038");
                    break;
                case EntidadeImportacaoEnum.DADOS_DS_TARIFAS_LOJAS_ARQUIVO:
                    descricao = TraducaoAlnolor.TraduzTagCache("110039");
                    break;
                default:
                    descricao = string.Empty;
                    break;
            }

            return descricao;
        }                
        #endregion

        #endregion
    }
}
