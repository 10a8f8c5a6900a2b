/*
 * Applies price changes from an import file to items that already exist. Each record is matched by
 * numeric code against a dictionary of registered items that is loaded once. A record is skipped
 * when its price equals the stored one. Otherwise the new price is saved after
 * AlteraEstadoItemBalanca is called. Unknown codes and failures are written, item by item, to a
 * dedicated log file, so one bad record does not stop the rest.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoPrecoAlterado : ImportacaoTemplateAbstract
    {
        private ItemNegocio FNegocio;
        private IDictionary<String, AbstractTO> FListaItensCadastrados;
        
        /// <summary>
        /// Created on first use with the base connection and shared by all items. The public setter
        /// lets another instance be supplied instead.
        /// </summary>
        public ItemNegocio Negocio{ 
            get {
                if (FNegocio == null)
                {
                    FNegocio = new ItemNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = this.ConexaoBD;
                }
                return FNegocio;
            }
            set {
                FNegocio = value;
            } 
        }

        private IDictionary<String, AbstractTO> ListaItensCadastrados
        {
            get
            {
                if (FListaItensCadastrados == null)
                {
                    FListaItensCadastrados = this.Negocio.SelecionaDicionarioTOs(
                        true);
                }
                return FListaItensCadastrados;
            }
        }

        public ImportacaoPrecoAlterado(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoPrecoMgv.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "58511");
                BarraProgresso.ExibeProgresso("58511");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (AbstractTO itemTO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaItem(itemTO);
            }
            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaItem(AbstractTO item)
        {
            try
            {
                ItemTO itemTO = (ItemTO)item;

                // The code goes through Convert.ToInt32, so leading zeros do not matter: "00123"
                // and "123" both become key "123". A non-numeric code throws, and the general
                // catch logs it with tag 58509.
                if (ListaItensCadastrados.ContainsKey(Convert.ToInt32(itemTO.Codigo).ToString()))
                {
                    if (!ItemAlterado((ItemTO)ListaItensCadastrados[Convert.ToInt32(itemTO.Codigo).ToString()], itemTO))
                    {
                        return;
                    }
                    Negocio.Codigo = itemTO.Codigo;
                    Negocio.NovoRegistro = false;

                    // With TrabalharCentavos, the file price is divided by 100, so 1250 becomes
                    // 12.50 before saving. ItemAlterado applies the same division when comparing.
                    if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                    {
                        itemTO.Preco = itemTO.Preco / 100;
                        Negocio.Preco = itemTO.Preco;
                    }
                    else
                    {
                        Negocio.Preco = itemTO.Preco;
                    }
                    Negocio.AlteraEstadoItemBalanca();
                    Negocio.SalvaPrecoAlterado();
                }
                else
                {
                    LogErro.GravaLogErro("58506", new string[] { itemTO.Codigo });
                }
                    
            }
            catch (DadosInvalidosException dEx)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = dEx.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch(ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[]{ex.InfoAuxiliar});
            }
            catch (Exception)
            {
                LogErro.GravaLogErro("58509", new string[] { item.Codigo });
            }
        }

        private Boolean ItemAlterado(ItemTO itemCadastrado, ItemTO itemTO)
        {
            // Divides a local copy, so the comparison leaves itemTO unchanged. SalvaItem divides
            // itemTO.Preco itself only after this check has passed.
            decimal preco = itemTO.Preco;
                    
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.TrabalharCentavos)
                preco = decimal.Divide(preco, 100);

            if (itemCadastrado.Preco != preco)
            {
                return true;
            }
            else
                return false;
        }

        protected override String DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110017");
        }

    }
}
