using System;
using Alnolor.Componentes.Logger;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Transactions;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Importacao;
using cloud.zalvivik.LMP.Shared;
using cloud.zalvivik.MGV.Shared;
using Newtonsoft.Json;
using System.Linq;
using System.Xml.Serialization;
using System.ServiceProcess;
using Newtonsoft.Json.Linq;
using System.Reflection;
using cloud.zalvivik.comuns.portable.Static;
using System.Windows.Forms;

namespace Alnolor.MGV7.Negocio.Persistencia
{
	/// <summary>
	/// Classe de negócio ITEM. 
	/// </summary>
	public partial class ItemNegocio : AbstractNegocio, IItemNegocio, IExportaDadosBalancaFTP, IConsultaRelatorioNegocio
	{
		#region MÉTODOS

		#region Métodos Próprios
		/// <summary>
		/// NOTE: NOTE: Valida se os Códigos recebidos do DataWrapper estão corretos;
		/// </summary>
		private void ValidaCodigosEntidades()
		{
			// Each linked code is checked in turn and the first missing record throws with its own
			// message code, so only one error is reported per save.
			if (!VerificaCadastroAssociado<TaraNegocio>(CodTara))
			{
				throw new DadosInvalidosException("8513");
			}
			if (!VerificaCadastroAssociado<CampoExtra1Negocio>(CodCampoExtra1))
			{
				throw new DadosInvalidosException("8507");
			}
			if (!VerificaCadastroAssociado<CampoExtra2Negocio>(CodCampoExtra2))
			{
				throw new DadosInvalidosException("8508");
			}
			if (!VerificaCadastroAssociado<ConservacaoNegocio>(CodConservacao))
			{
				throw new DadosInvalidosException("8514");
			}
			if (!VerificaCadastroAssociado<FornecedorNegocio>(CodFornecedor))
			{
				throw new DadosInvalidosException("8510");
			}
			if (!VerificaCadastroAssociado<FracionadorNegocio>(CodFracionador))
			{
				throw new DadosInvalidosException("8509");
			}
			if (!VerificaCadastroAssociado<ImagemNegocio>(CodImagem))
			{
				throw new DadosInvalidosException("8512");
			}
			if (!VerificaCadastroAssociado<SomNegocio>(CodSom))
			{
				throw new DadosInvalidosException("8511");
			}
			if (!VerificaCadastroAssociado<InformacaoExtraNegocio>(CodInfoExtra))
			{
				throw new DadosInvalidosException("8506");
			}
			// Nutrition codes for the 2004 and 2019 standards are looked up in one table; any
			// other standard is checked against the 333/2011 table, with the same message code
			// either way.
			if (this.PadraoInformacaoNutricional == EnumPadraoInfoNutricional.P_INFORMACAONUTRI_NORMAS_2004 || this.PadraoInformacaoNutricional == EnumPadraoInfoNutricional.P_INFORMACAONUTRI_NORMAS_2019)
			{
				if (!VerificaCadastroAssociado<InformacaoNutricionalNegocio>(CodInfoNutricional))
				{
					throw new DadosInvalidosException("8505");
				}
			}
			else
			{
				if (!VerificaCadastroAssociado<InformacaoNutricional_333_2011Negocio>(CodInfoNutricional))
				{
					throw new DadosInvalidosException("8505");
				}
			}
			if (!VerificaCadastroAssociado<PercentualGlaciamentoNegocio>(CodGlaciamento))
			{
				throw new DadosInvalidosException("117105");
			}
			if (!VerificaCadastroAssociado<CampoExtra3Negocio>(CodCampoExtra3))
			{
				throw new DadosInvalidosException("8086");
			}
			if (!VerificaCadastroAssociado<CampoExtra4Negocio>(CodCampoExtra4))
			{
				throw new DadosInvalidosException("8087");
			}
			if (!VerificaCadastroAssociado<MidiaNegocio>(CodMidia))
			{
				throw new DadosInvalidosException("8088");
			}
		}

