using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.Componentes;

namespace Alnolor.MGV7.Negocio.Importacao
{
   /// <summary>
   /// Imports tare records: logs and skips any code repeated in the file, optionally deletes stored
   /// tares absent from it, then saves new or changed ones.
   /// </summary>
   internal class ImportacaoTara : ImportacaoTemplateAbstract   
   {
       private TaraNegocio FTara;        
       private IDictionary<string, AbstractTO> FListaTaraCadastradas;

       public TaraNegocio Negocio
       {
           get
           {
               if (FTara == null)
               {
                   FTara = new TaraNegocio(NumeroUnidadeNegocio);
                   FTara.Conexao = ConexaoBD;
               }

               return FTara;
           }
       }

       /// <summary>
       /// Stored tares keyed by code, loaded once; deletions made during this import do not update
       /// it.
       /// </summary>
       private IDictionary<string, AbstractTO> ListaTaraCadastradas
       {
           get
           {
               if (FListaTaraCadastradas == null)
               {
                   TaraNegocio nTara = new TaraNegocio(NumeroUnidadeNegocio);
                   nTara.Conexao = ConexaoBD;

                   FListaTaraCadastradas = nTara.SelecionaDicionarioTOs();
               }
               return FListaTaraCadastradas;
           }
       }

        private TaraNegocio FTaraNegocio;
        private TaraNegocio TaraNegocio
        {
            get
            {
                if (FTaraNegocio == null)
                {
                    FTaraNegocio = new TaraNegocio(NumeroUnidadeNegocio);
                    FTaraNegocio.Conexao = ConexaoBD;
                }
                return FTaraNegocio;
            }
        }


        public ImportacaoTara(ILayoutArquivo layoutArquivo, int unidadeNegocio) 
            : base (layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoTara.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio DadosBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
            DadosBalanca.Conexao = ConexaoBD;
            TaraNegocio nTara = this.Negocio;
            
            Dictionary<string, AbstractTO> listaTaraSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Every occurrence of a repeated code is dropped, not just the later ones, so none of
            // its records is imported.
            Dictionary<string, int> listaItensDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> listaItensImportados = new Dictionary<string, int>();

            foreach (TaraTO tara in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                if (listaItensDuplicados.ContainsKey(tara.Codigo))
                {
                    // Logs each repeated code only once however many times it occurs.
                    if (!listaItensImportados.ContainsKey(tara.Codigo))
                    {
                        listaItensImportados.Add(tara.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        string t = TraducaoAlnolor.TraduzTagCache("50504");
                        informacoesLog.Codigo = tara.Codigo;
                        informacoesLog.TagOuMensagem = string.Format(t, tara.Codigo);
                        informacoesLog.InfoAuxiliar = new string[] {tara.Codigo};
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("50504");
                        LogErro.RegistraLog(informacoesLog);
                    }
                    continue;
                }

                // Safe from duplicate keys because every repeated code was already skipped above.
                listaTaraSemDuplicidade.Add(tara.Codigo, tara);
            }
            BarraProgresso.FinalizaProgresso(null);

            // Deletion runs only when file maintenance is on for tares; stored tares missing from
            // the file are first unlinked from items, then deleted.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Tara] == ManutencaoArquivoEnum.TODOS)
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
                {
                    foreach (TaraTO TaraTO in ListaTaraCadastradas.Values)
                    {
                        if (!listaTaraSemDuplicidade.ContainsKey(TaraTO.Codigo))
                        {
                            itemNegocio.DesassociarTara(TaraTO.Codigo);
                            nTara.Codigo = TaraTO.Codigo;
                            nTara.FTaraTO = TaraTO;
                            nTara.Exclui();
                        }
                    }
                }
            }

            lstAbstractTO = new List<AbstractTO>(listaTaraSemDuplicidade.Values);

            // Only codes that occur once reach saving.
            this.Salva(lstAbstractTO);
        }

        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;
            List<AbstractTO> lstItensCadastrados = null;

            foreach (TaraTO itemTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(itemTO.Codigo)))
                {
                    if (lstItensCadastrados == null)
                        lstItensCadastrados = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaTara(lstItensCadastrados, itemTO.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "50500");
                BarraProgresso.ExibeProgresso("50500", null, false);
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }
            foreach (AbstractTO abstractTo in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaTara(abstractTo);
            }
            BarraProgresso.FinalizaProgresso(null);
        }

        private void SalvaTara(AbstractTO tara)
        {
            try
            {
                TaraTO taraToImportada = (TaraTO) tara;
                TaraTO taraAntiga = new TaraTO();

                TaraNegocio nTara = this.Negocio;
                bool ehParaSalvar = true;

                if (ListaTaraCadastradas.ContainsKey(taraToImportada.Codigo))
                {
                    taraAntiga = (TaraTO) ListaTaraCadastradas[taraToImportada.Codigo];
                    // An existing tare is saved only when description or weight differ; changes to
                    // maximum tare or tare type alone are not detected.
                    nTara.NovoRegistro = false;
                    ehParaSalvar = this.TaraAlterada(taraAntiga, taraToImportada);
                    // For a new code FTaraTO is not set here, so the fields below write into
                    // whatever FTaraTO the shared TaraNegocio holds.
                    nTara.FTaraTO = taraToImportada;
                }
                else
                {
                    nTara.NovoRegistro = true;
                }

                if (ehParaSalvar)
                {
                    nTara.Codigo = taraToImportada.Codigo;
                    nTara.FTaraTO.Codigo = taraToImportada.Codigo;
                    nTara.FTaraTO.Tara = taraToImportada.Tara;
                    nTara.FTaraTO.Descricao = taraToImportada.Descricao;
                    nTara.FTaraTO.TaraMaxima = taraToImportada.TaraMaxima;
                    nTara.FTaraTO.TipoDeTara = taraToImportada.TipoDeTara;
                    nTara.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = tara.Codigo;
                informacoesLog.TagOuMensagem = "50506";
                informacoesLog.InfoAuxiliar = new string[] { tara.Codigo};
                // The exception message is expected to be a numeric tag; any other text makes this
                // conversion throw out of the catch block.
                informacoesLog.TagInfoMensagem = Convert.ToInt32(ex.Message);
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("50501"), tara.Codigo) + " " + ex.Message);
            }
        }

        private bool TaraAlterada(TaraTO taraCadastrada, TaraTO taraTO)
        {
            if ((taraCadastrada.Descricao != taraTO.Descricao) ||
                 (taraCadastrada.Tara != taraTO.Tara))
                return true;
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.ObtemInstancia().TraduzTag(Convert.ToInt32("110006"));
        }
   }
}
