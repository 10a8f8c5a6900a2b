using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// Imports extra label texts (CampoExtra1), dropping duplicated codes and, when file
    /// maintenance is on, removing registered texts absent from the file.
    /// </summary>
    class ImportacaoCampoExtra1 : ImportacaoTemplateAbstract
    {
        private CampoExtra1Negocio FNegocio;
        private CampoExtra1Negocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new CampoExtra1Negocio(this.NumeroUnidadeNegocio);
                    FNegocio.Conexao = this.ConexaoBD;
                    FNegocio.LogErro = this.LogErro;
                }
                return FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> FListaCampoExtra1Cadastrados;
        private IDictionary<string, AbstractTO> ListaCampoExtra1Cadastrados
        {
            get
            {
                if (FListaCampoExtra1Cadastrados == null)
                {
                    CampoExtra1Negocio eNegocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    eNegocio.Conexao = ConexaoBD;
                    FListaCampoExtra1Cadastrados = eNegocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra1Cadastrados;
            }
        }

        public ImportacaoCampoExtra1(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra1.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio eNegocio = new BalancaNegocio(this.NumeroUnidadeNegocio);
            eNegocio.Conexao = this.ConexaoBD;
            CampoExtra1Negocio _negocio = this.Negocio;

            var listaPost = new Dictionary<string, AbstractTO>();
            var listaDuplic = this.ListaCodigosDuplicados(lista);

            Dictionary<string, int> listaLogDuplicados = new Dictionary<string, int>();


            ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
            foreach (AbstractTO campoExtra1 in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // Duplicates are checked on the code without leading zeros, while listaPost is
                // keyed by the code as read.
                string chave = this.RetiraZeroEsquerda(campoExtra1.Codigo);
                if (listaDuplic.ContainsKey(this.RetiraZeroEsquerda(campoExtra1.Codigo)))
                {
                    if (!listaLogDuplicados.ContainsKey(chave))
                    {
                        listaLogDuplicados.Add(chave, 0);
                        var InfoLogCodigoDuplicado = new InformacoesLog();
                        var tagMensagem = String.Concat(TraducaoAlnolor.TraduzTagCache("46505"));
                        InfoLogCodigoDuplicado.Codigo = chave;
                        InfoLogCodigoDuplicado.TagOuMensagem = string.Format(tagMensagem, chave);
                        InfoLogCodigoDuplicado.InfoAuxiliar = new string[] { chave };
                        InfoLogCodigoDuplicado.TagInfoMensagem = Convert.ToInt32("46505");
                        LogErro.RegistraLog(InfoLogCodigoDuplicado);
                    }
                }
                else
                {
                    listaPost.Add(campoExtra1.Codigo, campoExtra1);
                }
            }

            BarraProgresso.FinalizaProgresso();

            // Only in maintenance mode are registered texts missing from the file detached from
            // items and excluded.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra1] == ManutencaoArquivoEnum.TODOS)
            {
                // Comparison uses only the non-duplicated codes, so a text that was only
                // duplicated in the file also counts as absent.
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaCampoExtra1Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaPost.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "46508";
                exclusaoEntidadesTO.NomeTabela = "tbCE1";
                exclusaoEntidadesTO.NomeColuna = "CE1_CODIGO";
                // Items are detached before the texts are excluded, so no item keeps pointing at a
                // removed text.
                this.DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, _negocio);
            }
            lista = new List<AbstractTO>(listaPost.Values);
            Salva(lista);

            BarraProgresso.FinalizaProgresso();

        }

        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            itemNegocio.Conexao = ConexaoBD;
            List<AbstractTO> ListaItemTO = null;
            foreach (CampoExtra1TO item in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                // Imported keys are ints, so registered codes are converted before lookup.
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(Convert.ToInt32(item.Codigo)))
                {
                    // The item list is loaded once, and only if at least one text must be
                    // detached.
                    if (ListaItemTO == null)
                    {
                        ListaItemTO = itemNegocio.SelecionaTOs();
                    }
                    itemNegocio.DesassociaCampoExtra1(ListaItemTO, item.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            if (lista.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "46508");
                BarraProgresso.ExibeProgresso("46508");
                BarraProgresso.CalculaIncremento(lista.Count);
            }
            foreach (AbstractTO item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaCampoExtra1(item);
            }
        }

        private void SalvaCampoExtra1(AbstractTO campoExtra1)
        {
            try
            {
                // Despite its name this variable holds the imported record from the file;
                // campoExtraTO holds the registered one.
                CampoExtra1TO campoExtraCadastradoTO = (CampoExtra1TO)campoExtra1;

                CampoExtra1TO campoExtraTO = new CampoExtra1TO();

                bool campoExtraAlterado = true;
                bool campoExtraValido = true;


                // With centralisation on, the text is wrapped, aligned and padded to 56 columns
                // per line before comparing and saving.
                if (!String.IsNullOrEmpty(campoExtraCadastradoTO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1])
                {
                    campoExtraCadastradoTO.Dados = Formatacao.InsereQuebraDeLinha(campoExtraCadastradoTO.Dados,
                        56,
                        campoExtraCadastradoTO.NumeroLinhas, "\r\n");
                    campoExtraCadastradoTO.Dados = Formatacao.AlinharTexto(campoExtraCadastradoTO.Dados,
                        56,
                        TipoAlinhamentoEnum.Direita, "\r\n");
                    campoExtraCadastradoTO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtraCadastradoTO.Dados,
                        56, "\r\n");
                }

                // Codes not yet registered are always saved as new records.
                if (!this.ListaCampoExtra1Cadastrados.ContainsKey(campoExtra1.Codigo))
                {
                    this.Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtraTO = (CampoExtra1TO)ListaCampoExtra1Cadastrados[campoExtra1.Codigo];
                    this.Negocio.NovoRegistro = false;
                    // Stored text is compared with the imported text after trailing whitespace is
                    // trimmed, so padding alone does not count as a change.
                    campoExtraAlterado = CampoExtra1Alterado(campoExtraTO, campoExtraCadastradoTO);
                    this.Negocio.AtualizaDados(campoExtraTO);
                }

                // With text-file registration off, existing records are never updated, only new
                // ones inserted.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_CAMPO_EXTRA_1])
                {
                    if (!this.Negocio.NovoRegistro)
                    {
                        campoExtraValido = false;
                    }
                }
                if (campoExtraAlterado && campoExtraValido)
                {
                    this.Negocio.Codigo = campoExtra1.Codigo;
                    this.Negocio.Dados = campoExtraCadastradoTO.Dados;
                    this.Negocio.Observacao = campoExtraCadastradoTO.Observacao;
                    this.Negocio.Salva();
                }
            }
            catch (DadosInvalidosException die)
            {
                InformacoesLog infoLog = new InformacoesLog();
                infoLog.TagOuMensagem = die.MensagemTraduzida;
                LogErro.RegistraLog(infoLog);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(string.Format(TraducaoAlnolor.TraduzTagCache("46501"), campoExtra1.Codigo) + " " + ex.Message);
            }
        }

        private bool CampoExtra1Alterado(CampoExtra1TO campoExtra1Cadastrado, CampoExtra1TO campoExtra1TO)
        {
            if (campoExtra1Cadastrado.Codigo != campoExtra1TO.Codigo
                || campoExtra1Cadastrado.Observacao != campoExtra1TO.Observacao
                || campoExtra1Cadastrado.Dados != campoExtra1TO.Dados?.TrimEnd())
            {
                return true;
            }
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110002");
        }
    }
}