		/// <summary>
		/// NOTE: Verifica se o Item tem algum cadastro associado com o cod recebido por parametro.
		/// </summary>
		/// <param name="codigoCadastro">Código do Cadastro.</param>
		/// <typeparam name="T">Objeto Negócio do Cadastro.</typeparam>
		/// <returns>Retorna true caso exista um cadastro associado ou false caso não exista um cadastro.</returns>
		internal bool VerificaCadastroAssociado<T>(int? codigoCadastro) where T : AbstractNegocio
		{
			// A null code means no linked record was chosen, which counts as valid; only a filled
			// code must point to an existing record.
			if (codigoCadastro != null)
			{
				Type t = typeof(T);
				// The business object is built by reflection from the type argument, so T needs a
				// public parameterless constructor and must derive from AcessoBanco for the cast
				// below to succeed.
				object negocio = t.Assembly.CreateInstance(t.FullName);
				((AcessoBanco)negocio).NumeroUnidadeNegocio = NumeroUnidadeNegocio;
				((AbstractNegocio)negocio).Link(this);
				((AbstractNegocio)negocio).Codigo = codigoCadastro.ToString();
				// Link shares this object's context and the unit number is copied over before the
				// lookup, so the check runs against the same business unit as the item.
				return ((AbstractNegocio)negocio).EntidadeExiste();
			}
			return true;
		}

        /// <summary>
        /// Método armazena na tabela de Histórico de produto a alteração de preço promocional.
        /// </summary>
        /// <param name="precoAnterior">Preço anterior</param>
        /// <param name="novoPreco">Preco Novo</param>
        /// <param name="itemCadastrado">Item salvo no banco</param>
        internal void SalvaPrecoPromocional(decimal precoAnterior, decimal novoPreco, ItemTO itemCadastrado)
        {
            // Nothing is saved or logged when the promotional price is unchanged.
            if (precoAnterior != novoPreco)
            {
                ValidaCampoTipoPreco(PrecoPromocional);
            
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@ITN_CODIGO", Codigo);
                parametros[1] = new SqlParameter("@ITN_PROMOCAO", novoPreco);

                Executa("salvarPrecoPromocional", parametros, false);

                // Key 2 of the legend dictionary is the promotional price label; a missing key
                // throws KeyNotFoundException after the new price has already been written.
                Dictionary<int, string> dicLegendaPreco = DicionarioLegendasCached;

                var descricaoAlteracao = string.Format(TraducaoAlnolor.TraduzTagCache(123008), dicLegendaPreco[2], precoAnterior, novoPreco);
                
                // Salva alteração do preço promocional na memória e informa na grid de monitoramento.
                LoggerApp.GeraLog(descricaoAlteracao.Replace("$#$"," "), CategoriaLogAplicacao.MGVMonitoramento, null,
                        Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);

                var hist = new HistPrecoTO
                {
                    DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002680),
                    PrecoAnterior = precoAnterior,
                    PrecoNovo = novoPreco,
                    PrecoAlteradoPorPrecoPromocional = true,
                };

                // The item's own department list is passed, so the history row is written once per
                // department of the saved item.
                AvaliarHistoricoPreco(new[] { hist }.ToList(), itemCadastrado, itemCadastrado.ListaDeptosAssociados);
            }
        }

