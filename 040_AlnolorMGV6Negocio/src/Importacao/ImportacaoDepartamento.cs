/*
 * Imports department records. ProcessaImportacao skips and logs, once per code, every code that
 * ListaCodigosDuplicados reports. In ExcluirIncluir mode it hands stored and imported departments
 * to the base exclusion step, then saves each remaining one through Salva and SalvaDepartamento.
 * Negocio and ListaDepartamentosCadastrados are created lazily on ConexaoBD and reused for the
 * whole run, so the stored list reflects the database before this import changed it. A stored
 * department is rewritten only when Descricao or AtivaModoAuditoria differs and text-file
 * registration is enabled for departments.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class ImportacaoDepartamento : ImportacaoTemplateAbstract
    {
        #region Propriedades

        private DepartamentoNegocio FNegocio;

        /// <summary>
        /// Built lazily on first get. A value assigned through the setter replaces it, and that
        /// value then receives every save, with no connection assigned by this class.
        /// </summary>
        public DepartamentoNegocio Negocio
        {
            get
            {
                if (FNegocio == null)
                {
                    FNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
                    FNegocio.Conexao = ConexaoBD;
                }

                return FNegocio;
            }
            set { FNegocio = value; }
        }

        private IDictionary<string, AbstractTO> FListaDepartamentos;

        /// <summary>
        /// Read once on first access and never refreshed, so later saves in this run do not change
        /// what is compared against.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaDepartamentosCadastrados
        {
            get
            {
                if (FListaDepartamentos == null)
                {
                    DepartamentoNegocio departamentoNegocio = new DepartamentoNegocio(NumeroUnidadeNegocio);
                    departamentoNegocio.Conexao = ConexaoBD;

                    FListaDepartamentos = departamentoNegocio.SelecionaDicionarioTOs();
                }

                return FListaDepartamentos;
            }
        }

        #endregion

        #region Construtor

        public ImportacaoDepartamento(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = "ErroImportacaoDepartamento.log";
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        #endregion

        #region Métodos Abstratos

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, "116601");

            BarraProgresso.ExibeProgresso("116601");
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio balanca = new BalancaNegocio(this.NumeroUnidadeNegocio);
            balanca.Conexao = ConexaoBD;

            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            // Works like the conservation import. For codes X, Y, X where X is reported, tag 59501
            // is logged once for X, both X records are skipped, and only Y is saved.
            Dictionary<string, int> listaCodigosDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> listaCodigoDuplicadoLog = new Dictionary<string, int>();

            foreach (AbstractTO departamento in lista)
            {
                this.EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                if (listaCodigosDuplicados.ContainsKey(departamento.Codigo))
                {
                    if (!listaCodigoDuplicadoLog.ContainsKey(departamento.Codigo))
                    {
                        listaCodigoDuplicadoLog.Add(departamento.Codigo, 0);
                        InformacoesLog informacoesLog = new InformacoesLog();
                        informacoesLog.Codigo = departamento.Codigo;
                        informacoesLog.TagOuMensagem = "59501";
                        informacoesLog.InfoAuxiliar = new string[] { departamento.Codigo };
                        informacoesLog.TagInfoMensagem = Convert.ToInt32("59501");
                        LogErro.RegistraLog(informacoesLog);
                    }
                }
                else
                {
                    listaRegistroSemDuplicidade.Add(departamento.Codigo, departamento);
                }

            }
            
            BarraProgresso.FinalizaProgresso();

            // In ExcluirIncluir mode, the stored list and the deduplicated imported dictionary go
            // to the base exclusion step. Unlike conservations, no item detachment is done first.
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento] == ManutencaoArquivoEnum.ExcluirIncluir)
            {
                ExclusaoEntidadesTO exclusaoDepartamentoTO = new ExclusaoEntidadesTO();
                exclusaoDepartamentoTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaDepartamentosCadastrados.Values);
                exclusaoDepartamentoTO.ListaEntidadesImportadas = listaRegistroSemDuplicidade;
                exclusaoDepartamentoTO.TagMensagemExibicao = "59500";
                exclusaoDepartamentoTO.NomeTabela = "tbDepartamento";
                exclusaoDepartamentoTO.NomeColuna = "DPT_CODIGO";
                base.ProcessaExclusaoIncluindo(exclusaoDepartamentoTO, this.Negocio);
            }

            // The deduplicated dictionary is saved directly, in its own enumeration order.
            Salva(listaRegistroSemDuplicidade);
        }

        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            // A progress stage is opened only when there are records. An empty dictionary only
            // triggers FinalizaProgresso.
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                this.EstadoImportNegocio.IniciaNovoArquivo(this.DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "59500");

                BarraProgresso.ExibeProgresso("59500");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO departamento in listaRegistroSemDuplicidade.Values)
            {
                this.EstadoImportNegocio.IncrementaProcesso();

                BarraProgresso.IncrementaProgresso();

                SalvaDepartamento(departamento);
            }
            BarraProgresso.FinalizaProgresso();
        }


        private void SalvaDepartamento(AbstractTO departamento)
        {
            try
            {
                DepartamentoTO departamentoTO = (DepartamentoTO)departamento;
                DepartamentoTO departamentoCadastrado = new DepartamentoTO();

                bool salva = true;
                bool testaproxcadasmanual = true;

                if (!ListaDepartamentosCadastrados.ContainsKey(departamento.Codigo))
                {
                    Negocio.NovoRegistro = true;
                }
                else
                {
                    // For an existing code, the change check compares the stored TO with the
                    // import. AtualizaDados then loads the stored TO, and when saving, Codigo,
                    // Descricao and AtivaModoAuditoria are overwritten from the import.
                    departamentoCadastrado = (DepartamentoTO)ListaDepartamentosCadastrados[departamento.Codigo];
                    Negocio.NovoRegistro = false;
                    salva = DepartamentoAlterado(departamentoCadastrado, departamentoTO);
                    Negocio.AtualizaDados(departamentoCadastrado);
                }

                // An existing department is not rewritten when text-file registration is off for
                // Departamento. New departments are always attempted.
                if ((!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.Departamento]) && (!Negocio.NovoRegistro))
                {
                    testaproxcadasmanual = false;
                }


                if (salva & testaproxcadasmanual)
                {
                    Negocio.Codigo = departamentoTO.Codigo;
                    Negocio.Descricao = departamentoTO.Descricao;
                    Negocio.AtivaModoAuditoria = departamentoTO.AtivaModoAuditoria;
                    Negocio.Salva();
                }
            }
            catch (DadosInvalidosException ex)
            {
                InformacoesLog info = new InformacoesLog();
                info.TagOuMensagem = ex.MensagemTraduzida;
                LogErro.RegistraLog(info);
            }
            catch (Exception)
            {
                InformacoesLog info = new InformacoesLog();
                info.Codigo = departamento.Codigo;
                info.TagOuMensagem = "59503";
                info.InfoAuxiliar = new string[] { departamento.Codigo };
                LogErro.RegistraLog(info);
            }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// Returns true when Descricao or AtivaModoAuditoria differs. An identical record therefore
        /// skips Salva entirely.
        /// </summary>
        private bool DepartamentoAlterado(DepartamentoTO departamentoCadastrado, DepartamentoTO departamentoTO)
        {
            if (departamentoCadastrado.Descricao != departamentoTO.Descricao
                || departamentoCadastrado.AtivaModoAuditoria != departamentoTO.AtivaModoAuditoria)
            {
                return true;
            }
            return false;
        }


        #endregion Métodos

        #region Overrides

        protected override string DescricaoEntidade()
        {
            return (TraducaoAlnolor.TraduzTagCache("110011"));
        }

        #endregion
    }
}
