using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// <list type="">
    ///     <listheader>
    ///         <description>Classe de regra de negócio da importação de CampoExtra4.</description>
    ///     </listheader>
    /// </list>
    /// </summary>
    /// <remarks>
    ///     <para>Responsabilidade: Todas as regras de <see cref="CampoExtra4TO"/>.</para>
    /// </remarks>
    internal class ImportacaoCampoExtra4 : ImportacaoTemplateAbstract
    {
        private CampoExtra4Negocio FNegocio;

        #region Propriedades

        /// <summary>
        /// Lazily built with the unit number and connection. This single instance serves both the
        /// exclusion step and every SalvaCampoExtra4 call, so its NovoRegistro flag and
        /// FCampoExtra4TO are rewritten for each record.
        /// </summary>
        private CampoExtra4Negocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> FListaCampoExtra4Cadastrados = null;

        /// <summary>
        /// Read from the database the first time it is accessed and never refreshed afterwards. It
        /// is keyed by strings that SalvaCampoExtra4 compares with each record's Codigo.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaCampoExtra4Cadastrados
        {
            get
            {
                if (FListaCampoExtra4Cadastrados == null)
                {
                    CampoExtra4Negocio negocio = new CampoExtra4Negocio(NumeroUnidadeNegocio);
                    negocio.Conexao = ConexaoBD;
                    FListaCampoExtra4Cadastrados = negocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra4Cadastrados;
            }
        }

        #endregion

        #region Construtores

        public ImportacaoCampoExtra4(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            // This entity's errors are written to a separate log file for the given unit.
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra4.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Públicos

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);
            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = ConexaoBD;

            CampoExtra4Negocio negocio = Negocio;
            Dictionary<string, AbstractTO> ListaTOsValida = new Dictionary<string, AbstractTO>();
            // If code 7 appears twice in the batch and is reported here, neither copy is imported,
            // and a single entry is logged for code 7.
            Dictionary<string, int> duplicadas = ListaCodigosDuplicados(lista);
            Dictionary<string, int> TOsMostradas = new Dictionary<string, int>();
            foreach (AbstractTO campoExtra4 in lista)
            {
                // Progress advances for every input item, duplicates included, to match the
                // lista.Count announced above.
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                if (duplicadas.ContainsKey(campoExtra4.Codigo))
                {
                    // The first time a duplicated code is seen it is logged; later copies are
                    // skipped silently.
                    if (!TOsMostradas.ContainsKey(campoExtra4.Codigo))
                    {
                        TOsMostradas.Add(campoExtra4.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        String MSGCursos = "14256".TraduzTagCache();
                        informacoesLog.Codigo = campoExtra4.Codigo;
                        informacoesLog.TagOuMensagem = String.Format(MSGCursos, campoExtra4.Codigo);
                        informacoesLog.InfoAuxiliar = new string[] { campoExtra4.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("14256");
                        LogErro.RegistraLog(informacoesLog);
                    }
                    continue;
                }

                // Add would throw on a repeated code, so any code that is not filtered above must
                // be unique.
                ListaTOsValida.Add(campoExtra4.Codigo, campoExtra4);
            }
            BarraProgresso.FinalizaProgresso();

            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra4] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaCampoExtra4Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(ListaTOsValida.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "14259";
                exclusaoEntidadesTO.NomeTabela = "tbCE4";
                exclusaoEntidadesTO.NomeColuna = "CE4_CODIGO";
                // Items are detached before ProcessaExclusaoIncluindo handles the missing records.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, negocio);
            }

            lista = new List<AbstractTO>(ListaTOsValida.Values);

            Salva(lista);
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Each registered record absent from the imported dictionary is detached from the items.
        /// The item list is loaded once, on the first missing code. Convert.ToInt32 requires every
        /// registered code to be numeric.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;
            List<AbstractTO> itens = null;
            foreach (CampoExtra4TO campoExtra4Cadastrado in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(campoExtra4Cadastrado.Codigo)))
                {
                    if (itens == null)
                    {
                        itens = itemNegocio.SelecionaTOs();
                    }

                    itemNegocio.DesassociaCampoExtra4(itens, campoExtra4Cadastrado.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // A new progress phase starts only when there is something to save.
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "14259");
                BarraProgresso.ExibeProgresso("14259");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (AbstractTO tO in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaCampoExtra4(tO);
            }
        }

        #endregion

        #region Métodos Privados

        private void SalvaCampoExtra4(AbstractTO campoExtra4)
        {
            try
            {
                // A cast failure here falls into the general catch and is logged with the record
                // code.
                CampoExtra4TO campoExtra4TO = (CampoExtra4TO)campoExtra4;
                CampoExtra4TO campoExtra4Cadastrado = new CampoExtra4TO();

                CampoExtra4Negocio campoExtra4Negocio = Negocio;

                bool campoExtra4Alterado = true;

                bool cadastraNovoRegistro = true;

                // Reformatting to a width of 56 happens only when centralization is on and Dados
                // is not empty. It overwrites the imported TO, so the change check compares the
                // formatted text.
                if (!String.IsNullOrEmpty(campoExtra4TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra4])
                {
                    campoExtra4TO.Dados = campoExtra4TO.Dados.InsereQuebraDeLinha(56, campoExtra4TO.NumeroLinhas);
                    campoExtra4TO.Dados = campoExtra4TO.Dados.AlinharTexto(56, TipoAlinhamentoEnum.Centralizado);
                    campoExtra4TO.Dados = campoExtra4TO.Dados.PreencheEspacoBrancoDireitaLinha(56);
                }
                // The NovoRegistro flag set here feeds the update-permission check that follows.
                if (!ListaCampoExtra4Cadastrados.ContainsKey(campoExtra4TO.Codigo))
                {
                    campoExtra4Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra4Cadastrado = ((CampoExtra4TO)ListaCampoExtra4Cadastrados[campoExtra4TO.Codigo]);
                    campoExtra4Negocio.NovoRegistro = false;
                    campoExtra4Alterado = CampoExtra4Alterado(campoExtra4Cadastrado, campoExtra4TO);
                    // The stored record is loaded into the negocio first; the assignments below
                    // then replace its code, data and observation.
                    campoExtra4Negocio.AtualizaDados(campoExtra4Cadastrado);
                }

                // Updating existing records depends on ListaCadArquivoTexto for this entity;
                // inserting new ones does not.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_4] && !campoExtra4Negocio.NovoRegistro)
                    cadastraNovoRegistro = false;

                // Example: for an existing record with a different Observacao and updates
                // disabled, cadastraNovoRegistro is false and nothing is saved.
                if (campoExtra4Alterado && cadastraNovoRegistro)
                {
                    campoExtra4Negocio.Codigo = campoExtra4TO.Codigo;
                    campoExtra4Negocio.FCampoExtra4TO.Codigo = campoExtra4TO.Codigo;
                    campoExtra4Negocio.FCampoExtra4TO.Dados = campoExtra4TO.Dados;
                    campoExtra4Negocio.FCampoExtra4TO.Observacao = campoExtra4TO.Observacao;

                    campoExtra4Negocio.Salva();
                }
            }
            catch (DadosInvalidosException exc)
            {
                // Validation errors are recorded with their translated text, and the batch goes
                // on.
                InformacoesLog informacoesLog = new InformacoesLog();
                informacoesLog.TagOuMensagem = exc.MensagemTraduzida;
                LogErro.RegistraLog(informacoesLog);
            }
            catch (Exception exc)
            {
                // Other errors are logged with the formatted code message followed by the
                // exception text.
                LogErro.GravaLogErro(String.Format("14252".TraduzTagCache(), campoExtra4.Codigo) + " " + exc.Message);
            }
        }

        /// <summary>
        /// Only the imported Dados has trailing spaces trimmed before comparing. "XY" stored
        /// against "XY  " imported is therefore no change, while any difference in Observacao
        /// counts as one.
        /// </summary>
        private bool CampoExtra4Alterado(CampoExtra4TO campoExtra4Cadastrado, CampoExtra4TO campoExtra4TO)
        {
            if ((campoExtra4Cadastrado.Codigo != campoExtra4TO.Codigo) ||
                (campoExtra4Cadastrado.Observacao != campoExtra4TO.Observacao) ||
                (campoExtra4Cadastrado.Dados != campoExtra4TO.Dados?.TrimEnd()))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Funções Abstratas

        /// <summary>
        /// The translated entity name is passed to the progress state as the description.
        /// </summary>
        protected override string DescricaoEntidade()
        {
            return "110033".TraduzTagCache();
        }

        #endregion
    }
}