        /// <summary>
        /// NOTE: Importa os itens através da camada de negócio;
        /// </summary>
        /// <param name="stream"> StreamReader;</param>
        /// <param name="qtdLinhasArquivo">Quantidade de Linhas no Arquivo;</param>
        /// <param name="entidadeImportacao">Entidade de Importação;</param>
        /// <param name="estadoImportacaoNegocio">Interface da Negócio de Estado Importação;</param>
        /// <param name="modoCargaRemota">"True" se modo carga remota estiver habilitado,caso contrário é "False";</param>
        /// <exception cref="ErroSGBDException"> Caso ocorra erro na hora da consulta no banco;</exception>
        /// <exception cref="Exception"> Caso ocorra erro na hora da hora da importação;</exception>
        public void ImportaItens(StreamReader stream, int qtdLinhasArquivo, EntidadeImportacaoEnum entidadeImportacao,
                                 IEstadoImportacaoNegocio estadoImportacaoNegocio, bool modoCargaRemota)
        {
            // The first line is read only to pick the layout; seeking back to the start and
            // discarding the reader's buffer lets Importa read the file from line one again, since
            // ReadLine has already buffered data past the first line.
            string primeiraLinha = stream.ReadLine();
            stream.BaseStream.Seek(0, SeekOrigin.Begin);
            stream.DiscardBufferedData();

            try
            {
                // Verifica se o arquivo é Excel e retorna uma classe correspondente
                ImportacaoItem imp = new ImportacaoItem(ImportacaoItem.SelecionaTipoLeiauteItem(primeiraLinha, entidadeImportacao,
                                                        NumeroUnidadeNegocio), NumeroUnidadeNegocio)
                {
                    EntidadeImportacao = entidadeImportacao
                };
                if (imp != null)
                {
                    if (entidadeImportacao == EntidadeImportacaoEnum.ItemTX)
                    {
                        // Only TXITENS.TXT sets this flag, and only in the TXITENS standard.
                        imp.ImportacaoTxItens = ConfiguracaoApp.FConfiguracaoAplicacaoTO.PadraoItem == TipoArquivoItemEnum.TXITENS;
                    }
                    imp.EstadoImportNegocio = estadoImportacaoNegocio;
                    try
                    {
                        AbreConexao();
                        // The importer shares this object's open connection for the whole file, so
                        // the connection must stay open between calls; the finally block restores
                        // disconnected mode and closes it even when the import fails.
                        TrabalharDesconectado = false;

                        imp.ConexaoBD = Conexao;
                        imp.Importa(stream, qtdLinhasArquivo);
                    }
                    finally
                    {
                        TrabalharDesconectado = true;
                        FinalizaConexao();
                    }
                }
            }
            finally
            {
                // The stream is closed on every path, including when choosing the layout or
                // opening the connection throws, so the caller must not reuse it afterwards.
                stream.Close();
            }
        }

        /// <summary>
        /// NOTE: Verifica se os Campos Obrigatórios para o cadastro do Item foram preenchidos;
        /// </summary>
        /// <returns>Retorna True caso todos os campos Obrigatórios estejam preenchidos ou False caso algum campo Obrigatório não esteja.</returns>
        private bool CamposObrigatoriosPreenchidos()
        {
            // Zero is accepted for prices and shelf life; only negative values, a blank code or a
            // department code of zero or less fail. Codigo must not be null, or Trim throws.
            return !(Codigo.Trim().Equals(string.Empty) ||
                     Preco < 0 ||
                     PrecoPromocional < 0 || 
                     CodDepartamento <= 0 ||
                     DiasValidade < 0);
        }

