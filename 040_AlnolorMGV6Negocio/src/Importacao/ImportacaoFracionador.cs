/*
 * Imports fracionador records read from a file. Records whose code is flagged by
 * ListaCodigosDuplicados are dropped, and each such code is logged once. In the IncluirExcluir
 * maintenance mode, stored fracionadores absent from the file are detached from items and handed
 * to the exclusion step. The remaining records are then inserted or updated one at a time. One
 * lazily created FracionadorNegocio and a dictionary of stored records, read once per instance
 * before any save, are shared by every step, and a failure on one record is logged without
 * stopping the loop.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;


namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// Classe responsável pela importação de dados de fracionadores.
    /// </summary>
    internal class ImportacaoFracionador : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Cached business object reused by ProcessaImportacao and every SalvaFracionador call;
        /// NovoRegistro and the data properties are overwritten per record, so it only holds the
        /// state of the record currently being saved.
        /// </summary>
        private FracionadorNegocio FNegocio = null;
        /// <summary>
        /// Lista de Fracionador cadastrados.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaFracionadorCadastrados = null;

        /// <summary>
        /// Instancia do objeto de acesso ao banco responsável pela Importação e Exportação de Fracionador.
        /// </summary>
        private FracionadorNegocio Negocio
        {
            get
            {
                // Created on first access with the base class's connection, so the exclusion step
                // and all saves share one instance.
                if (FNegocio == null)
                {
                    FNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        /// <summary>
        /// Lista de Fracionadors Cadastrados
        /// </summary>
        private IDictionary<string, AbstractTO> ListaFracionadorCadastrados
        {
            get
            {
                // Read from the database once per importer instance and never refreshed, so every
                // insert/update decision compares against the state before the import began;
                // imported codes are looked up exactly as read, without trimming.
                if (FListaFracionadorCadastrados == null)
                {
                    FracionadorNegocio fracionadorNegocio = new FracionadorNegocio(NumeroUnidadeNegocio);
                    fracionadorNegocio.Conexao = ConexaoBD;
                    FListaFracionadorCadastrados = fracionadorNegocio.SelecionaDicionarioTOs();
                }
                return FListaFracionadorCadastrados;
            }
        }

        /// <summary>
		/// Inicializa o objeto <see cref="ImportacaoFracionador"/>
		/// </summary>
		public ImportacaoFracionador(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Errors from this importer go to their own log file, tagged with the business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoFracionador.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            // The first progress phase covers scanning the whole file, duplicates included; Salva
            // later starts a second phase sized to the kept records only.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);

            balancaNegocio.Conexao = ConexaoBD;

            FracionadorNegocio fracionadorNegocio = Negocio;

            Dictionary<string, AbstractTO> listaFracionadorImportados = new Dictionary<string, AbstractTO>();
            // Any code present in this dictionary is excluded for all of its rows: if code 12
            // appears three times, none of the three rows is imported and one log entry is
            // written.
            Dictionary<string, int> dclstCodigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            // Remembers which duplicate codes were already reported, so each one is logged only
            // once.
            Dictionary<string, int> dclstCodigosDuplicadosLogados = new Dictionary<string, int>();

            foreach (FracionadorTO oCodigoBarrasTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                if (dclstCodigosDuplicados.ContainsKey(oCodigoBarrasTO.Codigo))
                {
                    if (!dclstCodigosDuplicadosLogados.ContainsKey(oCodigoBarrasTO.Codigo))
                    {
                        dclstCodigosDuplicadosLogados.Add(oCodigoBarrasTO.Codigo, 0);

                        InformacoesLog informacoesLog = new InformacoesLog();
                        informacoesLog.Codigo = oCodigoBarrasTO.Codigo;
                        informacoesLog.TagOuMensagem = "49505"; //Fracionador com entrada 0 ou com código já existente - Código
                        informacoesLog.InfoAuxiliar = new string[] { oCodigoBarrasTO.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("49505");
                        LogErro.RegistraLog(informacoesLog);
                    }
                }
                else
                {
                    // Kept records are keyed by code; this dictionary also serves as the set of
                    // codes present in the file for the exclusion step.
                    listaFracionadorImportados.Add(oCodigoBarrasTO.Codigo, oCodigoBarrasTO);
                }
            }

            BarraProgresso.FinalizaProgresso();

            #region Verifica a necessidade de excluir os TOs que não estão no arquivo a ser importado

            // Stored fracionadores missing from the file are removed only in this mode; since
            // duplicated rows never enter the imported dictionary, a stored code that appeared
            // only as duplicates counts as missing here too.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Fracionador] == ManutencaoArquivoEnum.IncluirExcluir)
            {
                ExclusaoEntidadesTO exclusaoEntidadeTO = new ExclusaoEntidadesTO();

                exclusaoEntidadeTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaFracionadorCadastrados.Values);
                exclusaoEntidadeTO.ListaEntidadesImportadas = listaFracionadorImportados;
                exclusaoEntidadeTO.TagMensagemExibicao = "49510";
                exclusaoEntidadeTO.NomeTabela = "tbFracionador";
                exclusaoEntidadeTO.NomeColuna = "FRC_CODIGO";

                // Items are detached from the missing codes before ProcessaExclusaoIncluindo
                // receives the same lists.
                DesassociaItem(exclusaoEntidadeTO);

                ProcessaExclusaoIncluindo(exclusaoEntidadeTO, fracionadorNegocio);
            }

            #endregion Verifica a necessidade de excluir os TOs que não estão no arquivo a ser importado

            // Rebuilt from the dictionary so only unique codes reach Salva.
            lstAbstractTO = new List<AbstractTO>(listaFracionadorImportados.Values);

            Salva(lstAbstractTO);
        }

        /// <summary>
        /// Realiza a DesassociaItem dos fracionadores no itens
        /// </summary>
        /// <param name="exclusaoEntidadesTO"></param>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);

            itemNegocio.Conexao = ConexaoBD;

            List<AbstractTO> lstItemTO = null;

            // For each stored code absent from the file, the item list is loaded on first need and
            // passed to DesassociaFracionador; when no code is missing, items are never read.
            foreach (FracionadorTO fracionadorTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(fracionadorTO.Codigo))
                {
                    if (lstItemTO == null)
                        lstItemTO = itemNegocio.SelecionaTOs();

                    itemNegocio.DesassociaFracionador(lstItemTO, fracionadorTO.Codigo);
                }
            }
        }

        /// <summary>
        /// Método que salva o arquivo texto.
        /// </summary>
        /// <param name="lstAbstractTO">Lista que deverá ser salva atraves deste método.</param>
        private void Salva(List<AbstractTO> lstAbstractTO)
        {
            // The progress phase starts only when there is something to save; with an empty list
            // the loop is skipped and FinalizaProgresso still closes the bar.
            if (lstAbstractTO.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "49510");

                BarraProgresso.ExibeProgresso("49510");
                BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            }

            foreach (AbstractTO oAbstractTO in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                SalvaFracionador(oAbstractTO);
            }

            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Salva o fracionador
        /// </summary>
        /// <param name="fracionador"></param>
        private void SalvaFracionador(AbstractTO fracionador)
        {
            FracionadorTO oFracionadorTO;

            try
            {
                oFracionadorTO = (FracionadorTO)fracionador;
                
                FracionadorTO fracionadorTOCadastrado = new FracionadorTO();

                FracionadorNegocio fracionadorNegocio = Negocio;

                bool bFracionadorAlterado = true;
                bool bPermitirSalvar = true;

                // With centralization on for fracionadores, non-empty text is wrapped at 56
                // columns up to NumeroLinhas lines, each line centred, then right-padded to 56
                // with CRLF separators; this runs before the comparison, so the stored text is
                // compared with the formatted version.
                if (!string.IsNullOrEmpty(oFracionadorTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.Fracionador])
                {
                    oFracionadorTO.Dados = Formatacao.InsereQuebraDeLinha(oFracionadorTO.Dados, 56, oFracionadorTO.NumeroLinhas,"\r\n");
                    oFracionadorTO.Dados = Formatacao.AlinharTexto(oFracionadorTO.Dados, 56, TipoAlinhamentoEnum.Centralizado, "\r\n");
                    oFracionadorTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(oFracionadorTO.Dados, 56, "\r\n");
                }

                // Unknown codes become inserts and skip the comparison, so bFracionadorAlterado
                // stays true.
                if (!ListaFracionadorCadastrados.ContainsKey(oFracionadorTO.Codigo))
                {
                    fracionadorNegocio.NovoRegistro = true;
                }
                else
                {
                    fracionadorTOCadastrado = (FracionadorTO)ListaFracionadorCadastrados[oFracionadorTO.Codigo];
                    fracionadorNegocio.NovoRegistro = false;
                    bFracionadorAlterado = FracionadorAlterado(fracionadorTOCadastrado, oFracionadorTO);
                    // For an existing code the business object is loaded with the imported values;
                    // Codigo, Dados and Observacao are assigned below only when the save goes
                    // ahead.
                    fracionadorNegocio.AtualizaDados(oFracionadorTO);
                }

                #region [PVCS - 54230 , 71426]
                // When text-file registration is off for fracionadores, existing records are never
                // updated, while new ones are still inserted.
                if ( !ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Fracionador] && fracionadorNegocio.NovoRegistro == false)
                {
                    bPermitirSalvar = false;
                }
                #endregion [PVCS - 54230 , 71426]

                // Outcomes: new code, saved; existing and unchanged, skipped; existing, changed
                // and registration on, updated; existing with registration off, skipped.
                if (bFracionadorAlterado == true && bPermitirSalvar == true)
                { 
                    fracionadorNegocio.Codigo = oFracionadorTO.Codigo;
                    fracionadorNegocio.Dados = oFracionadorTO.Dados;
                    fracionadorNegocio.Observacao = oFracionadorTO.Observacao;

                    fracionadorNegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                // Validation failures log only the translated message, without the record's code.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception)
            {
                // Any other failure, including a TO that is not a FracionadorTO, logs tag 49501
                // with the code; the exception is swallowed so the remaining records are still
                // saved.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.Codigo = fracionador.Codigo;
                informacoesLog.TagOuMensagem = "49501";
                informacoesLog.InfoAuxiliar = new string[] { fracionador.Codigo };

                LogErro.RegistraLog(informacoesLog);
            }
        }

        /// <summary>
        /// Verifica se o fracionador foi alterado.
        /// </summary>
        /// <param name="fracionadorCadastrado"></param>
        /// <param name="fracionadorTO"></param>
        /// <returns></returns>
        private bool FracionadorAlterado(FracionadorTO fracionadorCadastrado, FracionadorTO fracionadorTO)
        {
            // Only Observacao and Dados are compared, by string equality, so a null and an empty
            // string count as different.
            if (fracionadorCadastrado.Observacao != fracionadorTO.Observacao|| 
                fracionadorCadastrado.Dados != fracionadorTO.Dados)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Descricao da entidade que está sendo importada.
        /// </summary>
        /// <returns></returns>
        protected override string DescricaoEntidade()
        {
            // Entity name passed to IniciaNovoArquivo for each progress phase, taken from the
            // translation cache.
            return TraducaoAlnolor.TraduzTagCache("110005");
        }
    }
}
