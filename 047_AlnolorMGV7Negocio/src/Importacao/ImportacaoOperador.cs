using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;
using System;
using System.Collections.Generic;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoOperador : ImportacaoTemplateAbstract
    {
        #region [PROPRIEDADES]
        /// <summary>
        /// Backing field for the lazy cache; null means the operators have not been loaded yet.
        /// </summary>
        IDictionary<string, AbstractTO> FListaOperadoresCadastrados;
        /// <summary>
        /// Registered operators keyed by code, loaded through ConexaoBD on first access and reused
        /// afterwards. The exclusion step uses it as the registered side, and SalvaOperador uses it
        /// to choose between insert and update.
        /// </summary>
        public IDictionary<string, AbstractTO> ListaOperadoresCadastrados
        {
            get
            {
                if (FListaOperadoresCadastrados == null)
                {
                    OperadorNegocio operadorNegocio = new OperadorNegocio(this.NumeroUnidadeNegocio) { Conexao = this.ConexaoBD };
                    FListaOperadoresCadastrados = operadorNegocio.SelecionaDicionarioTOs();
                }
                return FListaOperadoresCadastrados;
            }
        }
        #endregion [PROPRIEDADES]

        #region [CONSTRUTOR]
        public ImportacaoOperador(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            // Operator import errors go to their own log file, tagged with this business unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoOperador.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }
        #endregion [CONSTRUTOR]

        #region [METODOS]

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110228");
        }

        protected override void ProcessaImportacao(List<AbstractTO> lstAbstractTO)
        {
            #region [INICIALIZAÇÃO DE PROPRIEDADES]
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lstAbstractTO.Count, "116601");
            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lstAbstractTO.Count);
            OperadorNegocio operadorNegocio = new OperadorNegocio(this.NumeroUnidadeNegocio) { Conexao = this.ConexaoBD };

            // Holds only the records that pass both checks below; the exclusion step and Salva
            // work from this dictionary, not from the input list.
            var listaIgnorarDuplicidade = new Dictionary<string, AbstractTO>();//Dicionario pois loga erro quando codigo repetido
            Dictionary<string, int> listaCondigosDuplicados = ListaCodigosDuplicados(lstAbstractTO);
            // Codes whose repetition has already been logged, so a code that appears three times
            // produces one log line rather than three.
            Dictionary<string, int> listaCodigosJaLogados = new Dictionary<string, int>();
            #endregion [INICIALIZAÇÃO DE PROPRIEDADES]

            #region [IDENTIFICA CODIGOS REPETIDOS E INSERE NO DICIONARIO]
            foreach (OperadorTO importado in lstAbstractTO)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // Every occurrence of a reported code is skipped, the first one included, so none
                // of the conflicting records is imported.
                if (listaCondigosDuplicados.ContainsKey(importado.Codigo))
                {
                    if (!listaCodigosJaLogados.ContainsKey(importado.Codigo))
                    {
                        listaCodigosJaLogados.Add(importado.Codigo, 0);
                        string msg = String.Format(TraducaoAlnolor.TraduzTagCache("64504"), importado.Codigo);
                        InformacoesLog informacoes = new InformacoesLog();
                        informacoes.TagOuMensagem = msg;
                        LogErro.RegistraLog(informacoes);
                    }
                    continue;
                }

                // This check runs after the repetition check, so a repeated non-numeric code is
                // logged only as repeated.
                if (!Funcoes.IsNumeric(importado.Codigo))
                {
                    string msg = String.Format(TraducaoAlnolor.TraduzTagCache("116800"), importado.Codigo);
                    InformacoesLog informacoes = new InformacoesLog();
                    informacoes.TagOuMensagem = msg;
                    LogErro.RegistraLog(informacoes);
                    continue; //se não for numérico ignora registro
                }
                listaIgnorarDuplicidade.Add(importado.Codigo, importado);
            }
            BarraProgresso.FinalizaProgresso();
            #endregion [IDENTIFICA CODIGOS REPETIDOS E INSERE NO DICIONARIO]

            #region [EXCLUSÃO DE OPERADOR]
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Operadores] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoTO = new ExclusaoEntidadesTO();
                exclusaoTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaOperadoresCadastrados.Values);
                // Built from the filtered records only, so skipped records count as absent from
                // the file.
                exclusaoTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaIgnorarDuplicidade.Values);
                exclusaoTO.TagMensagemExibicao = "110228";
                exclusaoTO.NomeTabela = new tbOperador().Nome;
                exclusaoTO.NomeColuna = "OPE_CODIGO";
                ProcessaExclusaoIncluindo(exclusaoTO, operadorNegocio);
            }

            #endregion [EXCLUSÃO DE OPERADOR]

            // The instance used for exclusion is released here; each save in SalvaOperador opens
            // its own OperadorNegocio.
            operadorNegocio.Dispose();

            Salva(listaIgnorarDuplicidade);
        }

        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // The progress display is opened only when there is something to save;
            // FinalizaProgresso below still runs for an empty dictionary.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "110228");
                BarraProgresso.ExibeProgresso("110228", null, false);
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (var importado in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaOperador(importado);
            }
            BarraProgresso.FinalizaProgresso();
        }

        private void SalvaOperador(AbstractTO entidade)
        {
            // Failures are caught here so one bad operator does not stop the rest of Salva's loop.
            // A DadosInvalidosException logs its translated message; any other exception logs the
            // translated text formatted with the code, followed by the exception message.
            try
            {
                OperadorTO operadorTO = (OperadorTO)entidade;
                using (OperadorNegocio operadorNegocio = new OperadorNegocio(this.NumeroUnidadeNegocio)
                { Conexao = this.ConexaoBD })
                {
                    // Codes missing from the cache are inserted. For cached codes alterado is
                    // recomputed, so a record identical to the stored one is not written at all.
                    bool alterado = true;
                    if (!this.ListaOperadoresCadastrados.ContainsKey(operadorTO.Codigo))
                    {
                        operadorNegocio.NovoRegistro = true;
                    }
                    else
                    {
                        OperadorTO operadorCadastrado = (OperadorTO)this.ListaOperadoresCadastrados[operadorTO.Codigo];
                        operadorNegocio.NovoRegistro = false;
                        alterado = OperadorAlterado(operadorCadastrado, operadorTO);
                    }

                    //Se chave atualizada ou nova poderá salvar o registro
                    if (alterado)
                    {
                        operadorNegocio.Entidade = operadorTO;
                        operadorNegocio.Salva();
                    }
                }
            }
            catch (DadosInvalidosException die)
            {
                InformacoesLog informacoes = new InformacoesLog();
                informacoes.TagOuMensagem = die.MensagemTraduzida;
                LogErro.RegistraLog(informacoes);
            }
            catch (Exception e)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("54505"), entidade.Codigo) + " " + e.Message);
            }
        }

        /// <summary>
        /// Verifica se houve alteração nos campos do Operador apartir dos dados do arquivo
        /// </summary>
        /// <param name="operadorCadastrado"></param>
        /// <param name="operadorTO"></param>
        /// <returns></returns>
        private bool OperadorAlterado(OperadorTO operadorCadastrado, OperadorTO operadorTO)
        {
            // Returns true when any of these nine fields differs; fields outside this list never
            // trigger a save. Example: if stored and imported differ only in Senha, the result is
            // true and SalvaOperador saves; if all nine match, it returns false and the record is
            // left as is.
            return (operadorCadastrado.Codigo != operadorTO.Codigo
                || operadorCadastrado.Bloqueado != operadorTO.Bloqueado
                || operadorCadastrado.Estado != operadorTO.Estado
                || operadorCadastrado.Logoff != operadorTO.Logoff
                || operadorCadastrado.Nome != operadorTO.Nome
                || operadorCadastrado.Operador != operadorTO.Operador
                || operadorCadastrado.Senha != operadorTO.Senha
                || operadorCadastrado.TempoLogoff != operadorTO.TempoLogoff
                || operadorCadastrado.TipoUsuario != operadorTO.TipoUsuario);
        }

        #endregion [METODOS]

    }
}