        /// <summary>
        /// NOTE: Verifica se o preco futuro foi alterado e altera algumas propriedades do historico de preco do item em questao;
        /// </summary>
        /// <param name="retorno">Historico de preco a ser avaliado pelo metodo;</param>
        private void VerificaAlteracaoPrecoFuturo(HistPrecoTO retorno)
        {
            if (FPrecoFuturoAlterado)
            {
                retorno.PrecoAlteradoPorPrecoFuturo = true;
                retorno.DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002681);
                retorno.DescricaoPrecoFuturo = DescricaoPrecoFuturo;
            }
        }

        /// <summary>
        /// NOTE: metodo que cria um <see cref="HistPrecoTO"/> de acordo com os parametros passados para o metodo. 
        /// Parametros sao usados de acordo com qual preco esta sendo analisado;
        /// </summary>
        /// <param name="indiceCache">Parametro do preco atual na cache</param>
        /// <param name="textoDefault">Texto que representa o preco atual. Sera substituido de acordo com a cache se ela possuir o indice</param>
        /// <param name="precoAnterior">Preco completo anterior do item</param>
        /// <param name="novoPreco">Preco completo atual do item</param>
        /// <returns><see cref="HistPrecoTO"/></returns>
        private HistPrecoTO ProcessarAlteracaoHistoricoPreco3(int indiceCache, string textoDefault, decimal precoAnterior,
                                                              decimal novoPreco)
        {
            var retorno = new HistPrecoTO();

            // The flag is set twice; setting it once has the same effect.
            retorno.PrecoAlteradoPorPreco3 = true;
            // The cached legend text for the price slot wins; the default text is used only when
            // the cache has no entry for that index.
            retorno.DescricaoPreco = DicionarioLegendasCached.ContainsKey(indiceCache) ? DicionarioLegendasCached[indiceCache] : textoDefault;
            retorno.PrecoAnterior = precoAnterior;
            retorno.PrecoNovo = novoPreco;
            retorno.PrecoAlteradoPorPreco3 = true;

            return retorno;
        }

        /// <summary>
        /// NOTE: metodo que analisa os precos alterados pelo item se a loja possuir o 3 Precos Preco Unidade via leiaute de balanca ativo
        /// </summary>
        /// <param name="retorno">Lista do <see cref="HistPrecoTO"/> de retorno</param>
        private void AnalisarAlteracaoPrecoHistorico3PrecosAtivo(List<HistPrecoTO> retorno)
        {
            // Index 1, 2 and 3 select the legend for regular, promotional and third price
            // respectively.
            if (VerificaTresPrecosAtivoCached)
            {
                if (FAlterouPreco)
                {
                    retorno.Add(ProcessarAlteracaoHistoricoPreco3(1,
                        TraducaoAlnolor.TraduzTagCache("114078") /*texto referente ao campo Preco*/, FPrecoAntigoDecimal,
                        Preco));
                }

                if (FAlterouPrecoPromocional)
                {
                    retorno.Add(ProcessarAlteracaoHistoricoPreco3(2,
                        TraducaoAlnolor.TraduzTagCache(2002680) /*texto referente ao campo Preco Promocional*/, FPrecoPromocionalAntigoDecimal,
                        PrecoPromocional));
                }

                if (FAlterouPreco3)
                {
                    retorno.Add(ProcessarAlteracaoHistoricoPreco3(3,
                        TraducaoAlnolor.TraduzTagCache(2002779) /*texto referente ao campo Preco 3*/, FPreco3AntigoDecimal, Preco3));
                }
                else
                    retorno = null;
            }
        }

        /// <summary>
        /// NOTE: metodo verifica todos os precos alterados na manutencao.
        /// </summary>
        /// <returns>Lista contendo os precos alterados/modificados durante a ediçao<see cref="HistPrecoTO"/></returns>
        private List<HistPrecoTO> VerificaHistoricoAlteracaoPreco()
        {
            List<HistPrecoTO> retorno = null;
            // Returns null, not an empty list, when no price changed; callers must check for null.
            if (!FAlterouPreco && !FAlterouPrecoPromocional && !FAlterouPreco3)
                return null;
            retorno = new List<HistPrecoTO>();

            if (VerificaTresPrecosAtivoCached)
            {
                AnalisarAlteracaoPrecoHistorico3PrecosAtivo(retorno);
            }
            else
            {
                var precoFuturo = new HistPrecoTO();

                if (FAlterouPrecoPromocional)
                {
                    precoFuturo.PrecoAlteradoPorPrecoPromocional = true;
                    // When a previous promotional price existed, the new value falls back to the
                    // regular price once the promotion is cleared. For example, an old promotional
                    // price of 8.00, a new one of 0 and a regular price of 10.00 give 8.00 ->
                    // 10.00.
                    if (FPrecoPromocionalAntigoDecimal > 0)
                    {
                        precoFuturo.DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002680);
                        precoFuturo.PrecoAnterior = FPrecoPromocionalAntigoDecimal;
                        precoFuturo.PrecoNovo = PrecoPromocional > 0 ? PrecoPromocional : Preco;
                    }
                    else
                    {
                        precoFuturo.DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002680);
                        precoFuturo.PrecoAnterior = FPrecoAntigoDecimal;
                        precoFuturo.PrecoNovo = PrecoPromocional;
                    }

                    retorno.Add(precoFuturo);
                }
                else if (FAlterouPreco && PrecoPromocional <= 0)
                {
                    precoFuturo.PrecoAlteradoManualmente = true;
                    precoFuturo.DescricaoPreco = TraducaoAlnolor.TraduzTagCache("114078");
                    precoFuturo.PrecoAnterior = FPrecoAntigoDecimal;
                    precoFuturo.PrecoNovo = Preco;

                    retorno.Add(precoFuturo);
                }
                else
                    return null;
            }

            // A future price overrides the description only in single-price mode; in three-price
            // mode each entry keeps its slot legend.
            if (retorno != null && retorno.Count > 0 && FPrecoFuturoAlterado)
            {
                foreach (var hist in retorno)
                {
                    hist.PrecoAlteradoPorPrecoFuturo = true;
                    hist.DescricaoPrecoFuturo = DescricaoPrecoFuturo;
                    if (!VerificaTresPrecosAtivoCached)
                        hist.DescricaoPreco = TraducaoAlnolor.TraduzTagCache(2002681);
                }
            }
            return retorno;
        }

        /// <summary>
        /// NOTE: metodo que recebe os precos alterados <see cref="HistPrecoTO"/> e salva o historico de alteracao
        /// para cada departamento do item.
        /// </summary>
        /// <param name="listahistPrecoTO">Lista de precos a serem analisados</param>
        /// <param name="itemTO">Objeto que representa o item que esta sendo alterado os precos</param>
        /// <param name="listaDeptos">Lista de departamentos do item que esta sendo alterado</param>
        private void AvaliarHistoricoPreco(List<HistPrecoTO> listahistPrecoTO, ItemTO itemTO, List<DeptosItemTO> listaDeptos = null)
        {

            foreach (var hist in listahistPrecoTO)
            {
                if (hist == null) continue;
                hist.DataAlteracao = DateTime.Now;
                // Codigo must be numeric here, or Convert.ToInt32 throws before any history row is
                // saved.
                hist.CodigoItem = Convert.ToInt32(Codigo);
                hist.DescritivoItem = Descricao;
                hist.CodOperador = InformacoesMGV.CodigoUsuarioCorrente;
                hist.NomeOperador = InformacoesMGV.UsuarioLogado;
                hist.Codigo_Departamento = itemTO.CodDepartamento;
                hist.DescritivoDepartamento = itemTO.DescricaoDepartamento;

                // The variation is left unset when there was no previous price, which avoids a
                // division by zero. For example, 10.00 -> 12.50 gives (2.50 * 100) / 10.00 = 25%.
                if (hist.PrecoAnterior > 0)
                    hist.PercentualVariacao = ((hist.PrecoNovo - hist.PrecoAnterior) * 100) / hist.PrecoAnterior;

                using (var historicoNegocio = new HistPrecoNegocio(NumeroUnidadeNegocio))
                using (var deptosNegocio = new DeptosItemNegocio(NumeroUnidadeNegocio))
                {
                    var listaDepartamentos = new List<DeptosItemTO>();
                    if (listaDeptos == null)
                    {
                        // When no list is passed, the item's own department list is rebuilt, which
                        // also adds the main department if it is not already there.
                        PreencheListaDepartamento();
                        listaDepartamentos = FListaDeptosAssociados;
                    }
                    else
                    {
                        listaDepartamentos = listaDeptos;
                    }

                    foreach (var deptoItem in listaDepartamentos)
                    {
                        HistPrecoTO histAux = new HistPrecoTO();
                        // Each department gets its own copy, so changing the department fields
                        // does not change the shared entry or the other departments' rows.
                        MetodosShared.CopiaPropriedades(hist, histAux);

                        using (var depto = new DepartamentoNegocio(NumeroUnidadeNegocio))
                        {
                            depto.Localiza(deptoItem.CodigoDepto);
                            histAux.DescritivoDepartamento = depto.Descricao;
                            histAux.Codigo_Departamento = deptoItem.CodigoDepto;
                        }

                        if (historicoNegocio.SalvarAlteracaoPreco(histAux))
                        {
                            // Smart promotion checks run only for regular or promotional price
                            // changes, only for rows that were saved, and only when the feature is
                            // active.
                            if (!histAux.PrecoAlteradoPorPreco3)
                            {
                                if (FuncionalidadesSistemaNegocio.FuncionalidadeAtiva(FuncionalidadesSistemaEnum.EWORKS_CORE))
                                {
                                    using (var inteligenciaNegocio = new PromocoesInteligentesNegocio(NumeroUnidadeNegocio))
                                    {
                                        inteligenciaNegocio.VerificaESalvaPromocaoInteligente(histAux, itemTO);
                                    }
                                }
                            }
                                
                        }    
                    }
                }
            }
        }

        /// <summary>
        /// NOTE: O método efetua a inserção de um novo Item dentro da lista de Transação;
        /// </summary>
        /// <exception cref="Exception"> Caso ocorra alguma exceção durante a execução;</exception>
        private void RegistraItemUnico()
        {
            var transacao = TransactionFacade.ObtemInstancia(this);
            try
            {
                AbreConexao();
                // The item row and all its links, meaning departments, suppliers, tares and
                // disabled scales, are written in one transaction; any failure rolls all of them
                // back.
                transacao.BeginTransaction();
                base.Insere();
                transacao.Fabrica<DeptosItemNegocio>(NumeroUnidadeNegocio).SalvaListaDeptosItem(FListaDeptosAssociados,
                    Convert.ToInt32(Codigo));
                using (var fornNegocio = transacao.Fabrica<FornecedorItemNegocio>(NumeroUnidadeNegocio))
                {
                    fornNegocio.SalvaListaFornecedoresItem(FListaFornecedoresAssociados, Convert.ToInt32(Codigo));
                }
                using (var taraNegocio = transacao.Fabrica<TaraItemNegocio>(NumeroUnidadeNegocio))
                {
                    taraNegocio.SalvaListaTarasItem(FListaTarasAssociadas, Convert.ToInt32(Codigo));
                }
                using (var bdNegocio = transacao.Fabrica<BalancaItemDesativadoNegocio>(NumeroUnidadeNegocio))
                {
                    bdNegocio.SalvaListaDeItensDesativados(FlistaBalancasDesativadas, Convert.ToInt32(Codigo));
                }

                transacao.CommitTransaction();
                // The monitor log is written only after the commit, so a rolled-back insert is
                // never logged as saved.
                var descricaoAlteracao = string.Format(TraducaoAlnolor.TraduzTagCache(116861), Codigo, Descricao, Preco);

                if (PrecoPromocional > 0)
                {
                    descricaoAlteracao += $" | Preço promocional: {PrecoPromocional}";
                }

                LoggerApp.GeraLog(descricaoAlteracao.Replace("$#$", " "), CategoriaLogAplicacao.MGVMonitoramento, null,
                        Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
            }
            catch (Exception ex)
            {

                // When check digits are in use, the code goes back to its form without the digit,
                // so the user can edit and retry.
                if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.UtilizaDv)
                {
                    // NOTE: volta o código para ser editado e utilize sem dv
                    Codigo = CodigoSemDV;
                }


                transacao.RollBackTransaction();
                LoggerApp.GeraLog(CategoriaLogAplicacao.MGVPersistencia, ex, GetType().ToString()
                    , MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (ex is SqlException)
                {
                    // SQL errors are turned into a readable message for the form; other errors
                    // keep their own message.
                    MensagemErroCadastro = TransformaErroSGBD.GetErrorCode(ex as SqlException);
                }
                else
                {
                    MensagemErroCadastro = ex.Message;
                }
                // Rethrowing with "throw ex" resets the stack trace to this point.
                throw ex;
            }
            finally
            {
                FinalizaConexao();
            }
        }

        /// <summary>
        /// NOTE: O método realiza a inserção de um novo Item;
        /// </summary>
        internal override void Insere()
        {
            // Cria a lista de Departamentos
            PreencheListaDepartamento();
            // Duplicates are removed before anything else adds to the lists, so each department is
            // saved once.
            ExcluiDepartamentosDuplicados();
            // Cria a lista de Fornecedores
            PreencheListaFornecedor();
            // Cria a lista de Taras
            PreencheListaTara();

            // Batch mode only buffers the row, so the links are not written here.
            if (SalvarEmLote)
            {
                //Usado somente na importação de cadastro
                ArmazenaNoDataTableEmLote();
            }
            else
            {
                RegistraItemUnico();
            }
        }

        /// <summary>
        /// NOTE: Cria a lista de DeptosItemTO que será usada no metodo Insere()
        /// para inserir os departamentos de um item na tabela DEPTOSITEM;
        /// </summary>
        private void PreencheListaDepartamento()
        {
            DeptosItemTO deptoItem = null;
            if (FListaDeptosAssociados != null)
            {
                // The main department is added only when the list does not already hold it, so
                // repeat calls do not duplicate it.
                deptoItem = FListaDeptosAssociados.Find(obj => obj.CodigoDepto == CodDepartamento);
            }
            else
            {
                // After the list is loaded here, deptoItem stays null, so the main department is
                // always appended, even if the loaded list already has it.
                FListaDeptosAssociados = GetListaDeptosAssociados(); 
            }

            if (deptoItem == null)
            {
                var deptosTO = new DeptosItemTO
                    {
                        CodigoDepto = CodDepartamento,
                        CodigoItem = Convert.ToInt32(Codigo)
                    };
                FListaDeptosAssociados.Add(deptosTO);
            }
        }

        /// <summary>
        /// NOTE: Cria a lista de FornecedorItemTO que será usada no metodo Insere()
        /// para inserir os fornecedores de um item na tabela FORNECEDORITEM;
        /// </summary>
        private void PreencheListaFornecedor()
        {
            if (FListaFornecedoresAssociados == null)
            {
                FListaFornecedoresAssociados = new List<FornecedorItemTO>();
            }

            if (CodFornecedor != null)
            {
                var fornecedor = FListaFornecedoresAssociados.Find(obj => obj.CodigoDoFornecedor == CodFornecedor);

                if (fornecedor == null)
                {
                    var fornecedorItemTO = new FornecedorItemTO
                    {
                        CodigoDoFornecedor = CodFornecedor.Value,
                        CodigoItem = Convert.ToInt32(Codigo)
                    };
                    FListaFornecedoresAssociados.Add(fornecedorItemTO);                   
                }
                // The list is kept as it is when a supplier is set; only missing entries are
                // added.
                return;
            }
            else if (FListaFornecedoresAssociados.Count != 0)
            {
                // CodFornecedor is null here, so only entries whose supplier code equals null are
                // removed.
                FListaFornecedoresAssociados.RemoveAll(obj => obj.CodigoDoFornecedor == CodFornecedor);
            }
        }

        /// <summary>
        /// NOTE: Cria a lista de TaraItemTO que será usada no metodo Insere()
        /// para inserir as taras de um item na tabela TARAITEM;
        /// </summary>
        private void PreencheListaTara()
        {
            if (FListaTarasAssociadas == null)
            {
                FListaTarasAssociadas = new List<TaraItemTO>();
            }

            if (CodTara != null)
            {
                var tara = FListaTarasAssociadas.Find(obj => obj.CodigoDaTara == CodTara);
                if (tara == null)
                {
                    var taraItemTO = new TaraItemTO
                    {
                        CodigoDaTara = CodTara.Value,
                        CodigoItem = Convert.ToInt32(Codigo)
                    };
                    FListaTarasAssociadas.Add(taraItemTO);
                }
            }
            else if (FListaTarasAssociadas.Count != 0)
            {
                // CodTara is null here, so only entries whose tare code equals null are removed.
                FListaTarasAssociadas.RemoveAll(obj => obj.CodigoDaTara == CodTara);
            }
        }

        /// <summary>
        /// NOTE: Remove os departamentos duplicados da lista que será usada para saber a lista de departamentos associados ao item
        /// </summary>
        private void ExcluiDepartamentosDuplicados()
        {
            if (FListaDeptosAssociados != null && FListaDeptosAssociados.Count > 1)
            {
                List<DeptosItemTO> listaNova = new List<DeptosItemTO>();
                foreach (var item in FListaDeptosAssociados)
                {
                    // The first entry for each department code is kept, and the original order is
                    // preserved.
                    if (listaNova.Find(p => p.CodigoDepto == item.CodigoDepto) == null)
                    {
                        listaNova.Add(item);
                    }
                }
                FListaDeptosAssociados = listaNova;
            }
        }

		#endregion
       
		#endregion

	}
}
