/*
 * Imports items and prices from a file that is first decrypted and then parsed by a layout chosen
 * from EntidadeImportacao. The public LeArquivo decrypts the file and picks the layout. It then
 * reads every line into records, keeping only the latest-dated entry per store and tariff for
 * store tariffs. ProcessImportacaoItens drops every item whose code repeats, then saves the rest
 * in batch mode. It updates only the description of known items and gives new ones the first
 * department and zero prices. ProcessImportacaoTarifas writes prices that are already in force
 * straight onto the item and stores later-dated ones as future prices. Caches and business objects
 * are created lazily and reused for the life of the instance. EstadoImportNegocio is used without
 * a null check, so it must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Exportacao;
using Alnolor.MGV7.Negocio.Persistencia;
using System.Linq;

namespace Alnolor.MGV7.Negocio.Importacao
{
    public class ImportacaoGarveDex
    {
        #region FIELDS
        /// <summary>
        /// Registered items keyed by code text. It is filled on first access and cleared by
        /// ProcessImportacaoTarifas.
        /// </summary>
        private IDictionary<string, Comuns.TOs.AbstractTO> FListaItensCadastrados;
        /// <summary>
        /// Future prices keyed by PrecoFuturoTO.MontaChave(). Each newly saved price is added, so a
        /// repeated key in the same run updates the price instead of inserting it again.
        /// </summary>
        private IDictionary<string, PrecoFuturoTO> FListaPrecosFuturosCadastrados;
        private ItemNegocio FItensNegocio;
        private PrecoFuturoNegocio FPrecoFuturo;
        private ConfiguracaoAplicacaoNegocio FConfiguracaoApp;

        #endregion FIELDS

        #region CONSTRUCOR
        /// <summary>
        /// Errors from this import go to a log file with a fixed name, tagged with the business
        /// unit.
        /// </summary>
        public ImportacaoGarveDex(int unidadeNegocio)
        {
            NumeroUnidadeNegocio = unidadeNegocio;
            LogErro = new LogErroImportacao();
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoGarveDex.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion CONSTRUCOR

        #region PROPERTIES
        public EntidadeImportacaoEnum EntidadeImportacao { get; set; }
        protected LogErroImportacao LogErro { get; set; }

        /// <summary>
        /// Loads the dictionary once per instance and disposes the ItemNegocio used to load it.
        /// Later reads return the same dictionary until the backing field is set back to null.
        /// </summary>
        private IDictionary<string, Comuns.TOs.AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    using (ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio))
                        this.FListaItensCadastrados = itemNegocio.SelecionaDicionarioTOs(true);
                }

                return this.FListaItensCadastrados;
            }
        }

        private IDictionary<string, PrecoFuturoTO> ListaPrecoProduto
        {
            get
            {
                if (FListaPrecosFuturosCadastrados == null)
                {
                    using (PrecoFuturoNegocio precoProdutoNegocio = new PrecoFuturoNegocio(this.NumeroUnidadeNegocio))
                        this.FListaPrecosFuturosCadastrados = PrecoFuturoNegocio.SelecionaDicionarioTOs();
                }

                return this.FListaPrecosFuturosCadastrados;
            }
        }

        /// <summary>
        /// One ItemNegocio serves every item and price save, so settings such as SalvarEmLote stay
        /// in force across calls until changed.
        /// </summary>
        private ItemNegocio ItensNegocio
        {
            get
            {
                if (this.FItensNegocio == null)
                {
                    this.FItensNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
                }

                return this.FItensNegocio;
            }
        }

        private PrecoFuturoNegocio PrecoFuturoNegocio
        {
            get
            {
                if (this.FPrecoFuturo == null)
                {
                    this.FPrecoFuturo = new PrecoFuturoNegocio(this.NumeroUnidadeNegocio);
                }

                return this.FPrecoFuturo;
            }
        }

        /// <summary>
        /// Loads the current configuration on first access only. Later changes to the stored
        /// configuration are not seen by this instance.
        /// </summary>
        protected ConfiguracaoAplicacaoNegocio ConfiguracaoApp
        {
            get
            {
                if (FConfiguracaoApp == null)
                {
                    FConfiguracaoApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    FConfiguracaoApp.CarregaConfiguracaoAtual();
                }

                return FConfiguracaoApp;
            }
        }

        public int NumeroUnidadeNegocio { get; set; }
        public EstadoImportacaoNegocio EstadoImportNegocio { get; set; }
        #endregion PROPERTIES

        /// <summary>
        /// Fails before any save if no department exists. Any exception is rethrown to the caller.
        /// </summary>
        public void ProcessImportacaoItens(List<ItemTO> lista)
        {
            try
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");

                bool centralizaDescritivo = true;
                
                // The first department returned becomes the department for every new item.
                DepartamentoTO deptPadrao = null;

                using(DepartamentoNegocio depNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio))
                {
                    var depList = depNegocio.SelecionaTOs();
                    if(depList.Count > 0)
                        deptPadrao = (DepartamentoTO) depList[0];

                } 

                if (deptPadrao == null)
                    throw new Exception("Impossível fazer a importação , pois nenhum departamento foi cadastro!");
                
                //Salvar em Lote
                ItensNegocio.ValidaEntidades = false;
                // SalvaEmLote is called once after the loop, which completes the batch built by
                // the per-item Salva calls.
                ItensNegocio.SalvarEmLote = true;
                
                // Deduplication restarts the progress counters with its own count, so
                // IniciaNovoArquivo is called again before the save loop.
                lista = RemoveItensDuplicados(lista);
                foreach (AbstractTO item in lista)
                {
                    this.EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();

                    this.SalvaItem(item, centralizaDescritivo, deptPadrao);
                }

                //Salvar em Lote
                ItensNegocio.SalvaEmLote();
            }
            catch (Exception ex)
            {
                throw ex;                
            }
        }
        /// <summary>
        /// Removes every occurrence of a repeated code, not just the extra ones. For example, codes
        /// A, B, A leave only B. If a code appears three times, it is logged twice, and the second
        /// Remove finds nothing.
        /// </summary>
        private List<ItemTO> RemoveItensDuplicados(List<ItemTO> itens)
        {
            Dictionary<string,ItemTO> itensAux = new Dictionary<string,ItemTO>();
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), itens.Count, "55001");
            BarraProgresso.CalculaIncremento(itens.Count);
            BarraProgresso.ExibeProgresso("55001", null, false);            
            
            List<string> codigosRemocao = new List<string>();
            foreach (ItemTO item in itens)
            {
                this.EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (!itensAux.ContainsKey(item.Codigo))
                    itensAux.Add(item.Codigo, item);
                else
                {
                    codigosRemocao.Add(item.Codigo);
                }
            }

            foreach (string codigo in codigosRemocao)
            {
                LogErro.GravaLogErro("55551", new string[] { codigo });
                itensAux.Remove(codigo);                
            }
            BarraProgresso.FinalizaProgresso(null);

            return new List<ItemTO>(itensAux.Values);
        }
        /// <summary>
        /// Clearing the item cache makes prices match items as they are stored now, including items
        /// just imported. Turning off batch mode makes each Salva apply at once.
        /// </summary>
        public void ProcessImportacaoTarifas(List<PrecoFuturoTO> lista)
        {
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");
            
            this.FListaItensCadastrados = null;
            ItensNegocio.SalvarEmLote = false;
            foreach (AbstractTO preco in lista)
            {
                this.EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                this.SalvaPreco(preco);
            }
        }
        /// <summary>
        /// A price whose item code is not registered is skipped without a log entry.
        /// </summary>
        private void SalvaPreco(AbstractTO preco)
        {
            try
            {
                PrecoFuturoTO precoFuturo = (PrecoFuturoTO)preco;
                if (this.ListaItensCadastrados.ContainsKey(Convert.ToString(precoFuturo.CodigoItem)))
                {
                    ItemTO item = (ItemTO)this.ListaItensCadastrados[Convert.ToString(precoFuturo.CodigoItem)];
                    decimal precoImportar = precoFuturo.Preco;
                    // With the cents setting on, the file holds cents: 1250 becomes 12.50.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        precoImportar = precoFuturo.Preco / 100;
                    }

                    // A price dated today or earlier goes straight onto the item. A later date, or
                    // a null cached item, falls to the future-price branch.
                    if ((item != null) && (precoFuturo.DataVigencia <= DateTime.Today))
                    {
                        item.Preco = precoImportar;
                        ItensNegocio.NovoRegistro = false;
                        ItensNegocio.AtualizaDados(item);
                        ItensNegocio.AlteraEstadoItemBalanca();
                        ItensNegocio.Salva();
                    }
                    else
                    {
                        String chave = precoFuturo.MontaChave();
                        // A new key is inserted and added to the cache. A known key reuses the
                        // cached record, and only its price is overwritten.
                        if (!ListaPrecoProduto.Keys.Contains(chave))
                        {
                            PrecoFuturoNegocio.NovoRegistro = true;
                            PrecoFuturoNegocio.Entidade = new PrecoFuturoTO() { CodigoItem = precoFuturo.CodigoItem, DataVigencia = precoFuturo.DataVigencia, Preco = precoImportar };
                            PrecoFuturoNegocio.Salva();
                            ListaPrecoProduto.Add(chave, PrecoFuturoNegocio.Entidade);
                        }
                        else
                        {
                            PrecoFuturoNegocio.NovoRegistro = false;
                            PrecoFuturoTO entidade = ListaPrecoProduto[chave];
                            entidade.Preco = precoImportar;
                            PrecoFuturoNegocio.Entidade = entidade;
                            PrecoFuturoNegocio.Salva();
                        }
                        
                    }
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog log = new InformacoesLog();
                log.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(log);
            }
        }
        private void SalvaItem(AbstractTO item, bool centralizaDescritivo, DepartamentoTO deptPadrao)
        {
            try
            {
                ItemTO itemTo = (ItemTO)item;
                ItemTO itemTo2 = new ItemTO();
                // The code is converted to an integer and back, so "00012" matches the cached key
                // "12". A non-numeric code throws a FormatException, which is not caught here and
                // ends ProcessImportacaoItens.
                if (this.ListaItensCadastrados.ContainsKey(Convert.ToInt32(itemTo.Codigo).ToString()))
                {
                    itemTo2 = (ItemTO)this.ListaItensCadastrados[Convert.ToInt32(itemTo.Codigo).ToString()];
                    // An existing item only takes the imported description. Its price and
                    // department stay as stored.
                    itemTo2.Descricao = itemTo.Descricao;
                    ItensNegocio.NovoRegistro = false;
                    ItensNegocio.AtualizaDados(itemTo2);
                    ItensNegocio.Salva();
                }
                else
                {
                    ItensNegocio.NovoRegistro = true;
                    // New items get the default department and zero regular and promotional
                    // prices. Tariff imports set the real prices later.
                    itemTo.CodDepartamento = Convert.ToInt32(deptPadrao.Codigo);
                    itemTo.Preco = 0;
                    itemTo.PrecoPromocional = 0;
                    ItensNegocio.AtualizaDados(itemTo);
                    ItensNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog log1 = new InformacoesLog();
                log1.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(log1);
            }
        }
        /// <summary>
        /// Only the three import kinds named here get a layout. Any other value yields null, which
        /// makes both LeArquivo overloads return null.
        /// </summary>
        private ILayoutArquivo SelecionaTipoLeiaute(EntidadeImportacaoEnum entidadeImportacao)
        {
            ILayoutArquivo layout = null;
            switch (entidadeImportacao)
            {
                case EntidadeImportacaoEnum.ItemQuaneRex:
                    layout = new LayoutArquivoGarveDexItem(NumeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.TarifaQuaneRex:
                    layout = new LayoutArquivoGarveDexTarifa(NumeroUnidadeNegocio);
                    break;
                case EntidadeImportacaoEnum.TarifaLojaQuaneRex:
                    layout = new LayoutArquivoGarveDexTarifaLoja(NumeroUnidadeNegocio);
                    break;
                default:
                    layout = null;
                    break;
            }
            return layout;
        }

        /// <summary>
        /// Decryption runs before the null-layout check, so an unsupported kind still opens the
        /// file. Any exception is logged, and null is returned. The stream is closed in every case.
        /// </summary>
        public List<AbstractTO> LeArquivo(String strArquivo, EntidadeImportacaoEnum entidadeImportacao)
        {
            List<AbstractTO> listaComandoDia = null;
            StreamReader stream = null;
            try
            {
                ILayoutArquivo layout = SelecionaTipoLeiaute(entidadeImportacao);

                // Whether this import kind carries the exemption attribute is passed to decryption
                // along with the file.
                bool possuiIsencaoCriptografia = Comuns.Atributos.LeitorAtributoMGV.PossuiAtributoIsentoDeCriptografia(entidadeImportacao);
                SegurancaArquivo seguranca = new SegurancaArquivo(NumeroUnidadeNegocio);
                TipoCriptografiaEnum tipoUtilizado;
                int qtdLinhasArquivo;
                stream = seguranca.DescriptografaArquivo(strArquivo, out tipoUtilizado, out qtdLinhasArquivo, possuiIsencaoCriptografia);

                if (layout == null)
                    return null;

                listaComandoDia = LeArquivo(stream, qtdLinhasArquivo, entidadeImportacao);
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLog(ex.Message, CategoriaLogAplicacao.Erro, true, true);
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }
            return listaComandoDia;
        }

        /// <summary>
        /// Reads until the end of the stream. The line count is used only as the progress total.
        /// </summary>
        private List<AbstractTO> LeArquivo(StreamReader stream, int qtdLinhasArquivo, EntidadeImportacaoEnum entidadeImportacao)
        {
            ILayoutArquivo layout = SelecionaTipoLeiaute(entidadeImportacao);
            List<AbstractTO> retorno = new List<AbstractTO>();
            if (layout == null)
                return null;

            string cabecalhoDescricao = TraducaoAlnolor.ObtemInstancia().TraduzTag("0054");
            // The translated header is formatted with an empty argument before it is shown.
            cabecalhoDescricao = string.Format(cabecalhoDescricao, string.Empty);  // Removido o acompanhamento do negocio
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), qtdLinhasArquivo, cabecalhoDescricao);

            string linha = string.Empty;
            while ((linha = stream.ReadLine()) != null)
            {
                EstadoImportNegocio.IncrementaProcesso();
                if (layout != null)
                {
                    AbstractTO aux = layout.LeLinha(linha, NumeroUnidadeNegocio);
                    if(aux != null)
                    {
                        // For the same store and tariff, the entry with the latest DataVigencia
                        // wins. If a day-1 entry is followed by a day-5 entry, the first is
                        // removed. In the reverse order, the day-1 line is skipped. Entries with
                        // equal dates are both kept.
                        if (layout is LayoutArquivoGarveDexTarifaLoja)
                        {
                            PrecoFuturoTO novo = aux as PrecoFuturoTO;
                            //A data tem q ser menor do tarifa
                            AbstractTO old = retorno.Find(obj => (obj as PrecoFuturoTO).CodigoLoja == novo.CodigoLoja && (obj as PrecoFuturoTO).CodigoTarifa == novo.CodigoTarifa && (obj as PrecoFuturoTO).DataVigencia < novo.DataVigencia);
                            if (old != null)
                                retorno.Remove(old);
                            else if (retorno.Exists(obj => (obj as PrecoFuturoTO).CodigoLoja == novo.CodigoLoja && (obj as PrecoFuturoTO).CodigoTarifa == novo.CodigoTarifa && (obj as PrecoFuturoTO).DataVigencia > novo.DataVigencia))
                                continue;
                     
                        }
                        retorno.Add(aux);
                    }
                }
            }

            return retorno;
        }

        /// <summary>
        /// Returns a translated label for the current import kind, or an empty string for any other
        /// kind.
        /// </summary>
        private String DescricaoEntidade()
        {
            String descricao = string.Empty;
            switch (this.EntidadeImportacao)
            {
                case EntidadeImportacaoEnum.ItemQuaneRex:
                    descricao = TraducaoAlnolor.TraduzTagCache("110037");
                    break;
                case EntidadeImportacaoEnum.TarifaQuaneRex:
                    descricao = TraducaoAlnolor.TraduzTagCache("110038");
                    break;
                case EntidadeImportacaoEnum.TarifaLojaQuaneRex:
                    descricao = TraducaoAlnolor.TraduzTagCache("110039");
                    break;
                default:
                    descricao = string.Empty;
                    break;
            }
            return descricao;
        }

    }
}
