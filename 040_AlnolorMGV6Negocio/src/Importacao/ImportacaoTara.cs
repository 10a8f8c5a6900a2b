using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using System.Collections;

using Alnolor.MGV6.Comuns.Enums;
namespace Alnolor.MGV6.Negocio.Importacao
{
	class ImportacaoTara: ImportacaoTemplateAbstract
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
		/// Snapshot of the tares in the database, loaded once and used both for deletion and for
		/// change detection in SalvaTara.
		/// </summary>
		private IDictionary<string, AbstractTO> ListaTaraCadastradas
		{
			get
			{
				if (FListaTaraCadastradas == null)
				{
					TaraNegocio negociosTara = new TaraNegocio(NumeroUnidadeNegocio);
					negociosTara.Conexao = ConexaoBD;
					FListaTaraCadastradas = negociosTara.SelecionaDicionarioTOs();
				}
				return FListaTaraCadastradas;
			}
		}

		public ImportacaoTara(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
		{
			LogErro.NomeArquivoLogImportacao = "ErroImportacaoTara.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
		}

		protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
		{
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;
			
			TaraNegocio negociosTara = Negocio;
			
            Dictionary<string, AbstractTO> listaTaraNova = new Dictionary<string, AbstractTO>();
            // A code appearing more than once in the file rejects every occurrence, not just the
            // extra ones; none of them is imported.
            Dictionary<string, int> codigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            Dictionary<string, int> logados = new Dictionary<string, int>();
            foreach(TaraTO taraTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (codigosDuplicados.ContainsKey(taraTO.Codigo))
                {
                    // The duplicate error is logged only once per code, however many times it
                    // repeats.
                    if (!logados.ContainsKey(taraTO.Codigo))
                    {
                        logados.Add(taraTO.Codigo, 0);

                        InformacoesLog InfoLog = new InformacoesLog();
                        InfoLog.Codigo = taraTO.Codigo;
                        InfoLog.TagOuMensagem = "50504";
                        InfoLog.InfoAuxiliar = new string[] { taraTO.Codigo };
                        InfoLog.TagInfoMensagem = Convert.ToInt32("50504");
                        LogErro.RegistraLog(InfoLog);
                    }                    
                }
                else
                {
                    listaTaraNova.Add(taraTO.Codigo, taraTO);
                }
            }
            BarraProgresso.FinalizaProgresso();

            // Only in add-and-delete mode are stored tares that are missing from the file removed.
            // Items are unlinked from such a tare before it is deleted.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Tara] == ManutencaoArquivoEnum.AcrescentarExcluir)
            {
                using (ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio))
                {
                    foreach (TaraTO taraTO in ListaTaraCadastradas.Values)
                    {
                        if (!listaTaraNova.ContainsKey(taraTO.Codigo))
                        {
                            itemNegocio.DesassociarTara(taraTO.Codigo);
                            // The tare to delete is passed through the shared TaraNegocio
                            // instance, the same one SalvaTara reuses, so FTaraTO is left pointing
                            // at it.
                            negociosTara.FTaraTO = taraTO;
                            negociosTara.Exclui();
                        }
                    }
                }
            }
            
            // Only non-duplicate records go on to be saved.
            lstAbstractTO = new List<AbstractTO>(listaTaraNova.Values);
            Salva(lstAbstractTO);
		}

        
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> lstItemCadastradoTO = null;
            
            foreach (TaraTO taraTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(taraTO.Codigo))
                {
                    if (lstItemCadastradoTO == null)
                        lstItemCadastradoTO = itemNegocio.SelecionaTOs();
                    itemNegocio.DesassociaTara(lstItemCadastradoTO, taraTO.Codigo);
                }
            }
        }
        
		private void Salva(List<AbstractTO> lstAbstractTO)
		{
			if (lstAbstractTO.Count > 0)
			{
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "50500");
                BarraProgresso.ExibeProgresso("50500");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
			}

			foreach (AbstractTO taraTO in lstAbstractTO)
			{
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

				SalvaTara(taraTO);
			}
            BarraProgresso.FinalizaProgresso();
		}

		private void SalvaTara(AbstractTO tara)
		{
			try
			{
				TaraTO taraTONovo = (TaraTO)tara;
				TaraTO taraTOCad = new TaraTO();
				TaraNegocio negociosTara = Negocio;
				bool tarasaoDiferente = true;

				if (ListaTaraCadastradas.ContainsKey(taraTONovo.Codigo))
				{
					taraTOCad = (TaraTO)ListaTaraCadastradas[taraTONovo.Codigo];

					// For an existing tare, only changes to description or tare value cause a
					// save; a change to only TaraMaxima or TipoDeTara is ignored.
					negociosTara.NovoRegistro = false;
					tarasaoDiferente = TaraAlterada(taraTOCad, taraTONovo);
					negociosTara.FTaraTO = taraTONovo;
				}
				else
				{
					// For a new record FTaraTO is not replaced here, so the fields below are
					// written onto whatever object the instance already holds.
					negociosTara.NovoRegistro = true;
				}

				if (tarasaoDiferente)
				{
					negociosTara.Codigo = taraTONovo.Codigo;
					negociosTara.FTaraTO.Codigo = taraTONovo.Codigo;
					negociosTara.FTaraTO.Tara = taraTONovo.Tara;
					negociosTara.FTaraTO.Descricao = taraTONovo.Descricao;
                	negociosTara.FTaraTO.TaraMaxima = taraTONovo.TaraMaxima;
                	negociosTara.FTaraTO.TipoDeTara = taraTONovo.TipoDeTara;
					negociosTara.Salva();
				}
			}
			catch (DadosInvalidosException dadoEx)
			{
				InformacoesLog InfoLog = new InformacoesLog();
				InfoLog.Codigo = tara.Codigo;
				InfoLog.TagOuMensagem = "50506";
				InfoLog.InfoAuxiliar = new string[] { tara.Codigo };
				// The message of this exception is expected to be a numeric tag; any other message
				// throws a FormatException out of the catch.
				InfoLog.TagInfoMensagem = Convert.ToInt32(dadoEx.Message);
				LogErro.RegistraLog(InfoLog);
			}
			catch(Exception)
			{
				InformacoesLog InfoLog = new InformacoesLog();
				InfoLog.Codigo = tara.Codigo;
				InfoLog.TagOuMensagem = "50501";
				InfoLog.InfoAuxiliar = new string[] { tara.Codigo };
				LogErro.RegistraLog(InfoLog);
			}	
		}

		private bool TaraAlterada(TaraTO taraCadastrada, TaraTO taraTO)
		{
			if (taraCadastrada.Descricao != taraTO.Descricao ||
			   taraCadastrada.Tara != taraTO.Tara)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		protected override string DescricaoEntidade()
		{
			Comuns.Utils.TraducaoAlnolor traducao = Comuns.Utils.TraducaoAlnolor.ObtemInstancia();

			return traducao.TraduzTag(110006); // Tara

		}
	}
}
