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
    internal class ImportacaoDepartamento : ImportacaoTemplateAbstract
    {
        DepartamentoNegocio FNegocio;
        IDictionary<string, AbstractTO> FListaDepartamentos;
        /// <summary>
        /// Created on first use and reused for every record. The public setter lets another
        /// instance replace it.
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
        /// <summary>
        /// Loaded from the database once, on first access, and kept for the whole run.
        /// </summary>
        private IDictionary<string, AbstractTO> ListaDepartamentosCadastrados
        {
            get
            {
                if (FListaDepartamentos == null)
                {
                    DepartamentoNegocio d = new DepartamentoNegocio(NumeroUnidadeNegocio);
                    d.Conexao = ConexaoBD;
                    FListaDepartamentos = d.SelecionaDicionarioTOs();
                }
                return FListaDepartamentos;
            }
        }

        public ImportacaoDepartamento(ILayoutArquivo layoutArquivo, int unidadeNegocio)
            : base(layoutArquivo, unidadeNegocio)
        {
            LogErro.NomeArquivoLogImportacao = Constantes.APPFILE_DEPARTAMENTO_ERRO_IMPORTACAO;
            LogErro.NumeroUnidadeNegocio = unidadeNegocio;
        }

        protected override void ProcessaImportacao(List<AbstractTO> lista)
        {
            // The progress covers every input record, duplicates included.
            EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), lista.Count, Constantes.TAG_MENSAGEM_IMPORTACAO);
            BarraProgresso.ExibeProgresso(Constantes.TAG_MENSAGEM_IMPORTACAO);
            BarraProgresso.CalculaIncremento(lista.Count);

            BalancaNegocio negBalanca = new BalancaNegocio(NumeroUnidadeNegocio);
            negBalanca.Conexao = ConexaoBD;
            Dictionary<string, AbstractTO> listaRegistroSemDuplicidade = new Dictionary<string, AbstractTO>();
            Dictionary<string, int> listaCodigoDuplicados = ListaCodigosDuplicados(lista);
            Dictionary<string, int> codigosJaAvisados = new Dictionary<string, int>();
            foreach (AbstractTO itemTO in lista)
            {
                {
                    EstadoImportNegocio.IncrementaProcesso();
                    BarraProgresso.IncrementaProgresso();
                    // Leading zeros are removed only to check for duplicates. The kept dictionary
                    // is keyed by the raw code.
                    string codigoProcessado = RetiraZeroEsquerda(itemTO.Codigo);
                    // All records with a reported duplicate code are skipped. The warning is
                    // logged once per code, with the tag string as the message and the code as
                    // auxiliary information.
                    if (listaCodigoDuplicados.ContainsKey(codigoProcessado))
                    {
                        if (!codigosJaAvisados.ContainsKey(codigoProcessado))
                        {
                            codigosJaAvisados.Add(codigoProcessado, 0);
                            InformacoesLog info = new InformacoesLog();
                            info.Codigo = codigoProcessado;
                            info.TagOuMensagem = "59501";
                            info.InfoAuxiliar = new string[] { codigoProcessado };
                            LogErro.RegistraLog(info);
                        }
                    }
                    else
                    {
                        listaRegistroSemDuplicidade.Add(itemTO.Codigo, itemTO);
                    }
                }
            }
            BarraProgresso.FinalizaProgresso();
            if (ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[TipoDadoEnum.Departamento] == ManutencaoArquivoEnum.TODOS)
            {
                ExclusaoEntidadesTO exclusaoEntidadesTO = new ExclusaoEntidadesTO();
                exclusaoEntidadesTO.ListaEntidadesCadastradas = new List<AbstractTO>(ListaDepartamentosCadastrados.Values);
                // Built from the kept records only, so a code dropped as a duplicate counts as
                // absent from the import.
                exclusaoEntidadesTO.ListaEntidadesImportadas = Funcoes.CriaDicionarioAbstractTO(listaRegistroSemDuplicidade.Values);
                exclusaoEntidadesTO.TagMensagemExibicao = "59500";
                exclusaoEntidadesTO.NomeTabela = Constantes.NOME_TABELA_DEPARTAMENTO;
                exclusaoEntidadesTO.NomeColuna = Constantes.NOME_COLUNA_CODIGO_DEPARTAMENTO;
                ProcessaExclusaoIncluindo(exclusaoEntidadesTO,Negocio);
            }
            // The deduplicated records are saved in dictionary order.
            Salva(listaRegistroSemDuplicidade);
        }

        /// <summary>
        /// A new progress phase starts only when there is something to save, but FinalizaProgresso
        /// always runs.
        /// </summary>
        private void Salva(Dictionary<string, AbstractTO> listaRegistroSemDuplicidade)
        {
            if (listaRegistroSemDuplicidade.Count > 0)
            {
                EstadoImportNegocio.IniciaNovoArquivo(DescricaoEntidade(), listaRegistroSemDuplicidade.Count, "59500");
                BarraProgresso.ExibeProgresso("59500");
                BarraProgresso.CalculaIncremento(listaRegistroSemDuplicidade.Count);
            }

            foreach (AbstractTO itemTO in listaRegistroSemDuplicidade.Values)
            {
                EstadoImportNegocio.IncrementaProcesso();
                BarraProgresso.IncrementaProgresso();
                SalvaDepartamento(itemTO);
            }
            BarraProgresso.FinalizaProgresso();
        }

        /// <summary>
        /// Each record is wrapped in its own try, so one failure is logged and the others are still
        /// saved.
        /// </summary>
        private void SalvaDepartamento(AbstractTO departamento)
        {
            try
            {
                DepartamentoTO departamentoTO = (DepartamentoTO)departamento;
                DepartamentoTO departamentoCadastrado = new DepartamentoTO();
                bool pode = true;
                bool salva = true;

                if (!ListaDepartamentosCadastrados.ContainsKey(departamento.Codigo))
                {
                    Negocio.NovoRegistro = true;
                }
                else
                {
                    departamentoCadastrado = (DepartamentoTO)ListaDepartamentosCadastrados[departamento.Codigo];
                    Negocio.NovoRegistro = false;
                    pode = DepartamentoAlterado(departamentoCadastrado, departamentoTO);
                    // The stored record is loaded into the business object first. Codigo,
                    // Descricao and AtivaModoAuditoria are then overwritten with the imported
                    // values just before saving.
                    Negocio.AtualizaDados(departamentoCadastrado);
                }

                // When saving from text files is off for departments, only new codes are saved.
                if (!ConfiguracaoApp.FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.AIC_DEPARTAMENTO] && !Negocio.NovoRegistro)
                {
                    salva = false;
                }
                if (pode && salva)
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
            catch (Exception e)
            {
                LogErro.GravaLogErro(String.Format(TraducaoAlnolor.TraduzTagCache(ConstantesTags.TAG_DEPARTAMENTO_NAO_IMPORTADO), departamento.Codigo) + " " + e.Message);
            }
        }

        /// <summary>
        /// An existing department counts as changed when its description or its audit-mode flag
        /// differs. For example, the same description with AtivaModoAuditoria flipped still
        /// triggers a save.
        /// </summary>
        private bool DepartamentoAlterado(DepartamentoTO departamentoCadastrado, DepartamentoTO departamentoTO)
        {
            if (departamentoCadastrado.Descricao != departamentoTO.Descricao || departamentoCadastrado.AtivaModoAuditoria != departamentoTO.AtivaModoAuditoria
                )
            {
                return true;
            }
            return false;
        }

        protected override string DescricaoEntidade()
        {
            return TraducaoAlnolor.TraduzTagCache(ConstantesTags.TAG_DEPARTAMENTO);
        }


    }
}
