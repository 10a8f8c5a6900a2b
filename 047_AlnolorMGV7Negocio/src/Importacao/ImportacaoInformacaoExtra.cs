using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio.Importacao
{
    class ImportacaoInformacaoExtra : ImportacaoTemplateAbstract
    {
     
        /// <summary>
        /// One business object is created lazily and reused for every record, so NovoRegistro and
        /// the field values must be set again for each save.
        /// </summary>
        private InformacaoExtraNegocio FNegocio;
        private InformacaoExtraNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }
                return FNegocio;
            }
        }

        /// <summary>
        /// Stored records keyed by numeric code, loaded once on first use and never refreshed, so
        /// records saved during this import do not appear in it.
        /// </summary>
        private IDictionary<int, AbstractTO> FListaInformacaoExtraCadastradas;
        private IDictionary<int, AbstractTO> ListaInformacaoExtraCadastradas
        {
            get
            {
                if (FListaInformacaoExtraCadastradas == null)
                {
                    InformacaoExtraNegocio NegocioInformacaoExtra = new InformacaoExtraNegocio(NumeroUnidadeNegocio);
                    NegocioInformacaoExtra.Conexao = ConexaoBD;
                    FListaInformacaoExtraCadastradas = NegocioInformacaoExtra.SelecionaDicionarioTOs();
                }
                return FListaInformacaoExtraCadastradas;
            }
        }

        public ImportacaoInformacaoExtra(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {        
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoInformacaoExtra.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #region ProcessaImportacao

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {                                   
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601", null, false);
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio NegocioBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
            NegocioBalanca.Conexao = ConexaoBD;

            InformacaoExtraNegocio NegocioInformacaoExtra = Negocio;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Any code found in this dictionary, with leading zeros stripped, is skipped for all
            // of its rows, not just the repeated ones.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaCodigosRegistrados = new Dictionary<string, int>();
            foreach (AbstractTO IET in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();

                string CodigoRetiraZeroEsquerda = RetiraZeroEsquerda(IET.Codigo);
                if (listaCodigosDuplicados.ContainsKey(CodigoRetiraZeroEsquerda))
                {
                    // Logs each repeated code only once, however many rows carry it.
                    if (!listaCodigosRegistrados.ContainsKey(CodigoRetiraZeroEsquerda))
                    {
                        listaCodigosRegistrados.Add(CodigoRetiraZeroEsquerda, 0);
                        InformacoesLog MensagemLog = new InformacoesLog();
                        string StrTagMensagem = String.Format("{0}", TraducaoAlnolor.TraduzTagCache("53505"));

                        MensagemLog.Codigo = CodigoRetiraZeroEsquerda;
                        MensagemLog.TagOuMensagem = String.Format(StrTagMensagem, CodigoRetiraZeroEsquerda);
                        MensagemLog.InfoAuxiliar = new string[1];
                        MensagemLog.InfoAuxiliar[0] = CodigoRetiraZeroEsquerda;
                        MensagemLog.TagInfoMensagem = Convert.ToInt32("53505");
                        LogErro.RegistraLog(MensagemLog);                        
                    }
                }
                else
                {
                    // Keyed by the raw code; the duplicate check above uses the zero-stripped
                    // form, so "007" and "7" count as the same code.
                    listaRegistroSemDuplicidade.Add(IET.Codigo, IET);
                }                
            }

            BarraProgresso.FinalizaProgresso(null);

            // In complete upkeep (TODOS), stored records absent from the file are unlinked from items and
            // then deleted.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.InformacaoExtra] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();

                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaInformacaoExtraCadastradas.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = Alnolor.MGV7.Comuns.Utils.Funcoes.CriaDicionarioAbstractTO(listaRegistroSemDuplicidade.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "53508";
                exclusaoEntidadesTO.NomeTabela = "tbInfExtra";
                exclusaoEntidadesTO.NomeColuna = "IET_CODIGO";

                // Items must be unlinked before the records they point to are deleted.
                DesassociaItem(exclusaoEntidadesTO);
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO, Negocio);
            }

            Salva(listaRegistroSemDuplicidade);
        }

        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio ItemNegocio = new ItemNegocio(NumeroUnidadeNegocio);
            foreach (InformacaoExtraTO IETTO in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                int CodigoIET;
                // Stored codes that are not numeric are never unlinked, since they can't be
                // matched against the integer keys of the imported set.
                if (Int32.TryParse(IETTO.Codigo, out CodigoIET) && !exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(CodigoIET))
                {
                    ItemNegocio.CodInfoExtra = CodigoIET;
                    ItemNegocio.DesassociaInformacaoExtra();
                }
            }
        }
        #endregion

        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {                   
            // Progress starts only when there is something to save, but it is always finished
            // below.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "53508");
                BarraProgresso.ExibeProgresso("53508", null, false);
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO InformacaoExtraTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaInformacaoExtra(InformacaoExtraTO);
            }

            BarraProgresso.FinalizaProgresso(null);
        }

        #region SalvaInformacaoExtra
        private void SalvaInformacaoExtra(AbstractTO informacaoExtra)
        {                        
            try
            {
                InformacaoExtraTO IETOLayout = (InformacaoExtraTO)informacaoExtra;
                InformacaoExtraTO IETOCadastrada = new InformacaoExtraTO();
                InformacaoExtraNegocio IETONegocio = Negocio;
                bool IETOAlterada = true;
                bool podeSalvar = true;

                //modifica os campos da Informação Extra antes de salvar no banco
                if (!string.IsNullOrEmpty(IETOLayout.InformacaoExtra) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.InformacaoExtra])
                {
                    // The order matters: break the text into lines of 56 columns, centre each
                    // line, then pad it on the right to 56 columns.
                    IETOLayout.InformacaoExtra = Formatacao.InsereQuebraDeLinha(IETOLayout.InformacaoExtra, 56, IETOLayout.NumeroLinhas, "\r\n");
                    IETOLayout.InformacaoExtra = Formatacao.AlinharTexto(IETOLayout.InformacaoExtra, 56, TipoAlinhamentoEnum.CENTRALIZA, "\r\n");
                    IETOLayout.InformacaoExtra = Formatacao.PreencheEspacoBrancoDireitaLinha(IETOLayout.InformacaoExtra, 56, "\r\n");
                }

                // A non-numeric code makes Convert.ToInt32 throw; the general catch logs it and
                // the record is skipped.
                if (!ListaInformacaoExtraCadastradas.ContainsKey(Convert.ToInt32(informacaoExtra.Codigo)))
                {
                    IETONegocio.NovoRegistro = true;
                }
                else
                {
                    IETOCadastrada = (InformacaoExtraTO)ListaInformacaoExtraCadastradas[Convert.ToInt32(informacaoExtra.Codigo)];
                    IETONegocio.NovoRegistro = false;
                    
                    //verifica se a InformacaoExtra foi alterada
                    IETOAlterada = InformacaoExtraAlterada(IETOCadastrada, IETOLayout);

                    // Loads the stored record into the business object before the file's fields
                    // overwrite it.
                    IETONegocio.AtualizaDados(IETOCadastrada);
                }

                //verifica se o codigo eh um codigo novo e se a configuração pede pra cadastrar
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_INFO_EXTRA])
                {
                    if (!IETONegocio.NovoRegistro)
                    {
                        podeSalvar = false;
                    }
                }
                
                // A new record is always saved when allowed, because IETOAlterada stays true; an
                // existing one is saved only if it differs.
                if (IETOAlterada && podeSalvar)
                {
                    IETONegocio.Codigo = IETOLayout.Codigo;
                    IETONegocio.InformacaoExtra = IETOLayout.InformacaoExtra;
                    IETONegocio.Observacao = IETOLayout.Observacao;

                    IETONegocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog MensagemLog = new InformacoesLog();

                MensagemLog.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(MensagemLog);
            }
            catch (Exception ex)
            {
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache("53501"), informacaoExtra.Codigo) + " " + ex.Message);
            }
        }

        private bool InformacaoExtraAlterada(InformacaoExtraTO informacaoExtraCadastrada, InformacaoExtraTO informacaoExtraTO)
        {
            // Leading zeros in the code and outer whitespace in the text are ignored, so padded
            // text like "ABC   " equals "ABC"; Observacao must match exactly.
            if ((informacaoExtraCadastrada.Codigo.TrimStart(new char[] { '0' }) != informacaoExtraTO.Codigo.TrimStart(new char[] { '0' })) ||
                (informacaoExtraCadastrada.Observacao != informacaoExtraTO.Observacao) ||
                (informacaoExtraCadastrada.InformacaoExtra.Trim() != informacaoExtraTO.InformacaoExtra.Trim()))
            {
                return true;
            }
            return false;
        }        
        #endregion

        #region DescricaoEntidade
        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110009");
        }
        #endregion
    }
}
