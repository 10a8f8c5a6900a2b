/*
 * Imports advertising messages. ProcessaImportacao receives the parsed records and drops every
 * code that appears more than once. In Direto mode it then hands stored messages absent from the
 * file to the inherited deletion steps, and finally saves each remaining message. Stored messages
 * are read once into a dictionary keyed by code, and each imported message is compared with it so
 * unchanged ones are not rewritten. A changed message has its stored lines deleted one by one
 * before it is saved with the file's lines through one shared business object. A failure on one
 * message is logged and the loop moves on.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class ImportacaoMensagens : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Created on first use by Negocio and reused for every message. Its NovoRegistro and
        /// message data are overwritten on each call, so SalvaMensagem sets NovoRegistro before
        /// every save.
        /// </summary>
        private MensagemPublicitariaNegocio FNegocio;
        private IDictionary<string, AbstractTO> FListaMensagensCadastradas;
        private MensagemPublicitariaNegocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = this.ConexaoBD;
                }
                return FNegocio;
            }

        }
        /// <summary>
        /// Loaded from the database on first access and never refreshed. It always holds the
        /// messages stored before any save in this run. In Direto mode it is first read before the
        /// deletions, and messages saved later are never added to it.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaMensagensCadastradas
        {
            get
            {
                if (this.FListaMensagensCadastradas == null)
                {
                    MensagemPublicitariaNegocio mensagemNegocio = new MensagemPublicitariaNegocio(NumeroUnidadeNegocio);
                    mensagemNegocio.Conexao = this.ConexaoBD;
                    FListaMensagensCadastradas = mensagemNegocio.SelecionaDicionarioTOs();
                }
                return FListaMensagensCadastradas;
            }
        }
        /// <summary>
        /// Points the error log at its own file and business unit before any record is processed.
        /// </summary>
        public ImportacaoMensagens(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoMensagens.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;

        }
        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {

            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);
            BalancaNegocio balancaNegocio;
            balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = this.ConexaoBD;
            MensagemPublicitariaNegocio negocio = this.Negocio;
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Any record whose code is a key here is skipped, every occurrence alike. With codes
            // A, B, A and A listed, only B is kept and A is logged once.
            Dictionary<string, int> listaDuplicidade = ListaCodigosDuplicados(lista);
            // Remembers which duplicated codes were already logged, so each gets one 54500 entry
            // however often it repeats.
            Dictionary<string, int> duplicidadeJaLogada = new Dictionary<string, int>();

            foreach (AbstractTO registro in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                if (listaDuplicidade.ContainsKey(registro.Codigo))
                {
                    if (!duplicidadeJaLogada.ContainsKey(registro.Codigo))
                    {
                        duplicidadeJaLogada.Add(registro.Codigo, 0);
                        this.LogErro.GravaLogErro("54500", registro.Codigo);
                    }
                    continue;
                }
                else
                {
                    // Add throws on an existing key, so this relies on every repeated code having
                    // been caught by the check above.
                    listaRegistroSemDuplicidade.Add(registro.Codigo, registro);
                }
            }
            BarraProgresso.FinalizaProgresso();

            // Stored messages are weighed for removal against the imported set only in Direto
            // maintenance mode. Otherwise this class only adds and updates.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Mensagem] == ManutencaoArquivoEnum.Direto)
            {
                ExclusaoEntidadesTO exclusao = new ExclusaoEntidadesTO();
                exclusao.ListaEntidadesCadastradas = new List<AbstractTO>(ListaMensagensCadastradas.Values);
                exclusao.ListaEntidadesImportadas = listaRegistroSemDuplicidade;
                exclusao.TagMensagemExibicao = "54507";
                exclusao.NomeTabela = "tbMensagem";
                exclusao.NomeColuna = "MSG_CODIGO";
                // Runs before ProcessaExclusaoIncluindo. The exclusion record passes both
                // inherited steps the table name, the key column name and the message tag shown
                // during the deletion pass.
                DesassociaBalanca(exclusao, negocio);
                this.ProcessaExclusaoIncluindo(exclusao, negocio);
            }

            Salva(listaRegistroSemDuplicidade);
        }
        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The progress bar is started only for a non-empty set, yet the loop and
            // FinalizaProgresso still run when the set is empty.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "54507");
                BarraProgresso.ExibeProgresso("54507");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }
            foreach (AbstractTO abstractTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                this.SalvaMensagem(abstractTO);
            }
            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaMensagem(AbstractTO mensagem)
        {
            try
            {
                MensagemPublicitariaTO mensagemTO = (MensagemPublicitariaTO)mensagem;
                // For a new code this stays an empty TO, so the line-deletion loop below has no
                // stored lines to visit. The loop is guarded against a null list.
                MensagemPublicitariaTO mensagemCadastrada = new MensagemPublicitariaTO();
                MensagemPublicitariaNegocio negocio = this.Negocio;
                MensagemLinhaNegocio mensagemLinhaNegocio = new MensagemLinhaNegocio(NumeroUnidadeNegocio);
                mensagemLinhaNegocio.Conexao = this.ConexaoBD;
                // Both flags start true, so a message with a new code is always saved. For a
                // stored code they are recomputed below.
                bool mensagemAlterada = true;
                bool diferencaLinha = true;
                if (!this.ListaMensagensCadastradas.ContainsKey(mensagem.Codigo))
                {
                    negocio.NovoRegistro = true;
                }
                else
                {
                    mensagemCadastrada = (MensagemPublicitariaTO)this.ListaMensagensCadastradas[mensagemTO.Codigo];
                    negocio.NovoRegistro = false;
                    mensagemAlterada = this.MensagemAlterada(mensagemCadastrada, mensagemTO);
                    diferencaLinha = ExisteDiferencaLinhas(mensagemCadastrada.ListaMensagemLinha, mensagemTO.ListaMensagemLinha);
                    // The stored message goes to the shared business object whether or not
                    // anything changed.
                    negocio.AtualizaDados(mensagemCadastrada);
                }
                if (mensagemAlterada || diferencaLinha)
                {
                    // Each stored line is deleted before the save, so the stored set is cleared
                    // before the file's lines are written.
                    if (mensagemCadastrada != null && mensagemCadastrada.ListaMensagemLinha != null)
                        foreach (MensagemLinhaTO mensagemLinhaTO in mensagemCadastrada.ListaMensagemLinha)
                        {
                            mensagemLinhaNegocio.Codigo = mensagemLinhaTO.Codigo;
                            mensagemLinhaNegocio.MensagemLinha = mensagemLinhaTO;
                            mensagemLinhaNegocio.Exclui();
                        }
                    negocio.MensagemPublicitaria = mensagemTO;
                    // ListaMensagemLinha must not be null here. Both parsers in
                    // LayoutArquivoMensagens always fill it.
                    negocio.ListaLinha = mensagemTO.ListaMensagemLinha.ToArray();
                    negocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                // A validation failure is logged with its own translated text. Any other exception
                // is logged under 54505 with the message code. Either way the import carries on
                // with the next message.
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.Codigo = mensagem.Codigo;
                infoLog.TagOuMensagem = "54505";
                infoLog.InfoAuxiliar = new string[] { mensagem.Codigo };
                LogErro.RegistraLog(infoLog);
            }
        }

        private bool MensagemAlterada(MensagemPublicitariaTO mensagemCadastrada, MensagemPublicitariaTO mensagemTO)
        {
            // Only code and observation count as message-level changes; the content of the lines
            // is checked separately by ExisteDiferencaLinhas.
            if (mensagemCadastrada.Codigo != mensagemTO.Codigo || mensagemCadastrada.Observacao != mensagemTO.Observacao)
            {
                return true;
            }
            return false;
        }

        private bool ExisteDiferencaLinhas(List<MensagemLinhaTO> listaLinhasCadastrada, List<MensagemLinhaTO> listaLinhasArquivo)
        {
            bool existeLinha = false;
            
            // FindAll returns a new list, so the cached TO keeps the stored lines with an empty
            // Codigo that are dropped here. For example, three stored lines, one without a code,
            // are compared as two.
            listaLinhasCadastrada = listaLinhasCadastrada.FindAll(new Predicate<MensagemLinhaTO>(LinhaContemDados));

            // A different number of lines is reported as a change without further checks.
            if (listaLinhasCadastrada.Count != listaLinhasArquivo.Count) return true;
            foreach (MensagemLinhaTO mensagemLinha in listaLinhasCadastrada)
            {
                existeLinha = false;
                foreach (MensagemLinhaTO mensagemLinhaArquivo in listaLinhasArquivo)
                {
                    // A stored line matches if any file line agrees on line number, description,
                    // message code and active flag. Font and background colors are not part of
                    // this comparison.
                    if (mensagemLinha.NumeroDaLinha == mensagemLinhaArquivo.NumeroDaLinha
                        && mensagemLinha.Descricao == mensagemLinhaArquivo.Descricao
                        && mensagemLinha.CodMsgPublicitaria == mensagemLinhaArquivo.CodMsgPublicitaria
                        && mensagemLinha.Ativado == mensagemLinhaArquivo.Ativado)
                    {
                        existeLinha = true;
                        break;
                    }
                }
                // One stored line without a match is enough to report a difference.
                if (!existeLinha)
                    return true;
            }
            return false;
        }

        private static bool LinhaContemDados(MensagemLinhaTO linha)
        {
            return !string.IsNullOrEmpty(linha.Codigo);
        }

        protected override string DescricaoEntidade()
        {
            // The translated entity name labels both progress phases, the deduplication pass and
            // the save pass.
            return TraducaoAlnolor.TraduzTagCache("110010");
        }
    }
}
