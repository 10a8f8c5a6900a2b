/*
 * Imports records for the CampoExtra1 entity from a parsed text file into the database.
 * ProcessaImportacao drops every record whose code ListaCodigosDuplicados reports, logging each
 * such code once, and keys the remaining records by code. When the maintenance mode for
 * CampoExtra1 is Incluir, registered records missing from the import are first detached from items
 * and then handed to the base class's exclusion step. Salva then walks the deduplicated records.
 * For each one, SalvaCampoExtra1 inserts a new code, or rewrites an existing one only when its
 * content differs from a snapshot of the registered records loaded once per instance.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoCampoExtra1 : ImportacaoTemplateAbstract
    {
        /// <summary>
        /// Created on first use of Negocio and reused for every record, so each save sets
        /// NovoRegistro and the Codigo, Dados and Observacao fields again before calling Salva.
        /// </summary>
        CampoExtra1Negocio FNegocio;
        /// <summary>
        /// Snapshot of the registered records keyed by code, filled on first access and not
        /// refreshed by saves made later in the same run.
        /// </summary>
        IDictionary<string, AbstractTO> FListaCampoExtra1Cadastrados;
         
        private CampoExtra1Negocio Negocio
        {
            get
            {
                if (this.FNegocio == null)
                {
                    this.FNegocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    this.FNegocio.Conexao = this.ConexaoBD;
                    this.FNegocio.LogErro = LogErro;
                }

                return this.FNegocio;
            }
        }

        private IDictionary<string, AbstractTO> ListaCampoExtra1Cadastrados
        {
            get
            {
                if (FListaCampoExtra1Cadastrados == null)
                {
                    // Loads through its own CampoExtra1Negocio instance, not the shared one, so
                    // filling the snapshot leaves the shared instance's fields untouched.
                    var campoExtra1Negocio = new CampoExtra1Negocio(NumeroUnidadeNegocio);
                    campoExtra1Negocio.Conexao = this.ConexaoBD;
                    FListaCampoExtra1Cadastrados = campoExtra1Negocio.SelecionaDicionarioTOs();
                }
                return FListaCampoExtra1Cadastrados;
            }
        }

        public ImportacaoCampoExtra1(ILayoutArquivo layoutArquivo, int unidadeNegocio) : base(layoutArquivo, unidadeNegocio)
        {
            this.LogErro.NomeArquivoLogImportacao = "ErroImportacaoCampoExtra1.log";
            this.LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count, "116601");
            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio balancaNegocio = new BalancaNegocio(NumeroUnidadeNegocio);
            balancaNegocio.Conexao = this.ConexaoBD;
            CampoExtra1Negocio CampoExtra1Negocio = this.Negocio;
            // Despite its name, this holds the imported records keyed by code after duplicates are
            // removed; it becomes both the list to save and the set of codes to keep.
            var listaCampoExtra1Cadastrados = new Dictionary<string, AbstractTO>();

            var listaCodigosDuplicados = this.ListaCodigosDuplicados(lista);
            var listaJaLogados = new Dictionary<string, int>();
            var exclusaoEntidadesTO = new ExclusaoEntidadesTO();

            foreach (var item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                // A duplicated code skips every one of its occurrences, not just the later ones,
                // and listaJaLogados keeps the 46505 message to one entry per code. Example: codes
                // A, B, A give one log entry for A, and only B is kept.
                if (listaCodigosDuplicados.ContainsKey(item.Codigo))
                {
                    if (!listaJaLogados.ContainsKey(item.Codigo))
                    {
                        listaJaLogados.Add(item.Codigo, 0);
                        LogErro.RegistraLog(new InformacoesLog()
                                            {
                                                Codigo = item.Codigo,
                                                TagOuMensagem = "46505",
                                                InfoAuxiliar = new string[] { item.Codigo },
                                                TagInfoMensagem = Convert.ToInt32("46505")
                                            });
                    }
                    continue;
                }
                listaCampoExtra1Cadastrados.Add(item.Codigo, item);
            }
            BarraProgresso.FinalizaProgresso();

            // In Incluir mode, registered codes absent from the file are treated as removed.
            // ListaEntidadesCadastradas comes from the database snapshot and
            // ListaEntidadesImportadas from the deduplicated file, while the table and column
            // names tell the base exclusion step where to act.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.CampoExtra1] == ManutencaoArquivoEnum.Incluir)
            {
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(this.ListaCampoExtra1Cadastrados.Values);
                exclusaoEntidadesTO.ListaEntidadesImportadas = listaCampoExtra1Cadastrados;
                exclusaoEntidadesTO.TagMensagemExibicao = "46508";
                exclusaoEntidadesTO.NomeTabela = "tbCE1";
                exclusaoEntidadesTO.NomeColuna = "CE1_CODIGO";

                // Items are detached from the vanished codes before the base exclusion step runs
                // on the same TO.
                this.DesassociaItem(exclusaoEntidadesTO);
                base.ProcessaExclusaoIncluindo(exclusaoEntidadesTO, CampoExtra1Negocio);
            }

            // Replaces the parameter with the deduplicated records so Salva sees each code once.
            lista = new List<AbstractTO>(listaCampoExtra1Cadastrados.Values);

            this.Salva(lista);

            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// For each registered code not present in the import, clears that code from the items
        /// through ItemNegocio.DesassociaCampoExtra1. The item list is read lazily and once, only
        /// if at least one code needs detaching, and that same list is passed to every call.
        /// </summary>
        private void DesassociaItem(ExclusaoEntidadesTO exclusaoEntidadesTO)
        {
            ItemNegocio itemNegocio = new ItemNegocio(this.NumeroUnidadeNegocio);
            itemNegocio.Conexao = this.ConexaoBD;
            List<AbstractTO> listaItensCadastrados = null;

            foreach (CampoExtra1TO entidadeCadastro in exclusaoEntidadesTO.ListaEntidadesCadastradas)
            {
                if (!exclusaoEntidadesTO.ListaEntidadesImportadas.ContainsKey(entidadeCadastro.Codigo))
                {
                    if (listaItensCadastrados == null) listaItensCadastrados = itemNegocio.SelecionaTOs();
                    itemNegocio.DesassociaCampoExtra1(listaItensCadastrados, entidadeCadastro.Codigo);
                }
            }
        }

        private void Salva(List<AbstractTO> lista)
        {
            // The progress stage is started only when there is something to save; with an empty
            // list the loop below does nothing.
            if (lista.Count > 0)
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), lista.Count,
                                                           "46508");
                BarraProgresso.ExibeProgresso("46508");
                BarraProgresso.CalculaIncremento(lista.Count);
            }

            foreach (var item in lista)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaCampoExtra1(item);
            }
        }

        /// <summary>
        /// Decides insert, update or skip for one record. A new code is always saved. An existing
        /// code is saved only when CampoExtra1Alterado reports a difference and the
        /// ListaCadArquivoTexto setting for CampoExtra1 is on. Failures are logged and do not stop
        /// the remaining records.
        /// </summary>
        private void SalvaCampoExtra1(AbstractTO campoExtra1)
        {
            try
            {
                var campoExtra1TO = (CampoExtra1TO)campoExtra1;
                var campoExtra1Cadastrado = new CampoExtra1TO();

                var campoExtra1Alterado = true;
                var campoExtra1CadastradoBool = true;

                //Dar quebra de linha nas descrições que tem CENTRALIZAÇÃO
                if (!string.IsNullOrEmpty(campoExtra1TO.Dados) && ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCentralizacao[TipoDadoEnum.CampoExtra1])
                {
                    // Runs before the comparison below, so an existing record is compared in its
                    // formatted form. The three passes are chained, each reading the previous
                    // result, all with width 56 and CRLF separators.
                    campoExtra1TO.Dados = Formatacao.InsereQuebraDeLinha(campoExtra1TO.Dados, 56, campoExtra1TO.NumeroLinhas, "\r\n");
                    campoExtra1TO.Dados = Formatacao.AlinharTexto(campoExtra1TO.Dados, 56, TipoAlinhamentoEnum.Centro, "\r\n");
                    campoExtra1TO.Dados = Formatacao.PreencheEspacoBrancoDireitaLinha(campoExtra1TO.Dados, 56, "\r\n");
                }

                // Example: a code missing from the snapshot leaves campoExtra1Alterado and
                // NovoRegistro true, so it is saved as new. A known code whose Codigo, Observacao
                // and Dados all match yields false and is skipped.
                if (!ListaCampoExtra1Cadastrados.ContainsKey(campoExtra1TO.Codigo))
                {
                    this.Negocio.NovoRegistro = true;
                }
                else
                {
                    campoExtra1Cadastrado = (CampoExtra1TO)ListaCampoExtra1Cadastrados[campoExtra1TO.Codigo];
                    this.Negocio.NovoRegistro = false;
                    campoExtra1Alterado = CampoExtra1Alterado(campoExtra1Cadastrado, campoExtra1TO);
                    // Loads the registered values into the shared instance before the imported
                    // fields overwrite them below.
                    this.Negocio.AtualizaDados(campoExtra1Cadastrado);
                }

                // With this setting off for CampoExtra1, existing codes are never rewritten and
                // only new codes are inserted.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.CampoExtra1])
                {
                    if (!this.Negocio.NovoRegistro)
                    {
                        campoExtra1CadastradoBool = false;
                    }
                }

                if (campoExtra1Alterado && campoExtra1CadastradoBool)
                {
                    this.Negocio.Codigo = campoExtra1TO.Codigo;
                    this.Negocio.Dados = campoExtra1TO.Dados;
                    this.Negocio.Observacao = campoExtra1TO.Observacao;
                    this.Negocio.Salva();
                }
            }
            catch (DadosInvalidosException exception)
            {
                // Logs the exception's translated message, without the record code.
                LogErro.RegistraLog(new InformacoesLog()
                                    {
                                        TagOuMensagem = exception.MensagemTraduzida
                                    });
            }

            catch (Exception)
            {
                // Any other failure, including a record that is not a CampoExtra1TO and so fails
                // the cast above, is logged with tag 46501 and the record code.
                LogErro.RegistraLog(new InformacoesLog()
                                    {
                                        Codigo = campoExtra1.Codigo,
                                        TagOuMensagem = "46501",
                                        InfoAuxiliar = new string[] { campoExtra1.Codigo }
                                    });
            }
        }

        /// <summary>
        /// Uses plain string equality per field, so null and empty differ, and any change in case
        /// or spacing counts as a change.
        /// </summary>
        private bool CampoExtra1Alterado(CampoExtra1TO campoExtra1Cadastrado, CampoExtra1TO campoExtra1TO)
        {
            if (campoExtra1Cadastrado.Codigo != campoExtra1TO.Codigo) return true;
            if (campoExtra1Cadastrado.Observacao != campoExtra1TO.Observacao) return true;
            if (campoExtra1Cadastrado.Dados != campoExtra1TO.Dados) return true;
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache("110002");
        }
    }
}
