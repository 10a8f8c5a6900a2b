#region
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
#endregion
namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Hooks into ImportacaoTemplateAbstract by overriding ProcessaImportacao and
    /// DescricaoEntidade. ConexaoBD and NumeroUnidadeNegocio come from the base and must be set
    /// before either lazy property is first read, because both copy them at creation.
    /// </summary>
    internal class ImportacaoMensagens : ImportacaoTemplateAbstract
    {
        #region Campos

        /// <summary>
        /// Backing field for Negocio; it stays null until first use.
        /// </summary>
        private MensagemPublicitariaNegocio FNegocio;
        /// <summary>
        /// Stored messages keyed by code. The dictionary is filled on the first read of
        /// ListaMensagensCadastradas and never refreshed, so messages saved during this run do not
        /// appear in it.
        /// </summary>
        private IDictionary<string, AbstractTO> FListaMensagensCadastradas;

        #endregion

        #region Propriedades

        private MensagemPublicitariaNegocio Negocio
        {
            get
            {
                // Created once per importer. The same instance, with its NovoRegistro,
                // MensagemPublicitaria and ListaLinha, is reused and overwritten for every message
                // saved.
                if (FNegocio == null)
                {
                    FNegocio = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> ListaMensagensCadastradas
        {
            get
            {
                if (FListaMensagensCadastradas == null)
                {
                    // Loads the list through its own business object instead of going through the
                    // shared Negocio instance.
                    MensagemPublicitariaNegocio mensagem = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
                    mensagem.Conexao = ConexaoBD;

                    FListaMensagensCadastradas = mensagem.SelecionaDicionarioTOs();
                }
                return FListaMensagensCadastradas;
            }
        }

        #endregion

        #region Construtor

        public ImportacaoMensagens(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            // Set here so every error logged during this import goes to the messages log file for
            // this business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoMensagens.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Metodos

        #region Protected

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // First progress phase, with one step per record read, covering the duplicate
            // filtering; Salva starts a second phase for the records actually saved.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio balanca = new BalancaNegocio(NumeroUnidadeNegocio);
            balanca.Conexao = ConexaoBD;

            MensagemPublicitariaNegocio mensagemNegocio = Negocio;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Every copy of a flagged code is excluded, so no version of a repeated code is
            // imported.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            // Remembers which flagged codes were already logged, so a code repeated three times
            // produces one log entry, not three.
            Dictionary<string, int> listaDuplicadosImportados = new Dictionary<string, int>();

            foreach (AbstractTO mensagem in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                // Example: if ListaCodigosDuplicados flags code 2 among the records 1, 2, 2, only
                // code 1 is kept and code 2 is logged once.
                if (listaCodigosDuplicados.ContainsKey(mensagem.Codigo))
                {
                    if (!listaDuplicadosImportados.ContainsKey(mensagem.Codigo))
                    {
                        listaDuplicadosImportados.Add(mensagem.Codigo, 0);
                        LogErro.GravaLogErro("54500", new string[] { mensagem.Codigo });
                    }
                    continue;
                }
                // Dictionary.Add throws on a key already present, so this relies on every repeated
                // code being among those flagged above.
                listaRegistroSemDuplicidade.Add(mensagem.Codigo, mensagem);
            }
            BarraProgresso.FinalizaProgresso();

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Mensagem] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusao = new ExclusaoEntidadesTO();
                exclusao.ListaEntidadesCadastradas = new List<AbstractTO>(ListaMensagensCadastradas.Values);
                exclusao.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaRegistroSemDuplicidade.Values);
                exclusao.TagMensagemExibicao = "54507";
                exclusao.NomeTabela = "tbMensagem";
                exclusao.NomeColuna = "MSG_CODIGO";

                // DesassociaBalanca is called before ProcessaExclusaoIncluindo, with the same
                // exclusion data and the shared business object.
                DesassociaBalanca(exclusao, mensagemNegocio);

                ProcessaExclusaoIncluindo(exclusao, Negocio);
            }

            // Saving runs whatever the maintenance setting is.
            Salva(listaRegistroSemDuplicidade);
        }
        #endregion

        #region Private

        /// <summary>
        /// Runs the second progress phase and saves each deduplicated message in dictionary order.
        /// With no records the phase is not started, but FinalizaProgresso is still called.
        /// </summary>
        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "54507");
                BarraProgresso.ExibeProgresso("54507");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }
            foreach (AbstractTO mensagem in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaMensagem(mensagem);
            }
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// A code not in the stored dictionary is inserted. A stored code is rewritten only when
        /// its header or its lines differ; a rewrite first deletes every stored line, then saves
        /// the header with the imported lines.
        /// </summary>
        private void SalvaMensagem(AbstractTO mensagem)
        {
            try
            {
                MensagemPublicitariaTO mensagemImportada = (MensagemPublicitariaTO)mensagem;
                MensagemPublicitariaTO mensagemTO = new MensagemPublicitariaTO();

                MensagemPublicitariaNegocio mensagemNegocio = Negocio;
                MensagemLinhaNegocio mensagemLinhaNegocio = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
                mensagemLinhaNegocio.Conexao = ConexaoBD;
                // Both flags start true so that a new message is always written.
                bool objetoBancoAlterado = true;
                bool linhaMensagemAlterada = true;

                #region Cria Mensagem

                // The lookup uses the snapshot taken on first access, not the current table.
                if (!ListaMensagensCadastradas.ContainsKey(mensagem.Codigo))
                {
                    mensagemNegocio.NovoRegistro = true;
                }
                else
                {
                    mensagemTO = (MensagemPublicitariaTO)ListaMensagensCadastradas[mensagemImportada.Codigo];
                    mensagemNegocio.NovoRegistro = false;
                    objetoBancoAlterado = MensagemAlterada(mensagemTO, mensagemImportada);
                    // Lines are compared separately from the header, so a change in either one
                    // triggers the rewrite.
                    linhaMensagemAlterada = ExisteDiferencaLinhas(mensagemTO.ListaMensagemLinha, mensagemImportada.ListaMensagemLinha);
                    mensagemNegocio.AtualizaDados(mensagemTO);
                }

                #endregion

                if (objetoBancoAlterado || linhaMensagemAlterada)
                {
                    //Deleta as linhas antigas
                    if (mensagemTO != null && mensagemTO.ListaMensagemLinha != null)
                    {
                        foreach (MensagemLinhaTO mensagemLinha in mensagemTO.ListaMensagemLinha)
                        {
                            // One line business object is reused: Codigo and MensagemLinha are set
                            // for each stored line before Exclui.
                            mensagemLinhaNegocio.Codigo = mensagemLinha.Codigo;
                            mensagemLinhaNegocio.MensagemLinha = mensagemLinha;
                            mensagemLinhaNegocio.Exclui();
                        }
                    }

                    //Insere as mensagens novas
                    mensagemNegocio.MensagemPublicitaria = mensagemImportada;
                    // ToArray copies the imported lines into a new array for the save.
                    mensagemNegocio.ListaLinha = mensagemImportada.ListaMensagemLinha.ToArray();

                    mensagemNegocio.Salva();
                }
            }
            catch (DadosInvalidosException dadosInvalidosException)
            {
                // Validation failures are logged with their translated text. Any other exception
                // is logged with the message code and its own text. In both cases the loop in
                // Salva continues with the next message.
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = dadosInvalidosException.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("54505"), mensagem.Codigo) + " " + ex.Message);
            }
        }

        /// <summary>
        /// Compares only Codigo and Observacao, using string == (ordinal and case-sensitive).
        /// </summary>
        private bool MensagemAlterada(MensagemPublicitariaTO mensagemCadastrada, MensagemPublicitariaTO mensagemTO)
        {
            bool alterada = false;
            if (mensagemCadastrada.Codigo != mensagemTO.Codigo || mensagemCadastrada.Observacao != mensagemTO.Observacao)
            {
                alterada = true;
            }
            return alterada;
        }

        /// <summary>
        /// Returns true as soon as the line counts differ or a stored line has no equal line in the
        /// file. Equality checks only NumeroDaLinha, Descricao, CodMsgPublicitaria and Ativado.
        /// </summary>
        private bool ExisteDiferencaLinhas(List<MensagemLinhaTO> listaLinhasCadastrada, List<MensagemLinhaTO> listaLinhasArquivo)
        {
            bool dadoLinhaExistente = false;
            // Stored lines with an empty Codigo are dropped before counting. FindAll builds a new
            // list, so the caller's list is not changed. Example: 3 stored lines, one without
            // Codigo, against 2 file lines give equal counts, so the field-by-field search runs.
            listaLinhasCadastrada = listaLinhasCadastrada.FindAll(LinhaContemDados);

            //Verifica se o número de linhas é igual entre a mensagem cadastrada e a mensagem nova.
            if (listaLinhasCadastrada.Count != listaLinhasArquivo.Count)
            {
                return true;
            }
            //Se o número de linhas forem iguais verifica se existe diferença entre os dados das linhas.
            foreach (MensagemLinhaTO mensagemLinhaBanco in listaLinhasCadastrada)
            {
                dadoLinhaExistente = false;
                foreach (MensagemLinhaTO mensagemLinhaArquivo in listaLinhasArquivo)
                {
                    if (mensagemLinhaBanco.NumeroDaLinha == mensagemLinhaArquivo.NumeroDaLinha &&
                        mensagemLinhaBanco.Descricao == mensagemLinhaArquivo.Descricao &&
                        mensagemLinhaBanco.CodMsgPublicitaria.Equals(mensagemLinhaArquivo.CodMsgPublicitaria) &&
                        mensagemLinhaBanco.Ativado.Equals(mensagemLinhaArquivo.Ativado)
                        )
                    {
                        dadoLinhaExistente = true;
                        break;
                    }
                }
                if(!dadoLinhaExistente)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Predicate for FindAll above: a stored line counts only when its Codigo is not null or
        /// empty.
        /// </summary>
        private static bool LinhaContemDados(MensagemLinhaTO linha)
        {
            return !string.IsNullOrEmpty(linha.Codigo);
        }

        #endregion

        #region Sobrescritos

        /// <summary>
        /// Translated entity name shown in the progress state of both phases.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110010");
        }
        #endregion
        #endregion

    }
}
