/*
 * Loads, edits, validates and saves the application's single configuration record, stored in
 * tbConfiguracao, together with its per-data-type child settings, remote load schedules and the
 * flags for ignoring text-file types. MontaTO turns the stored row into a ConfiguracaoAplicacaoTO
 * and fills each child dictionary through a stored selection; AtualizaDados then installs that
 * object as FConfiguracaoAplicacaoTO, which every save helper reads. Salva runs in one
 * transaction: it snapshots the stored state, applies side effects such as deleting items or
 * suppliers when flags change, writes the main row through base.Salva and ObtemParametros, and
 * then rewrites the child tables keyed by Codigo. ValorPadrao supplies defaults when no row
 * exists, and several CarregaDados* methods reload only one group of columns into a caller's
 * object.
 */
using System.Collections.Generic;
using System.Collections;
using System;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV6.Comuns.TOs;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Negocio.Importacao;

using System.Text;
using Alnolor.MGV6.Comuns;
using System.Linq;
using Newtonsoft.Json;
using Alnolor.MGV6.Comuns.EntidadesImportacao;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Classe de Negócio para ConfiguracaoAplicacao controlar a persistência dos campos e salvar no banco de dados
    /// </summary>
    public class ConfiguracaoAplicacaoNegocio : AbstractNegocio
    {
        public ConfiguracaoAplicacaoTO FConfiguracaoAplicacaoTO;

        /// <summary>
        /// Passed to Validador.ValidaPasta for each folder checked in ValidaSalvar; it is settable
        /// only through ModoWizard.
        /// </summary>
        private bool FModoWizard = false;
        /// <summary>
        /// ValorPadrao resets it to false. ConsultaSeUtilizaBalancaEntradaSaida falls back to it
        /// when the scalar query yields null; no shown code sets it to anything else.
        /// </summary>
        private bool FUtilizaBalancaEntradaSaida = false;

        #region constantes

        /// <summary>
        /// Default values that ValorPadrao copies into the group of fields MontaTODadosAutoManager
        /// reads back. They apply only while no stored row supplies those columns.
        /// </summary>
        public struct CONSTANTES
        {
            public const String ArquivoAutoManager = "c:\\Informativas.txt";
            public const String NomeEmpresaParaAutoManager = "Alnolor do Brasil";
            public const String CodigoEmpresaParaAutoManager = "00000011";
            public const String ModeloTerminal = "00001102";
            public const String CodigoTerminal = "MGVT0001";
            public const String NomeArqLock = "lockFile.txt";
            public const String CodigoTipoHardware = "00000040";
        }

        #endregion

        #region propriedades

        public bool ModoWizard
        {
            get { return FModoWizard; }
            set { FModoWizard = value; }
        }

        /// <summary>
        /// Read-only from outside; the value changes only through ValorPadrao inside this class.
        /// </summary>
        public bool UtilizaBalancaEntradaSaida
        {
            get { return FUtilizaBalancaEntradaSaida; }
        }

        #endregion

        #region Construtor


        /// <summary>
        /// Shared by both constructors. It sets the table and key column that the base class works
        /// with, and it gives the TO empty collections so that the ContainsKey lookups in the save
        /// and validation helpers work on a fresh object before any load has happened.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbConfiguracao";
            Chave = "CFG_CODIGO";
            FConfiguracaoAplicacaoTO = new ConfiguracaoAplicacaoTO();
            FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = new List<HorariosCargaRemotaTO>();
            FConfiguracaoAplicacaoTO.ListaCentralizacao = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();
            FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            FConfiguracaoAplicacaoTO.ListaCadManual = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = new Dictionary<TipoDadoEnum, bool>();
            FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = new List<OpcoesIgnorarArqTextoTO>();
        }

        public ConfiguracaoAplicacaoNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// The unit number goes to the base class and is later handed to every factory-made or
        /// nested business object, so all of them work against the same unit.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        #endregion
        /// <summary>
        /// Única configuração, não permitir exclusão
        /// </summary>
        public override bool Exclui()
        {
            // There is only one configuration record, so deletion is refused with a
            // NegocioException carrying the tag "1504"; no row is ever removed here.
            throw new NegocioException("1504");
        }

    
        /// <summary>
        /// Preenche o dicionário de centralização
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, bool> RecuperaCentralizacaoPadrao()
        {
            // Default centralization used by ValorPadrao: the ten listed types are set to false
            // and all other types are left out. On a first save, SalvaCentralizacao therefore
            // inserts rows only for these ten keys.
            Dictionary<TipoDadoEnum, bool> ListaRetorno = new Dictionary<TipoDadoEnum, bool>();

            ListaRetorno[TipoDadoEnum.comFamiliasCentralizadas] = false;
            ListaRetorno[TipoDadoEnum.epComposicoesCentralizadas] = false;
            ListaRetorno[TipoDadoEnum.getCarregaVarejo] = false;
            ListaRetorno[TipoDadoEnum.NutTipAporteProteina] = false;
            ListaRetorno[TipoDadoEnum.comFornecedores] = false;
            ListaRetorno[TipoDadoEnum.pluCodigoBarra] = false;
            ListaRetorno[TipoDadoEnum.fornecedores] = false;
            ListaRetorno[TipoDadoEnum.informacoesExtras] = false;
            ListaRetorno[TipoDadoEnum.tpFamilias] = false;
            ListaRetorno[TipoDadoEnum.equipamentosCentralizados] = false;

            return ListaRetorno;
        }

        #region Salva centralização
        /// <summary>
        /// Prepara os parametros para salvar as centralizações
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <param name="valor"></param>
        /// <returns></returns>
        private SqlParameter[] ObtemParametrosCentralizacao(TipoDadoEnum tipoDado, bool valor)
        {
            // Parameter set shared by the update, insert and select commands for centralization.
            // RecuperaListaCentralizacao reuses it with comSetoresCentralizados and false as
            // filler values, so @CFG_CODIGO, taken from the current Codigo, is the value that ties
            // the rows to this configuration.
            SqlParameter[] parametros = new SqlParameter[3];

            parametros[0] = new SqlParameter("@TPD_CODIGO", (int)tipoDado);
            parametros[1] = new SqlParameter("@CFC_VALOR", valor);
            parametros[2] = new SqlParameter("@CFG_CODIGO", Codigo);
            return parametros;
        }

        /// <summary>
        /// Percorre os itens do dicionário atualizando ou inserindo cada item
        /// </summary>
        private void SalvaCentralizacao()
        {
            // Rows already stored for this Codigo decide the path: a stored type is updated, and a
            // type missing from storage but present in the in-memory dictionary is inserted. Types
            // in neither get no command. Example: storage holds tpFamilias while the TO holds
            // tpFamilias and fornecedores, giving one update and one insert.
            Dictionary<TipoDadoEnum, bool> listaCentralizacao = RecuperaListaCentralizacao();
            // Iterates over every declared value of TipoDadoEnum, so commands run in enum
            // declaration order rather than dictionary order.
            foreach (TipoDadoEnum item in Enum.GetValues(typeof(TipoDadoEnum)))
            {
              // AtualizaCentralizacao reads the value from
              // FConfiguracaoAplicacaoTO.ListaCentralizacao by indexer, so every stored type must
              // also be a key there, or a KeyNotFoundException ends the save.
              if (listaCentralizacao.ContainsKey(item)) AtualizaCentralizacao(item);
              else
              {
                if (FConfiguracaoAplicacaoTO.ListaCentralizacao.ContainsKey(item)) InsereCentralizacao(item);
              }
            }
        }
        #endregion

        /// <summary>
        /// Altera as opções da Exportação por Agendamento, ignorando o resto da configuração
        /// </summary>
        /// <returns></returns>
        public bool SalvaDadosAgendamentoExportacaoAcumulados()
        {

            // Sends the full parameter array from ObtemParametros to a command named for the
            // accumulated-export schedule. It returns true only when Executa reports more than
            // zero affected rows.
            try
            {
                SqlParameter[] parametros = ObtemParametros();
                return Executa("atualizarOpcaoAgendamentoRelatorioAcumulados", parametros, false) > 0;
            }
            catch (Exception ex)
            {
                // On failure the message is kept for the UI and logged. The exception propagates
                // unless ChamaErroEvento returns true, in which case execution falls through to
                // return false.
                MensagemErroCadastro = ex.Message;
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
                if (!ChamaErroEvento())
                    throw ex;
            }
            return false;

        }
        /// <summary>
        /// comando para atualizar o valor da centralização
        /// </summary>
        /// <param name="tipoDado"></param>
        private void AtualizaCentralizacao(TipoDadoEnum tipoDado)
        {
            // Precondition: tipoDado must be a key of ListaCentralizacao, because the indexer
            // throws on a missing key.
            SqlParameter[] parametros = ObtemParametrosCentralizacao(tipoDado, FConfiguracaoAplicacaoTO.ListaCentralizacao[tipoDado]);
            Executa("atualizarCentralizacao", parametros, false);
        }

        /// <summary>
        /// comando para inserir a centralização
        /// </summary>
        /// <param name="tipoDado"></param>
        private void InsereCentralizacao(TipoDadoEnum tipoDado)
        {
            // Reached only when SalvaCentralizacao has confirmed that the key exists in
            // ListaCentralizacao and is absent from storage.
            SqlParameter[] parametros = ObtemParametrosCentralizacao(tipoDado, FConfiguracaoAplicacaoTO.ListaCentralizacao[tipoDado]);
            Executa("inserirCentralizacao", parametros, false);
        }

        /// <summary>
        /// Recupera as centralizações presentes no banco de dados
        /// </summary>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCentralizacao()
        {
            // The type and the boolean are filler values needed by the shared parameter builder.
            // The result has no defaults: types with no stored row are simply absent, and that
            // absence is what makes SalvaCentralizacao choose insert over update.
            SqlParameter[] parametrosCentralizacao = ObtemParametrosCentralizacao(TipoDadoEnum.comSetoresCentralizados, false);
            DataSet dstCentralizacao = Seleciona("selecionarCentralizacaoPorConfiguracao", parametrosCentralizacao);
            return RecuperaListaCentralizacao(dstCentralizacao.Tables[0]);
        }

        /// <summary>
        /// Recupera a centralização de acordo com a tabela de retorno
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCentralizacao(DataTable tabela)
        {
            // An empty table yields an empty dictionary. When TPD_CODIGO repeats, the later row
            // overwrites the earlier one because assignment goes through the indexer.
            Dictionary<TipoDadoEnum, bool> ListaRetorno = new Dictionary<TipoDadoEnum, bool>();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drCentralizacao in tabela.Rows)
                {
                    // The integer is cast to the enum without a range check, so a code with no
                    // named member still becomes a key, though the enum loops in the Salva helpers
                    // never visit it.
                    TipoDadoEnum chaveCentralizacao = (TipoDadoEnum)Convert.ToInt32(drCentralizacao["TPD_CODIGO"]);
                    ListaRetorno[chaveCentralizacao] = Convert.ToBoolean(drCentralizacao["CFC_VALOR"]);
                }
            }

            return ListaRetorno;
        }

        #region Salva Manutenção de Arquivos
        /// <summary>
        /// Preenche o dicionário de Manutenção de Arquivos
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaManutencaoArquivoPadrao()
        {
            // Every listed type defaults to substituiPontoEVirgulaComVirgula. This dictionary is
            // the starting point both for ValorPadrao and for parsing stored rows, so types
            // without a stored row still carry this value after a load.
            Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> ListaRetorno = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();

            ListaRetorno[TipoDadoEnum.caracteresEspeciaisMessageTag128MultLinha1] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.comFamiliasCentralizadas] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.epComposicoesCentralizadas] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.getCarregaVarejo] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.NutTipAporteProteina] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.comFornecedores] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.comSetoresCentralizados] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.pluCodigoBarra] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.fornecedores] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.informacoesExtras] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.epItens] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.tpItens] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.registros18DigitosCentralizados] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.eqCabecalho] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.grades] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.equipamentosCentralizados] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.itemPromocao] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.NutCampos] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;
            ListaRetorno[TipoDadoEnum.registrosOutrosComParametrizacao] = ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula;

            return ListaRetorno;
        }

        /// <summary>
        /// Prepara os parametros para salvar as manutenções de arquivo
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <param name="manutencaoArquivo"></param> 
        /// <returns></returns>
        private SqlParameter[] ObtemParametrosManutencaoArquivo(TipoDadoEnum tipoDado, ManutencaoArquivoEnum manutencaoArquivo)
        {
            // The select in RecuperaListaManutencaoArquivo reuses this builder with
            // comSetoresCentralizados and substituiPontoEVirgulaComVirgula as filler values,
            // leaving @CFG_CODIGO as the value bound to this record.
            SqlParameter[] parametros = new SqlParameter[3];

            parametros[0] = new SqlParameter("@TPD_CODIGO", (int)tipoDado);
            parametros[1] = new SqlParameter("@CMA_VALOR", manutencaoArquivo);
            parametros[2] = new SqlParameter("@CFG_CODIGO", Codigo);
            return parametros;
        }

        /// <summary>
        /// Percorre os itens do dicionário atualizando ou inserindo cada item
        /// </summary>
        private void SalvaManutencaoArquivo()
        {
			// Called with defaults switched off. With no stored rows the list is empty and every
			// key of the TO dictionary is inserted. Once any row exists, the parse overload seeds
			// all default keys, so each default type takes the update path even if it had no row
			// of its own.
			bool PreencheDefaults = false;
			Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> listaManutencaoArquivo = RecuperaListaManutencaoArquivo(PreencheDefaults);
            foreach (TipoDadoEnum item in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (listaManutencaoArquivo.ContainsKey(item)) AtualizaManutencaoArquivo(item);
                else
                {
                     if (FConfiguracaoAplicacaoTO.ListaManutencaoArquivo.ContainsKey(item)) InsereManutencaoArquivo(item);
                }
            }
        }

        /// <summary>
        /// comando para atualizar o valor da manutenção de arquivo
        /// </summary>
        /// <param name="tipoDado"></param>
        private void AtualizaManutencaoArquivo(TipoDadoEnum tipoDado)
        {
            // Precondition: tipoDado must be a key of ListaManutencaoArquivo, since the indexer
            // throws otherwise.
            SqlParameter[] parametros = ObtemParametrosManutencaoArquivo(tipoDado, FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[tipoDado]);
            Executa("atualizarManutencaoArquivo", parametros, false);
        }

        /// <summary>
        /// comando para inserir a manutenção de arquivo
        /// </summary>
        /// <param name="tipoDado"></param>
        private void InsereManutencaoArquivo(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parametros = ObtemParametrosManutencaoArquivo(tipoDado, FConfiguracaoAplicacaoTO.ListaManutencaoArquivo[tipoDado]);
            Executa("inserirManutencaoArquivo", parametros, false);
        }

        /// <summary>
        /// Recupera as Manutenção de Arquivo presentes no banco de dados
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaListaManutencaoArquivo(bool PreencheDefaults)
        {
			// The flag matters only when the select returns no table or no rows: true gives the
			// default dictionary and false gives an empty one. With rows present, the parse
			// overload is used and always starts from the defaults.
			Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> ListaRetorno;
            if (PreencheDefaults)
                ListaRetorno = RecuperaManutencaoArquivoPadrao();
            else
                ListaRetorno = new Dictionary<TipoDadoEnum, ManutencaoArquivoEnum>();


            SqlParameter[] parametrosCentralizacao = ObtemParametrosManutencaoArquivo(TipoDadoEnum.comSetoresCentralizados, ManutencaoArquivoEnum.substituiPontoEVirgulaComVirgula);
            DataSet dstManutencaoArq = Seleciona("selecionarManutencaoArquivoPorConfiguracao", parametrosCentralizacao);
            if (dstManutencaoArq.Tables.Count > 0 && dstManutencaoArq.Tables[0].Rows.Count > 0)
            {
                ListaRetorno = RecuperaListaManutencaoArquivo(dstManutencaoArq.Tables[0]);
            }
            return ListaRetorno;
        }

        /// <summary>
        /// Recupera a Manutenção de Arquivo de acordo com a tabela de retorno
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> RecuperaListaManutencaoArquivo(DataTable tabela)
        {
            // Stored rows override the default values key by key. Example: a row with CMA_VALOR
            // for tpItens replaces only tpItens, and the other eighteen defaults remain.
            Dictionary<TipoDadoEnum, ManutencaoArquivoEnum> ListaRetorno = RecuperaManutencaoArquivoPadrao();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drManutencaoArq in tabela.Rows)
                {
                    TipoDadoEnum chaveCentralizacao = (TipoDadoEnum)Convert.ToInt32(drManutencaoArq["TPD_CODIGO"]);
                    // CMA_VALOR is read as an integer and cast to ManutencaoArquivoEnum without a
                    // range check.
                    ListaRetorno[chaveCentralizacao] = (ManutencaoArquivoEnum)Convert.ToInt32(drManutencaoArq["CMA_VALOR"]);
                }
            }

            return ListaRetorno;
        }
        #endregion

        #region Salva Carga Automática Manual
        /// <summary>
        /// Preenche o dicionário de carga automática/manual
        /// </summary>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaCargaAutomaticaManualPadrao()
        {
            // Public default set in which each of the twenty listed types uses
            // OpcoesComunicacaoEnum.sempre. It drives SalvaCargaAutomaticaManual's loop and seeds
            // the parse overload.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaRetorno = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            listaRetorno[TipoDadoEnum.comFamiliasCentralizadas] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.epComposicoesCentralizadas] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.nutGruposAssociacao] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.comFornecedores] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.pluCodigoBarra] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.fornecedores] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.nutGrupos] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.informacoesExtras] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.epItens] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.tpItens] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.nutGruposCalculados] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.registros18DigitosCentralizados] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.eqCabecalho] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.grades] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.equipamentosCentralizados] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.itemPromocao] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.NutCampos] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.getCarregaVarejo] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.NutTipAporteProteina] = OpcoesComunicacaoEnum.sempre;
            listaRetorno[TipoDadoEnum.registrosOutrosComParametrizacao] = OpcoesComunicacaoEnum.sempre;

            return listaRetorno;
        }

        /// <summary>
        /// Prepara os parametros para salvar cargas automáticas manuais
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <param name="cargaAutomaticaManual"></param>
        /// <returns></returns>
        private SqlParameter[] ObtemParametrosCargaAutomaticaManual(TipoDadoEnum tipoDado, OpcoesComunicacaoEnum cargaAutomaticaManual)
        {
            SqlParameter[] parametros = new SqlParameter[3];

            parametros[0] = new SqlParameter("@TPD_CODIGO", (int)tipoDado);
            // The option is cast to int before being bound, so the command receives the numeric
            // enum value.
            parametros[1] = new SqlParameter("@MCA_OPCAO", (int)cargaAutomaticaManual);
            parametros[2] = new SqlParameter("@CFG_CODIGO", Codigo);
            return parametros;
        }

        /// <summary>
        /// Percorre os itens do dicionário atualizando cada item
        /// </summary>
        private void SalvaCargaAutomaticaManual()
        {
            // The loop is driven by the default keys, not by what is stored, and only the update
            // command runs. The TO's ListaCargaAutomaticaManual must therefore contain all twenty
            // default keys, or AtualizaCargaAutomaticaManual throws.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaCargaAutomaticaManual = RecuperaListaCargaAutomaticaManual();
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaCargaAutoManualDefault = RecuperaCargaAutomaticaManualPadrao();
            foreach (TipoDadoEnum item in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (listaCargaAutoManualDefault.ContainsKey(item)) AtualizaCargaAutomaticaManual(item);
            }
        }

        /// <summary>
        /// comando para atualizar o valor da carga automática manual
        /// </summary>
        /// <param name="tipoDado"></param>
        private void AtualizaCargaAutomaticaManual(TipoDadoEnum tipoDado)
        {
            // Precondition: tipoDado must be a key of ListaCargaAutomaticaManual, since it is read
            // by indexer.
            SqlParameter[] parametros = ObtemParametrosCargaAutomaticaManual(tipoDado, FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual[tipoDado]);
            Executa("atualizarCargaAutoManual", parametros, false);
        }

        /// <summary>
        /// Exclui todas as Cargas Automáticas Manuais
        /// </summary>
        private void ExcluiTodasCargasAutomaticasManuais()
        {
            // The delete command is given no parameters at all. Afterwards the in-memory
            // dictionary is replaced with an empty one, but only if it had entries. Salva calls
            // this whenever the load type is not cargaManualAutomatica.
            Executa("excluirTodasCargaAutoManual", null, false);
            if (FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual.Count > 0)
            {
                FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            }
        }

        /// <summary>
        /// Recupera as Cargas Automaticas Manuais presentes no banco de dados
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaListaCargaAutomaticaManual()
        {
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaRetorno = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            // The type and option passed here are filler values for the shared builder; the
            // current Codigo is what the select receives as the configuration key.
            SqlParameter[] parametrosCargaAutomaticaManual = ObtemParametrosCargaAutomaticaManual(TipoDadoEnum.pluCodigoBarra, OpcoesComunicacaoEnum.sempre);
            DataSet dstCargaAutomaticaManual = Seleciona("selecionarCargaAutoManualPorConfiguracao", parametrosCargaAutomaticaManual);
            return RecuperaListaCargaAutomaticaManual(dstCargaAutomaticaManual.Tables[0]);
        }

        /// <summary>
        /// Recupera as cargas automáticas manuais de acordo com a tabela de retorno
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> RecuperaListaCargaAutomaticaManual(DataTable tabela)
        {
            // Starts from the twenty defaults, and stored MCA_OPCAO values override them per type,
            // so a type with no row still reports sempre.
            Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> ListaRetorno = RecuperaCargaAutomaticaManualPadrao();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drCargaAutomaticaManual in tabela.Rows)
                {
                    TipoDadoEnum chaveCargaManual = (TipoDadoEnum)Convert.ToInt32(drCargaAutomaticaManual["TPD_CODIGO"]);
                    ListaRetorno[chaveCargaManual] = (OpcoesComunicacaoEnum)Convert.ToInt32(drCargaAutomaticaManual["MCA_OPCAO"]);
                }
            }

            return ListaRetorno;
        }
        #endregion

        #region Salva Opções de Cadastro
        /// <summary>
        /// Preenche o dicionário de cadastro manual
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, bool> RecuperaCadastroManualPadrao()
        {
            // The manual registration default is true for the twenty-four listed types.
            // RecuperaCadastroArquivoTextoPadrao and the manual-list parser both start from this
            // set, so all three share the same keys.
            Dictionary<TipoDadoEnum, bool> listaRetorno = new Dictionary<TipoDadoEnum, bool>();

            listaRetorno[TipoDadoEnum.comFamiliasCentralizadas] = true;
            listaRetorno[TipoDadoEnum.epComposicoesCentralizadas] = true;
            listaRetorno[TipoDadoEnum.comFornecedores] = true;
            listaRetorno[TipoDadoEnum.comSetoresCentralizados] = true;
            listaRetorno[TipoDadoEnum.pluCodigoBarra] = true;
            listaRetorno[TipoDadoEnum.fornecedores] = true;
            listaRetorno[TipoDadoEnum.nutGrupos] = true;
            listaRetorno[TipoDadoEnum.informacoesExtras] = true;
            listaRetorno[TipoDadoEnum.epItens] = true;
            listaRetorno[TipoDadoEnum.tpItens] = true;
            listaRetorno[TipoDadoEnum.tpFamilias] = true;
            listaRetorno[TipoDadoEnum.tpTipoRegra] = true;
            listaRetorno[TipoDadoEnum.epItensCentralizados] = true;
            listaRetorno[TipoDadoEnum.epTipoRegra] = true;
            listaRetorno[TipoDadoEnum.epGrupoDesconto] = true;
            listaRetorno[TipoDadoEnum.operadoresExcetoOperadoresGrupos] = true;
            listaRetorno[TipoDadoEnum.itensCentralizados] = true;
            listaRetorno[TipoDadoEnum.AssociacaoGondolaEpItem] = true;
            listaRetorno[TipoDadoEnum.NutCampos] = true;
            listaRetorno[TipoDadoEnum.itemPromocao] = true;
            listaRetorno[TipoDadoEnum.eqCabecalho] = true;
            listaRetorno[TipoDadoEnum.getCarregaVarejo] = true;
            listaRetorno[TipoDadoEnum.NutTipAporteProteina] = true;
            listaRetorno[TipoDadoEnum.registrosOutrosComParametrizacao] = true;

            return listaRetorno;
        }

        /// <summary>
        /// Preenche o dicionário de cadastro por arquivo texto
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, bool> RecuperaCadastroArquivoTextoPadrao()
        {
            // Returns a freshly built copy of the manual defaults: the same keys, all true, in a
            // separate dictionary so changes to one list do not show in the other.
            Dictionary<TipoDadoEnum, bool> listaRetorno = RecuperaCadastroManualPadrao();

            return listaRetorno;
        }

        /// <summary>
        /// Preenche o dicionário de Ignorar Arq. Texto
        /// </summary>
        /// <returns></returns>
        private List<OpcoesIgnorarArqTextoTO> RecuperaOpcoesIgnorarArqTextoPadrao()
        {
            // Unlike the other default builders, this one reads the stored rows and then
            // overwrites Ignorar in memory: true only for registrosOutrosComParametrizacao and
            // false for every other type. An empty table gives an empty list, and nothing is
            // written until Salva loops over the list.
            List<OpcoesIgnorarArqTextoTO> listaRetorno = RecuperaListaOpcoesIgnorarArqTexto();

            foreach (OpcoesIgnorarArqTextoTO item in listaRetorno)
            {
                if (item.TipoDado == TipoDadoEnum.registrosOutrosComParametrizacao)
                {
                    item.Ignorar = true;
                }
                else
                {
                    item.Ignorar = false;
                }
            }

            return listaRetorno;
        }

        /// <summary>
        /// Prepara os parametros para salvar as opções de cadastro
        /// </summary>
        /// <param name="tipoDado"></param>
        /// <returns></returns>
        private SqlParameter[] ObtemParametrosOpcoesCadastro(TipoDadoEnum tipoDado)
        {
            // Both flags come from the in-memory dictionaries; a null dictionary or a missing key
            // gives false. Example: ListaCadManual[tpItens] = true and ListaCadArquivoTexto
            // without tpItens bind @OCD_MANUAL true and @OCD_ARQUIVO_TEXTO false.
            SqlParameter[] parametros = new SqlParameter[4];

            bool bOpcaoManual;
            if (FConfiguracaoAplicacaoTO.ListaCadManual != null 
                && FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(tipoDado))
                bOpcaoManual = FConfiguracaoAplicacaoTO.ListaCadManual[tipoDado];
            else
                bOpcaoManual = false;

            bool bOpcaoArquivoTexto;
            if (FConfiguracaoAplicacaoTO.ListaCadArquivoTexto != null 
                && FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(tipoDado))
                bOpcaoArquivoTexto = FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado];
            else
                bOpcaoArquivoTexto = false;

            parametros[0] = new SqlParameter("@TPD_CODIGO", (int)tipoDado);
            parametros[1] = new SqlParameter("@CFG_CODIGO", Codigo);
            parametros[2] = new SqlParameter("@OCD_MANUAL", bOpcaoManual);
            parametros[3] = new SqlParameter("@OCD_ARQUIVO_TEXTO", bOpcaoArquivoTexto);
            
            return parametros;
        }

        /// <summary>
        /// Percorre os itens do dicionário atualizando cada item
        /// </summary>
        private void SalvaOpcoesCadastro()
        {
            // Only types that are keys of ListaCadManual are written, and each update writes both
            // the manual and the text-file flag in one command. A type present only in
            // ListaCadArquivoTexto is not saved.
            Dictionary<TipoDadoEnum, bool> listaCadManual = RecuperaListaCadManual();
            foreach (TipoDadoEnum item in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(item)) AtualizaOpcoesCadastro(item);
            }
        }

        /// <summary>
        /// comando para atualizar o valor das opções de cadastro
        /// </summary>
        /// <param name="tipoDado"></param>
        private void AtualizaOpcoesCadastro(TipoDadoEnum tipoDado)
        {
            SqlParameter[] parametros = ObtemParametrosOpcoesCadastro(tipoDado);
            Executa("atualizarOpcoesCadastro", parametros, false);
        }

        /// <summary>
        /// Recupera as opções de cadastro manual presentes no banco de dados
        /// </summary>
        /// <returns></returns>
        private Dictionary<TipoDadoEnum, bool> RecuperaListaCadManual()
        {
            // The type is filler. Because the same builder also binds the current in-memory flags,
            // the select receives those values too, alongside the Codigo that selects the rows.
            SqlParameter[] parametros = ObtemParametrosOpcoesCadastro(TipoDadoEnum.comSetoresCentralizados);
            DataSet dstCentralizacao = Seleciona("selecionarOpcoesCadastroPorConfiguracao", parametros);
            return RecuperaListaCadManual(dstCentralizacao.Tables[0]);
        }

        /// <summary>
        /// Recupera as opções de cadastro manual de acordo com a tabela de retorno
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCadManual(DataTable tabela)
        {
            // Seeds from RecuperaCadastroArquivoTextoPadrao, which has the same keys as the manual
            // defaults, all true. Stored OCD_MANUAL values then override them, so a type with no
            // stored row reads as enabled for manual registration.
            Dictionary<TipoDadoEnum, bool> ListaRetorno = RecuperaCadastroArquivoTextoPadrao();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drOpcoesCadastro in tabela.Rows)
                {
                    TipoDadoEnum chaveOpcoesCadastro = (TipoDadoEnum)Convert.ToInt32(drOpcoesCadastro["TPD_CODIGO"]);
                    ListaRetorno[chaveOpcoesCadastro] = Convert.ToBoolean(drOpcoesCadastro["OCD_MANUAL"]);
                }
            }

            return ListaRetorno;
        }

        #endregion

        #region Salva Opcoes de Cadastro - Opções de Arquivo Texto
        private Dictionary<TipoDadoEnum, bool> RecuperaListaCadArquivoTexto()
        {
            // Same selection as the manual list; only the column read afterwards differs.
            SqlParameter[] parametros = ObtemParametrosOpcoesCadastro(TipoDadoEnum.comSetoresCentralizados);
            DataSet dstCentralizacao = Seleciona("selecionarOpcoesCadastroPorConfiguracao", parametros);
            return RecuperaListaCadArquivoTexto(dstCentralizacao.Tables[0]);
        }
        /// <summary>
        /// Unlike the manual list, no defaults are applied: types without a stored row are absent
        /// here, and ValidaOpcaoCadastroItem treats them as false.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaListaCadArquivoTexto(DataTable tabela)
        {
            Dictionary<TipoDadoEnum, bool> ListaRetorno = new Dictionary<TipoDadoEnum, bool>();

            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drOpcoesCadastro in tabela.Rows)
                {
                    TipoDadoEnum chaveOpcoesCadastro = (TipoDadoEnum)Convert.ToInt32(drOpcoesCadastro["TPD_CODIGO"]);
                    ListaRetorno[chaveOpcoesCadastro] = Convert.ToBoolean(drOpcoesCadastro["OCD_ARQUIVO_TEXTO"]);
                }
            }

            return ListaRetorno;
        }
        #endregion
        #region Salva Opcoes de Cadastro - Itens a serem ignorados na importação de Arq. Texto
        /// <summary>
        /// With no table passed, the query text comes from
        /// tbCfgOpcoesIgnorarArqTexto.QuerySelecionaTodos and is run with true as the third
        /// argument, unlike the named commands elsewhere. No configuration code is bound, so the
        /// result is every stored row.
        /// </summary>
        public List<OpcoesIgnorarArqTextoTO> RecuperaListaOpcoesIgnorarArqTexto(DataTable dt = null)
        {

            List<OpcoesIgnorarArqTextoTO> listaRetorno = new List<OpcoesIgnorarArqTextoTO>();
            DataTable tabela = dt;
            if (dt == null)
            {
                tbCfgOpcoesIgnorarArqTexto tb = new tbCfgOpcoesIgnorarArqTexto();
                string Comandosql = tb.QuerySelecionaTodos;
                DataSet dstOpcoesIgnorarARqTexto = Seleciona(Comandosql,null,true,false);
                tabela = dstOpcoesIgnorarARqTexto.Tables[0];
            }
            if (tabela.Rows.Count > 0)
            {
                foreach (DataRow drOpcoesCadastro in tabela.Rows)
                {
                    OpcoesIgnorarArqTextoTO itemIg = new OpcoesIgnorarArqTextoTO();
                    // OIG_CODIGO is kept as a string, and the other two columns are converted to
                    // the enum and a bool.
                    itemIg.Codigo = drOpcoesCadastro["OIG_CODIGO"].ToString();
                    itemIg.TipoDado = (TipoDadoEnum)Convert.ToInt32(drOpcoesCadastro["TPD_CODIGO"]);
                    itemIg.Ignorar = Convert.ToBoolean(drOpcoesCadastro["OIG_IGNORAR"]);
                    listaRetorno.Add(itemIg);
                }
            }

            return listaRetorno;
        }
        public void AtualizaOpcoesIgnorarArqTexto(OpcoesIgnorarArqTextoTO item)
        {
            // A literal SQL statement run with true as the third argument, like the select above.
            // The WHERE clause filters only by TPD_CODIGO, so every stored row with that type
            // receives the new OIG_IGNORAR value.
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("TPD_CODIGO", (int)item.TipoDado);
            parametros[1] = new SqlParameter("OIG_IGNORAR", item.Ignorar);
            Executa("UPDATE tbCfgOpcoesIgnorarArqTexto SET OIG_IGNORAR = @OIG_IGNORAR WHERE TPD_CODIGO = @TPD_CODIGO", parametros, true);

        }

        /// <summary>
        /// Built with Add rather than the indexer, so a TPD_CODIGO that appears twice in the stored
        /// rows raises ArgumentException instead of being overwritten.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaDicionarioOpcoesIgnorarArqTexto()
        {

            List<OpcoesIgnorarArqTextoTO> listaRetorno = RecuperaListaOpcoesIgnorarArqTexto();
            Dictionary<TipoDadoEnum, bool> dicionarioRetorno = new Dictionary<TipoDadoEnum, bool>();

            foreach (OpcoesIgnorarArqTextoTO item in listaRetorno)
            {
                dicionarioRetorno.Add(item.TipoDado, item.Ignorar);
            }

            return dicionarioRetorno;
        }
        #endregion


        /// <summary>
        /// Ordena os componentes da etiqueta
        /// </summary>
        /// <param name="ordemCamposEtiqueta">Contém a ordem escolhida para esta ordenação dos campos da etiqueta</param>
        /// <returns>Lista ordenada de acordo com a configuração da loja</returns>
        public static List<OrdemCamposEtiquetaTO> ObtemOrdemCamposEtiqueta(string ordemCamposEtiqueta)
        {
            // Splits on '|' and converts each piece to an integer and then to TipoDadoEnum,
            // keeping the order. Example: "3|1|7" yields three OrdemCamposEtiquetaTO in that
            // order. An empty string becomes one empty piece, and Convert.ToInt32 throws
            // FormatException on it; MontaTO replaces an empty order with the default before
            // storing it.
            List<OrdemCamposEtiquetaTO> listaCamposEtiqueta = new List<OrdemCamposEtiquetaTO>();

            List<TipoDadoEnum> listaRetorno = ordemCamposEtiqueta.Split('|').ToList().ConvertAll(o => (TipoDadoEnum)Convert.ToInt32(o));

            foreach (TipoDadoEnum tipoDadoEnum in listaRetorno)
                listaCamposEtiqueta.Add(new OrdemCamposEtiquetaTO(tipoDadoEnum));

            return listaCamposEtiqueta;
        }

        private bool ConsultaSeUtilizaBalancaEntradaSaida()
        {
            // A null scalar leaves the cached UtilizaBalancaEntradaSaida value in place; any other
            // result is converted to bool.
            Object resultado = ExecutaEscalar("utilizaBalancaEntradaSaida", null, false, false);
            if (resultado == null)
            {
                return UtilizaBalancaEntradaSaida;
            }
            return Convert.ToBoolean(resultado);
        }

        public String MaxCodigo()
        {
            // The scalar is turned into a string. A DBNull result becomes an empty string, which
            // Salva reads as "no record stored yet".
            return ExecutaEscalar("maxCodigo",null,false,false).ToString();
        }
        
        #region Salva
        /// <summary>
        /// Salva os dados de configuração da aplicação completos
        /// </summary>
        /// <returns></returns>
        public override bool Salva()
        {
            // The facade is obtained for this object, and the collaborating business objects come
            // from its factory with the same unit number, so they are created before the
            // transaction begins below.
            TransactionFacade transactionFacade = TransactionFacade.ObtemInstancia(this);
            HorariosCargaRemotaNegocio horariosCargaRemotaBD = transactionFacade.Fabrica<HorariosCargaRemotaNegocio>(this.NumeroUnidadeNegocio);

            ItemNegocio itemNegocio = transactionFacade.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);

            BalancaNegocio balancaNegocio = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);

            FornecedorNegocio fornecedor = transactionFacade.Fabrica<FornecedorNegocio>(this.NumeroUnidadeNegocio);
            try
            {
                // The connection is opened before the transaction begins, and FinalizaConexao in
                // finally closes it on every exit path, including the early returns.
                base.AbreConexao();
                transactionFacade.BeginTransaction();
                ConfiguracaoAplicacaoTO configuracaoAnterior;
				// A second instance linked to this one loads the stored configuration before
				// anything is written. Its TO survives the using block and serves as the "before"
				// snapshot for the PrecoPromocional comparison further down.
				using (ConfiguracaoAplicacaoNegocio cfgNeg = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
				{
					cfgNeg.Link(this);
					cfgNeg.CarregaConfiguracaoAtual();
					configuracaoAnterior = cfgNeg.FConfiguracaoAplicacaoTO;
				}


                // The insert-or-update decision rests solely on whether MaxCodigo returns an empty
                // string.
                if (String.IsNullOrEmpty(MaxCodigo()))
                    NovoRegistro = true;
                else
                    NovoRegistro = false;

                // The first clause equals UtilizaDv && !UtilizaDvAtual, and the second is
                // CalculaDvNaImportacao && !CalculaDvNaImportacaoAtual. Only switching either flag
                // on deletes every item; switching it off does not. Example: stored UtilizaDv
                // false, new true, so all items are deleted and the deletion is logged. The *Atual
                // values come from AtualizaDados, so a load must precede Salva.
                if ( !(!FConfiguracaoAplicacaoTO.UtilizaDv || FConfiguracaoAplicacaoTO.UtilizaDvAtual) ||
                    (FConfiguracaoAplicacaoTO.CalculaDvNaImportacao && !FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual))
                {
                    itemNegocio.ExcluiTodos();
                    LoggerApp.GeraLog("Exclusão de item.", CategoriaLogAplicacao.AplicacaoFluxo, null, Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
                }

                // Any change of the supplier-by-lot flag, in either direction, rebuilds the
                // extra-information associations. Turning it off additionally deletes every
                // supplier. Both happen before the main row is written.
                if (FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote !=
                    FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual)
                {
                    this.RefazAssociassaoInfoExtra(transactionFacade);
                    if (!FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote)
                    {
                        fornecedor.ExcluiTodos();
                    }
                }

                // If the base save fails, the transaction is rolled back and false returned;
                // finally still closes the connection.
                if (!base.Salva())
                {
                    transactionFacade.RollBackTransaction();
                    return false;
                }

                
                // After a first insert, Codigo is still empty, so it is read back with MaxCodigo.
                // Every child parameter builder binds Codigo, so this must happen before the child
                // saves below.
                if (String.IsNullOrEmpty(Codigo)) 
                    Codigo = MaxCodigo();

				// Schedules are handled in three passes. First, disabled entries are loaded into
				// the helper and deleted one by one.
				foreach (HorariosCargaRemotaTO horarioTO in FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota)
				{
					if (!horarioTO.Habilitado)
					{
						horariosCargaRemotaBD.AtualizaDados(horarioTO);
						horariosCargaRemotaBD.Exclui();
					}
				}
	
	
                // Second, each enabled entry receives the configuration code and is validated. A
                // validation exception goes to the catch blocks and rolls back before anything has
                // been reinserted.
                foreach (HorariosCargaRemotaTO horarioTO in FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota)
                {
                    if (horarioTO.Habilitado)
                    {
						horarioTO.CodigoConfiguracaoAplicacao = Codigo;
						
						horariosCargaRemotaBD.AtualizaDados(horarioTO);
						
						horariosCargaRemotaBD.ValidaSalvar();
                    }

                }
                // Third, every schedule is removed and the enabled ones are inserted again as new
                // records, so the stored set ends up equal to the enabled entries of the list.
                horariosCargaRemotaBD.ExcluirTodas();

                foreach (HorariosCargaRemotaTO horarioTO in FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota)
                {
                    if (horarioTO.Habilitado)
                    {
                        horarioTO.CodigoConfiguracaoAplicacao = Codigo;

                        horariosCargaRemotaBD.AtualizaDados(horarioTO);

                        // Forces the helper's save to insert, since the rows were just deleted.
                        horariosCargaRemotaBD.NovoRegistro = true;
                        if (!horariosCargaRemotaBD.Salva())
                        {
                            transactionFacade.RollBackTransaction();
                            return false;
                        }
                    }

                }

                // Each ignore option is written by type code through the literal UPDATE in
                // AtualizaOpcoesIgnorarArqTexto.
                foreach (OpcoesIgnorarArqTextoTO itemIgnorarArqTexto in FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto)
                {
                    AtualizaOpcoesIgnorarArqTexto(itemIgnorarArqTexto);
                }

                // All four child saves bind the Codigo fixed above and read the dictionaries of
                // FConfiguracaoAplicacaoTO; a missing key in those dictionaries throws and rolls
                // the whole save back.
                SalvaCentralizacao();
                SalvaManutencaoArquivo();
                SalvaOpcoesCadastro();
                // The manual/automatic load choices are kept only for cargaManualAutomatica; for
                // any other load type the stored rows and the in-memory dictionary are cleared.
                if (FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.cargaManualAutomatica)
                {
                    SalvaCargaAutomaticaManual();
                } else
                {
                    ExcluiTodasCargasAutomaticasManuais();
                }
                
                // Compares against the snapshot taken before saving. When the promotional price
                // mode changed, a linked ItemBalancaNegocio sets the item-per-scale state to
                // Salvar.
                if(configuracaoAnterior.PrecoPromocional != FConfiguracaoAplicacaoTO.PrecoPromocional)
                {
                    using(ItemBalancaNegocio itemBalancaNegocio = new ItemBalancaNegocio(NumeroUnidadeNegocio))
                    {
                        itemBalancaNegocio.Link(this);
                        itemBalancaNegocio.AtualizaEstado(EstadoItemBalancaEnum.Salvar);
                    }
                }
                    

                // The *Atual baselines are synced only after a successful commit, so a later Salva
                // compares against the values just written. After a failure they are left as they
                // were, and a retry runs the same deletion checks again.
                transactionFacade.CommitTransaction();

                FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
                FConfiguracaoAplicacaoTO.UtilizaDvAtual = FConfiguracaoAplicacaoTO.UtilizaDv;
                FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual = FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
            }
            
            catch (SqlException ex)
            {
                // Database errors are rolled back, logged and passed to TrataErro, and the method
                // reports false instead of throwing.
                transactionFacade.RollBackTransaction();

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                TrataErro(ex);
                return false;
            }
            catch (Exception ex)
            {
                // Any other error is rolled back, its message kept and logged. It is rethrown
                // unless ChamaErroEvento returns true, in which case false is returned.
                transactionFacade.RollBackTransaction();
                MensagemErroCadastro = ex.Message;

                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);

                if (!ChamaErroEvento())
                    throw ex;
                else
                    return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }
        /// <summary>
        /// Gathers distinct scale codes and entity codes from the stored extra-information records.
        /// Example: records (scale 1, entity 5) and (scale 1, entity 6) give scales [1] and
        /// entities [5, 6]. Each listed element is cast to BalancaInfoExtraTO by the foreach, so
        /// another subtype would throw InvalidCastException.
        /// </summary>
        private void RefazAssociassaoInfoExtra(TransactionFacade transactionFacade)
        {
            List<int> listaCodBalanca = new List<int>();
            List<int> listaEntidades = new List<int>();
            List<FamiliaBalancaMGV3Enum> listaInfoExtraDefalt = new List<FamiliaBalancaMGV3Enum>();

            BalancaInformacaoExtraNegocio balancaInformacaoExtraNegocio = transactionFacade.Fabrica<BalancaInformacaoExtraNegocio>(this.NumeroUnidadeNegocio);
            List<AbstractTO> list = balancaInformacaoExtraNegocio.SelecionaTOs();

            foreach (BalancaInfoExtraTO item in list)
            {
                if (!listaCodBalanca.Contains(item.CodBalanca))
                {
                    listaCodBalanca.Add(item.CodBalanca);
                }
                if (!listaEntidades.Contains(item.CodEntidade))
                {
                    listaEntidades.Add(item.CodEntidade);
                }

            }

            // Entity codes from the second source are merged without duplicates. When that source
            // has any record, the two family values CONTROLA and ALNOLOR8500 are also added to the
            // default list passed on below.
            BalancaInfExtMGVIIINegocio balancaInfExtMgviiiNegocio = transactionFacade.Fabrica<BalancaInfExtMGVIIINegocio>(this.NumeroUnidadeNegocio);
            List<AbstractTO> listaBalancaInfExtMgviii = balancaInfExtMgviiiNegocio.SelecionaTOs();

            if (listaBalancaInfExtMgviii.Count > 0)
            {
                listaInfoExtraDefalt.Add(FamiliaBalancaMGV3Enum.CONTROLA);
                listaInfoExtraDefalt.Add(FamiliaBalancaMGV3Enum.ALNOLOR8500);
            }

            foreach (BalancaInfExtMGVIIITO item in listaBalancaInfExtMgviii)
            {
                if (!listaEntidades.Contains(item.CodigoInfoExt))
                {
                    listaEntidades.Add(item.CodigoInfoExt);
                }
            }

            BalancaNegocio balNeg = transactionFacade.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
            // Disassociation runs only when there are entities and also either scale codes or
            // default families. Association through AssociaDadosBalancas always runs afterwards.
            if (listaEntidades.Count != 0 && (listaCodBalanca.Count != 0 || listaInfoExtraDefalt.Count != 0))
            {
                balNeg.DesassociaDadosBalancas(false, AssociacaoAutomaticaEnum.Desativado, listaEntidades, TipoDadoEnum.informacoesExtras, listaCodBalanca, listaInfoExtraDefalt);
            }

            balNeg.AssociaDadosBalancas();
        }

        /// <summary>
        /// Atualiza a configuração com os dados do DataTable
        /// </summary>
        /// <returns></returns>
        public void AtualizaDados(DataTable dados)
        {
            // The rows are merged into a new table inside a new DataSet, rather than adding dados
            // itself, so dados stays with any DataSet that already owns it. The DataSet overload
            // then does the work.
            DataSet dstDados = new DataSet();
            dstDados.Tables.Add().Merge(dados);
            AtualizaDados(dstDados);
        }

        /// <summary>
        /// Monta o ConfiguracaoAplicacaoTO com os dados da DataRow fornecida
        /// </summary>
        /// <param name="drAtual">DataRow contento os dados em cada coluna</param>
        /// <returns>ConfiguracaoAplicacaoTO montado</returns>
        public ConfiguracaoAplicacaoTO MontaTO(DataRow drAtual)
        {
            // Columns read without a Columns.Contains check must exist in the row, or the indexer
            // throws ArgumentException; the later optional columns are guarded. The child
            // selections below bind the current Codigo, so callers set Codigo from the row before
            // calling this.
            ConfiguracaoAplicacaoTO _configuracaoTO = new ConfiguracaoAplicacaoTO();
            _configuracaoTO.Codigo = drAtual["CFG_CODIGO"].ToString();
            _configuracaoTO.PadraoItem = (TipoArquivoItemEnum)Convert.ToInt32(drAtual["CFG_PADRAO_ITEM"]);
            _configuracaoTO.PadraoFornecedor = (TipoArquivoFornecedorEnum)Convert.ToInt32(drAtual["CFG_PADRAO_FORNECEDOR"]);
            _configuracaoTO.ImportaArquivosNomeVariavel = Convert.ToBoolean(drAtual["CFG_IMPORTA_ARQUIVOS_NOME_VARIAVEL"]);
            _configuracaoTO.PastaImportacaoArquivos = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_ARQUIVOS"]);
            _configuracaoTO.PastaImportacaoImagens = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_IMAGENS"]);
            _configuracaoTO.PastaImportacaoSons = Convert.ToString(drAtual["CFG_PASTA_IMPORTACAO_SONS"]);
            _configuracaoTO.InibirLocalizacaoArquivos = Convert.ToBoolean(drAtual["CFG_INIBIR_LOCALIZACAO_ARQUIVOS"]);
            _configuracaoTO.PermiteItensDuplicados = Convert.ToBoolean(drAtual["CFG_PERMITE_ITENS_DUPLICADOS"]);
            _configuracaoTO.TipoTxCargaAutomatica = (TipoCargaAutomaticaEnum)Convert.ToInt32(drAtual["CFG_TIPO_TX_CARGA_AUTOMATICA"]);

            _configuracaoTO.TempoVerificaCargaAutomatica = Convert.ToInt32(drAtual["CFG_TEMPO_VERIFICA_CARGA_AUTOMATICA"]);
            _configuracaoTO.NumTentativasSuperPc = Convert.ToInt32(drAtual["CFG_NUM_TENTATIVAS_SUPER_PC"]);
            _configuracaoTO.ConfiguracaoEan13 = (TipoCodigoBarrasEnum)Convert.ToInt32(drAtual["CFG_CONFIGURACAO_EAN_13"]);
            _configuracaoTO.ApresentacaoEan13 = (ApresentacaoEAN13Enum)Convert.ToInt32(drAtual["CFG_APRESENTACAO_EAN_13"]);
            _configuracaoTO.DigitosCodigoEan13 = Convert.ToInt32(drAtual["CFG_DIGITOS_CODIGO_EAN_13"]);
            _configuracaoTO.ImprimeUltimoDigitoEan13 = Convert.ToBoolean(drAtual["CFG_IMPRIME_ULTIMO_DIGITO_EAN_13"]);

            _configuracaoTO.UtilizaIndicadorUso = Convert.ToBoolean(drAtual["CFG_UTILIZA_INDICADOR_USO"]);
            _configuracaoTO.NomeCliente = Convert.ToString(drAtual["CFG_NOME_CLIENTE"]);
            _configuracaoTO.UtilizaLogo = Convert.ToBoolean(drAtual["CFG_UTILIZA_LOGO"]);
            _configuracaoTO.CaminhoLogotipo = Convert.ToString(drAtual["CFG_CAMINHO_LOGOTIPO_CLIENTE"]);
            // A NULL logo leaves Logotipo at whatever the new TO holds by default; otherwise the
            // raw bytes are taken as they are.
            if (drAtual["CFG_LOGOTIPO"] != DBNull.Value)
            {
                _configuracaoTO.Logotipo = (byte[])drAtual["CFG_LOGOTIPO"];
            }
            _configuracaoTO.TrabalharCentavos = Convert.ToBoolean(drAtual["CFG_TRABALHAR_CENTAVOS"]);
            _configuracaoTO.UtilizaDv = Convert.ToBoolean(drAtual["CFG_UTILIZA_DV"]);
            _configuracaoTO.CargaRemotaInibida = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_INIBIDA"]);

            _configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);
            _configuracaoTO.CargaRemotaReceberDados = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_RECEBER_DADOS"]);

            // Two stored bits map onto one enum, with "altered only" checked first. Examples: both
            // true gives SomenteItensAlterados, only COMPLETA true gives CargaCompletaRemota, and
            // both false gives Desativada. ObtemParametros writes the enum back as the same two
            // bits.
            if (Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_ALTERADOS"]))
                _configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.SomenteItensAlterados;
            else
                if (Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_COMPLETA"]))
                    _configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.CargaCompletaRemota;
                else
                    _configuracaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.Desativada;

            _configuracaoTO.CargaRemotaArqSinalizacao = Convert.ToBoolean(drAtual["CFG_CARGA_REMOTA_ARQ_SINALIZACAO"]);

            _configuracaoTO.SalvarAssociacaoRealizacaManualmente = Convert.ToBoolean(drAtual["CFG_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE"]);

            _configuracaoTO.UtilizaCadastroFornecedorLote = Convert.ToBoolean(drAtual["CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE"]);

            _configuracaoTO.UtilizaPlanoFundo = Convert.ToBoolean(drAtual["CFG_UTILIZA_PLANO_FUNDO"]);
            _configuracaoTO.CaminhoPlanoFundo = Convert.ToString(drAtual["CFG_CAMINHO_PLANO_FUNDO"]);

            if (drAtual["CFG_PLANO_FUNDO"] != DBNull.Value)
            {
                _configuracaoTO.PlanoFundo = (byte[])drAtual["CFG_PLANO_FUNDO"];
            }
            _configuracaoTO.ApresentacaoPlanoFundo = (ApresentacaoPlanoFundoEnum)Convert.ToInt32(drAtual["CFG_APRESENTACAO_PLANO_FUNDO"]);
            _configuracaoTO.Data = Convert.ToDateTime(drAtual["CFG_DATA"]);
            _configuracaoTO.Estado = Convert.ToInt32(drAtual["CFG_ESTADO"]);
            // The supplier baseline is taken from the row just read, but the DV baselines are
            // copied from this object's current FConfiguracaoAplicacaoTO.
            // AtualizaDados(ConfiguracaoAplicacaoTO) later overwrites all three from the stored
            // row.
            _configuracaoTO.UtilizaCadastroFornecedorLoteAtual = _configuracaoTO.UtilizaCadastroFornecedorLote;
            _configuracaoTO.UtilizaDvAtual = FConfiguracaoAplicacaoTO.UtilizaDv;
            _configuracaoTO.CalculaDvNaImportacaoAtual = FConfiguracaoAplicacaoTO.CalculaDvNaImportacao;
            _configuracaoTO.ListaCentralizacao = RecuperaListaCentralizacao();
            bool PreencheDefaults = true;
            // Defaults are requested so that, even with no stored rows, every default type has an
            // entry in the loaded object.
            _configuracaoTO.ListaManutencaoArquivo = RecuperaListaManutencaoArquivo(PreencheDefaults);
            _configuracaoTO.ListaCargaAutomaticaManual = RecuperaListaCargaAutomaticaManual();
            _configuracaoTO.ListaCadManual = RecuperaListaCadManual();
            _configuracaoTO.ListaCadArquivoTexto = RecuperaListaCadArquivoTexto();
            _configuracaoTO.ListaOpcoesIgnorarArqTexto = RecuperaListaOpcoesIgnorarArqTexto();
            // Schedules are loaded by a separate helper linked to this object and filtered by the
            // current Codigo.
            HorariosCargaRemotaNegocio horariosCargaRemotaBD = new HorariosCargaRemotaNegocio(NumeroUnidadeNegocio);
            horariosCargaRemotaBD.Link(this);
            _configuracaoTO.ListaHorariosCargaRemota = horariosCargaRemotaBD.ConsultaPorCodConfiguracao(Codigo);
            _configuracaoTO.PrecoPromocional = (PrecoPromocionalEnum)Convert.ToInt32(drAtual["CFG_PRECO_PROMOCIONAL"]);

            _configuracaoTO.NivelGerenciamentoOperadores = (NivelGerencOperadoresEnum)Convert.ToInt32(drAtual["CFG_NIVEL_CONTROLE_OPERADORES"]);

            _configuracaoTO.PastaComunicacaoComMitManager = Metodos.DBNullAsString(drAtual["CFG_PASTA_COMUNICACAO_MIT_MANAGER"]);
            _configuracaoTO.TipoCode128 = (TipoCode128Enum)Convert.ToInt32(drAtual["CFG_TIPO_CODE_128"]);

            // From here on, each column is read only if the result set has it; a missing column
            // leaves the TO's default value.
            if (drAtual.Table.Columns.Contains("CFG_ENVIA_CARGA_SIMULTANEA"))
                _configuracaoTO.EnviaCargaSimultanea = Convert.ToBoolean(drAtual["CFG_ENVIA_CARGA_SIMULTANEA"]);

            // The log path set here is read again by MontaTODadosLogAlnolor further down, which
            // may turn it into a full file path.
            if(drAtual.Table.Columns.Contains("CFG_PASTA_LOGTOLEDO"))
            {
                _configuracaoTO.PastaLogAlnolor = Metodos.DBNullAsString(drAtual["CFG_PASTA_LOGTOLEDO"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_DESATIVA_ITEM"))
                _configuracaoTO.DesativaITtem = Convert.ToBoolean(drAtual["CFG_DESATIVA_ITEM"]);

            if (drAtual.Table.Columns.Contains("CFG_REGRA_ARREDONDAMENTO"))
            {
                // A NULL value is skipped as well, so the rounding rule keeps its default.
                if(drAtual["CFG_REGRA_ARREDONDAMENTO"] != DBNull.Value)
                    _configuracaoTO.RegraArredondamentoPrecoTotal = (ArredondamentoPrecoTotalEnum)Convert.ToInt32(drAtual["CFG_REGRA_ARREDONDAMENTO"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_GS1"))
            {
                if(drAtual["CFG_GS1"] != DBNull.Value)
                    _configuracaoTO.TipoGS1 = (TipoGS1Enum)Convert.ToInt32(drAtual["CFG_GS1"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_DV_NA_IMPORTACAO"))
            {
                _configuracaoTO.CalculaDvNaImportacao = Convert.ToBoolean(drAtual["CFG_DV_NA_IMPORTACAO"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_DIF_HORAS_PARA_SERVER_GLOBAL"))
            {
                _configuracaoTO.DiferencadeHoraParaServidorGlobal = Convert.ToInt16(drAtual["CFG_DIF_HORAS_PARA_SERVER_GLOBAL"]);
            }

            if (drAtual.Table.Columns.Contains("CFG_IMP_PRECO_PROMO_ETQ"))
            {
              // A true flag forces PrecoPromocional to SempreNaEtiqueta and overrides the value
              // read from CFG_PRECO_PROMOCIONAL; false leaves that value unchanged.
              if (Convert.ToBoolean(drAtual["CFG_IMP_PRECO_PROMO_ETQ"]))
                _configuracaoTO.PrecoPromocional = PrecoPromocionalEnum.SempreNaEtiqueta;
            }

            if (drAtual.Table.Columns.Contains("CFG_IMP_FUNDO_REVERSO"))
            {
                // Only the reverse-background column is checked, but all three columns are read,
                // so the other two must also be present whenever it is.
                _configuracaoTO.UtilizaFundoReverso = Convert.ToBoolean(drAtual["CFG_IMP_FUNDO_REVERSO"]);
                _configuracaoTO.DigitoDestaqueCodeBar = Convert.ToInt32(drAtual["CFG_DIGITO_DESTAQUE_CODE_BAR"]);
                _configuracaoTO.Imprime13DigitosCode128 = Convert.ToBoolean(drAtual["CFG_IMPRIME_13_DIGITOS"]); 
            }

            // A fresh options object is the fallback. Stored JSON replaces it only when it is
            // non-empty and deserializes; a failure is logged and the fallback stays.
            _configuracaoTO.OpcoesAgendamentoExportacaoAcumulados = new AgendamentoExportacaoAcumuladosTO();
            if (drAtual.Table.Columns.Contains("CFG_OPCOES_EXPORTACAO_ACUMULADOS"))
            {

                string opcoesExportacaoAcumuladosJSonSerializado = Metodos.DBNullAsString(drAtual["CFG_OPCOES_EXPORTACAO_ACUMULADOS"]);
                if (!string.IsNullOrEmpty(opcoesExportacaoAcumuladosJSonSerializado))
                {
                    try
                    {
                        _configuracaoTO.OpcoesAgendamentoExportacaoAcumulados = JsonConvert.DeserializeObject<AgendamentoExportacaoAcumuladosTO>(opcoesExportacaoAcumuladosJSonSerializado);
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog("Erro ao deserializar opções de exportação de agendamento. Erro:  " + ex.ToString() , CategoriaLogAplicacao.Erro, null, Codigo, InformacoesMGV.CodigoUsuarioCorrente, false, true);
                    }
                }
            }

            if (drAtual.Table.Columns.Contains("CFG_UTILIZA_LEITOR_PARA_OPERADOR"))
                _configuracaoTO.UtilizaLeitorCodigoBarrasParaOperador = Convert.ToBoolean(drAtual["CFG_UTILIZA_LEITOR_PARA_OPERADOR"]);

            if (drAtual.Table.Columns.Contains("CFG_PADRAO_INF_NUTRI"))
                _configuracaoTO.PadraoDeInformacaoNutricionalDaLoja = (EnumPadraoInfoNutricional)Convert.ToInt32(drAtual["CFG_PADRAO_INF_NUTRI"]);

            if (drAtual.Table.Columns.Contains("CFG_ORDEM_CAMPOS_ETIQUETA"))
                _configuracaoTO.OrdemCamposEtiqueta = Metodos.DBNullAsString(drAtual["CFG_ORDEM_CAMPOS_ETIQUETA"]);

            // An empty or missing field order is replaced by the default order, so
            // ObtemOrdemCamposEtiqueta never receives an empty string from a loaded configuration.
            if (String.IsNullOrEmpty(_configuracaoTO.OrdemCamposEtiqueta))
                _configuracaoTO.OrdemCamposEtiqueta = ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault();

            if (drAtual.Table.Columns.Contains("CFG_HABILITA_NOVPLUS"))
                _configuracaoTO.HabilitaLeituraNovPlus = Convert.ToBoolean(drAtual["CFG_HABILITA_NOVPLUS"]);

            // The group helpers run in sequence, each returning the same TO. Each one also calls
            // MontaTOEncoding, so the encoding is parsed several times with the same result.
            _configuracaoTO = this.MontaTODadosAutoManager(drAtual, _configuracaoTO);
            _configuracaoTO = this.MontaTODadosLogAlnolor(drAtual, _configuracaoTO);
            _configuracaoTO = this.MontaTOEncoding(drAtual, _configuracaoTO);

            // The validity helper reads its columns without Columns.Contains checks, so every
            // result set passed to MontaTO must include them.
            return this.MontaTODadosValidade(drAtual, _configuracaoTO); 
        }

        /// <summary>
        /// Applies only when the log-folder column exists. A non-empty folder is probed for two log
        /// file names; the first that exists turns the value into the full file path, and otherwise
        /// the folder path stays. Example: "D:\\logs" containing only LGMGV6.LOG becomes
        /// "D:\\logs\\LGMGV6.LOG", which ObtemParametros later saves as is.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTODadosLogAlnolor(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (drAtual.Table.Columns.Contains("CFG_PASTA_LOGTOLEDO"))
            {
                configuracaoTO.PastaLogAlnolor = Metodos.DBNullAsString(drAtual["CFG_PASTA_LOGTOLEDO"]);
                configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);
				if (!String.IsNullOrEmpty(configuracaoTO.PastaLogAlnolor))
				{
					if (File.Exists(Path.Combine(configuracaoTO.PastaLogAlnolor, "LGTOLEDO.LOG")))
					{
						configuracaoTO.PastaLogAlnolor = Path.Combine(configuracaoTO.PastaLogAlnolor, "LGTOLEDO.LOG");
					}
					else if (File.Exists(Path.Combine(configuracaoTO.PastaLogAlnolor, "LGMGV6.LOG")))
					{
						configuracaoTO.PastaLogAlnolor = Path.Combine(configuracaoTO.PastaLogAlnolor, "LGMGV6.LOG");
					}
				}
			}

			configuracaoTO = this.MontaTOEncoding(drAtual, configuracaoTO);
			return configuracaoTO;
		}

        /// <summary>
        /// The stored name is upper-cased and mapped by StringAsEncoding. NULL becomes an empty
        /// string through ToString and maps to Encoding.Default, as does any unrecognized name.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTOEncoding(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (drAtual.Table.Columns.Contains("CFG_ENCODING"))
            {
                string encodingString = drAtual["CFG_ENCODING"].ToString().ToUpper();
                configuracaoTO.EncodingAlnolor = StringAsEncoding(encodingString);
            }
            return configuracaoTO;
        }


        /// <summary>
        /// Obtém o valor do parâmetro: Nível de controle de operadores
        /// </summary>
        /// <returns></returns>
        public NivelGerencOperadoresEnum ObtemNivelGerenciamentoOperadores()
        {
            // Reads only the first row. With no table or no rows the method answers semControle.
            DataSet dstConfiguracao = Seleciona("SelecionaNivelOperador", null);
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                return (NivelGerencOperadoresEnum)Convert.ToInt32(drAtual["CFG_NIVEL_CONTROLE_OPERADORES"]);
            }
            return NivelGerencOperadoresEnum.semControle;
        }
        /// <summary>
        /// Validity fields are read without column checks. The two email contact codes become null
        /// through DBNullAsNull, and the numeric fields go through DBNullAsInt.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTODadosValidade(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            configuracaoTO.AvisaVencimentoPorEmail = Convert.ToBoolean(drAtual["CFG_AVISA_VENCIMENTO_POR_EMAIL"]);
            configuracaoTO.CodigoEmailAvisoProdVencido = (int?)Metodos.DBNullAsNull(drAtual["CNT_CODIGO_EMAIL_AVISO_VENCIMENTO"]);
            configuracaoTO.EmiteAvisoVencimentoMonitor = Convert.ToBoolean(drAtual["CFG_EMITE_AVISO_VENCIMENTO"]);
            configuracaoTO.TimeoutAvisoVencimento = Metodos.DBNullAsInt(drAtual["CFG_TIMEOUT_AVISO_VENCIMENTO"]);
            configuracaoTO.ExibeItensVencidos = Convert.ToBoolean(drAtual["CFG_EXIBE_ITENS_VENCIDOS"]);
            configuracaoTO.TimeoutExibeProdVencido = Metodos.DBNullAsInt(drAtual["CFG_TIMEOUT_EXIBE_PROD_VENCIDO"]);
            configuracaoTO.TempoEntreExportacoesValidades = Metodos.DBNullAsInt(drAtual["CFG_TEMPO_ENTRE_EXPORTAR_VALIDADES"]);
            configuracaoTO.PastaIntegracaoValidade = Metodos.DBNullAsString(drAtual["CFG_PASTA_INTEGRACAO_VALIDADE"]);
            configuracaoTO.ExportarValidades = Convert.ToBoolean(drAtual["CFG_EXPORTAR_VALIDADES"]);
            configuracaoTO.IntevaloEmMinutosParaAplicarValidade = Metodos.DBNullAsInt(drAtual["CFG_INTERVALO_APLICAR_VALIDADE"]);
            configuracaoTO.ArquivoSomParaAvisoVencimento = Metodos.DBNullAsString(drAtual["CFG_SOM_SINALIZAR_VALIDADE"]);
            configuracaoTO.EmiteAvisoSonoroVencimento = Convert.ToBoolean(drAtual["CFG_SINALIZAR_COM_SOM_VALIDADE"]);
            configuracaoTO.EnviaEmailProdVencidoParSupervisor = Convert.ToBoolean(drAtual["CFG_SINALIZAR_VALIDADE_SUPERVISOR"]);
            configuracaoTO.CodigoEmailAvisoProdVencidoSupervisor = (int?)Metodos.DBNullAsNull(drAtual["CNT_CODIGO_EMAIL_VALIDADE_SUPERVISOR"]);
            configuracaoTO.IgnoraEnvioEmbaladosAoPDV = Convert.ToBoolean(drAtual["CFG_IGNORA_ENVIO_EMBALADOS_AO_PDV"]);
            configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

            configuracaoTO = this.MontaTOEncoding(drAtual, configuracaoTO);

            return configuracaoTO;
        }

        /// <summary>
        /// The whole group is gated on CFG_ARQUIVO_AUTOMANAGER. Without that column, none of these
        /// fields are touched and they keep their prior values, such as the CONSTANTES set by
        /// ValorPadrao.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTODadosAutoManager(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (drAtual.Table.Columns.Contains("CFG_ARQUIVO_AUTOMANAGER"))
            {
                configuracaoTO.ArquivoAutoManager = Metodos.DBNullAsString(drAtual["CFG_ARQUIVO_AUTOMANAGER"]);
                configuracaoTO.NomeEmpresaParaAutoManager = Metodos.DBNullAsString(drAtual["CFG_NOME_EMPRESA_PARA_AUTOMANAGER"]);
                configuracaoTO.CodigoEmpresaParaAutoManager = Metodos.DBNullAsString(drAtual["CFG_COD_EMPRESA_PARA_AUTOMANAGER"]);
                configuracaoTO.ModeloTerminalAutomanager = Metodos.DBNullAsString(drAtual["CFG_MODELO_TERMINAL_AUTOMANAGER"]);
                configuracaoTO.CodigoTerminalAutomanager = Metodos.DBNullAsString(drAtual["CFG_CODIGO_TERMINAL_AUTOMANAGER"]);
                configuracaoTO.UsaArquivoLockAutomanager = Convert.ToBoolean(drAtual["CFG_USA_LOCK_AUTOMANAGER"]);
                configuracaoTO.NomeArqLockAutomanager = Metodos.DBNullAsString(drAtual["CFG_NOME_ARQ_LOCK_AUTOMANAGER"]);
                configuracaoTO.CodigoTipoHardwareAutoManager = Metodos.DBNullAsString(drAtual["CFG_TIPO_HARD_AUTOMANAGER"]);
                configuracaoTO.EndIpCargaRemota = Convert.ToString(drAtual["CFG_ENDERECO_IP_CARGA_REMOTA"]);

                configuracaoTO = this.MontaTOEncoding(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }

        /// <summary>
        /// Carrega o DataSet com a configuração da aplicação pelo código e executa a atualização dos dados
        /// </summary>
        /// <param name="dados"></param>
        /// <returns></returns>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row is used. Codigo is set before MontaTO because its child
            // selections bind Codigo. With no rows, LimpaCampos resets to defaults and raises the
            // empty-record event; the data-updated event is raised in both cases.
            if (dados.Tables.Count > 0 && dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CFG_CODIGO"].ToString();

                ConfiguracaoAplicacaoTO configuracaoTO = this.MontaTO(drAtual);
                AtualizaDados(configuracaoTO);
            }
            else
                LimpaCampos();
            ChamaEventoDadoAtualizado();
        }


        /// <summary>
        /// Partial loaders share one pattern: a null argument becomes a new TO, only that group's
        /// fields are overwritten, and with no rows the TO comes back unchanged. None of them touch
        /// FConfiguracaoAplicacaoTO.
        /// </summary>
        public ConfiguracaoAplicacaoTO CarregaDadosValidade(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dstConfiguracao = Seleciona("SelecionaApenasDadosDeValidade");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                configuracaoTO = this.MontaTODadosValidade(drAtual, configuracaoTO);
            }
            return configuracaoTO;
        }

        public ConfiguracaoAplicacaoTO CarregaDadosAutoManager(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dstConfiguracao = Seleciona("SelecionaApenasDadosDoAutoManager");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                configuracaoTO = this.MontaTODadosAutoManager(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }

        public ConfiguracaoAplicacaoTO CarregaDadosLogAlnolor(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            // The log-file probing in MontaTODadosLogAlnolor applies here too, so the returned
            // path may end in a file name.
            DataSet dstConfiguracao = Seleciona("SelecionaApenasDadosLogAlnolor");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                configuracaoTO= this.MontaTODadosLogAlnolor(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }

        /// <summary>
        /// Can be called with no argument and returns a new TO carrying only the encoding.
        /// </summary>
        public ConfiguracaoAplicacaoTO CarregaDadosEncoding(ConfiguracaoAplicacaoTO configuracaoTO = null)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dstConfiguracao = Seleciona("SelecionaEncoding");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                configuracaoTO = this.MontaTOEncoding(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }


        public ConfiguracaoAplicacaoTO CarregaDadosIntegracaoMIT(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (configuracaoTO == null)
                configuracaoTO = new ConfiguracaoAplicacaoTO();

            DataSet dstConfiguracao = Seleciona("SelecionaDadosIntegracaoMIT");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dstConfiguracao.Tables[0].Rows[0];
                configuracaoTO = MontaTODadosIntegracaoMIT(drAtual, configuracaoTO);
            }

            return configuracaoTO;
        }

        /// <summary>
        /// Reads only the encoding and the promotional price mode, each guarded by its own column
        /// check.
        /// </summary>
        private ConfiguracaoAplicacaoTO MontaTODadosIntegracaoMIT(DataRow drAtual, ConfiguracaoAplicacaoTO configuracaoTO)
        {
            if (drAtual.Table.Columns.Contains("CFG_ENCODING"))
            {
                string encodingString = drAtual["CFG_ENCODING"].ToString().ToUpper();
                configuracaoTO.EncodingAlnolor = StringAsEncoding(encodingString);
            }

            if(drAtual.Table.Columns.Contains("CFG_PRECO_PROMOCIONAL"))
            {
                configuracaoTO.PrecoPromocional = (PrecoPromocionalEnum)Convert.ToInt32(drAtual["CFG_PRECO_PROMOCIONAL"]); 
            }

            return configuracaoTO;
        }
    
        /// <summary>
        /// Atualiza a pasta de importação
        /// </summary>
        /// <param name="novaPasta"></param>
        public void AtualizaPastaImportacao(string novaPasta)
        {
            // Writes only the import folder column; FConfiguracaoAplicacaoTO keeps its previous
            // folder until the next load.
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@CFG_PASTA_IMPORTACAO_ARQUIVOS", novaPasta);
            Executa("atualizarPastaImportacao", parametros, false);
        }

        /// <summary>
        /// Carrega a FConfiguracaoAplicacaoTO com o valor recebido
        /// </summary>
        /// <param name="configuracaoTO"></param>
        public void AtualizaDados(ConfiguracaoAplicacaoTO configuracaoTO)
        {
            // A null argument leaves everything unchanged. Otherwise the object is adopted by
            // reference, and the stored row is read again so that the *Atual baselines reflect
            // what is in the database, which is what Salva compares against. With no stored row,
            // SelecionaDataRow returns null and the first indexer throws.
            if (configuracaoTO != null)
            {
                Codigo = configuracaoTO.Codigo;
                FConfiguracaoAplicacaoTO = configuracaoTO;
                DataRow drAtual = SelecionaDataRow();
                FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLoteAtual = Convert.ToBoolean(drAtual["CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE"]);
                FConfiguracaoAplicacaoTO.UtilizaDvAtual = Convert.ToBoolean(drAtual["CFG_UTILIZA_DV"]);
                FConfiguracaoAplicacaoTO.CalculaDvNaImportacaoAtual = Convert.ToBoolean(drAtual["CFG_DV_NA_IMPORTACAO"]);

                FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota = configuracaoTO.ListaHorariosCargaRemota;
                FConfiguracaoAplicacaoTO.ListaCentralizacao = configuracaoTO.ListaCentralizacao;
                FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = configuracaoTO.ListaManutencaoArquivo;
                FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = configuracaoTO.ListaCargaAutomaticaManual;
                FConfiguracaoAplicacaoTO.ListaCadManual = configuracaoTO.ListaCadManual;
                FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = configuracaoTO.ListaCadArquivoTexto;
            }
        }

        /// <summary>
        /// Executa a limpeza dos campos e o evento de cadastro vazio
        /// </summary>
        /// <returns></returns>
        public override void LimpaCampos()
        {
            // Clearing Codigo marks the object as having no stored record before the defaults are
            // applied and the empty-record event fires.
            Codigo = string.Empty;
            ValorPadrao();
            ChamaEventoCadastroVazio();
            
        }

        /// <summary>
        /// Carrega os dados default do TO
        /// </summary>
        /// <returns></returns>
        public void ValorPadrao()
        {
            // Resets fields on the existing TO instead of creating a new one, so holders of this
            // reference see the defaults. Some defaults need I/O: network addresses, the common
            // data folder, and a database read for the ignore options.
            FConfiguracaoAplicacaoTO.PadraoItem = TipoArquivoItemEnum.ITENSMGV;
            FConfiguracaoAplicacaoTO.PadraoFornecedor = TipoArquivoFornecedorEnum.sgpWindowsVarejo;
            FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel = false;
            FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = string.Empty;
            FConfiguracaoAplicacaoTO.PastaImportacaoImagens = string.Empty;
            FConfiguracaoAplicacaoTO.PastaImportacaoSons = string.Empty;
            FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos = false;
            FConfiguracaoAplicacaoTO.PermiteItensDuplicados = false;
            FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica = TipoCargaAutomaticaEnum.cargaAutomatica;
            FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica = 30;
            FConfiguracaoAplicacaoTO.NumTentativasSuperPc = 3;
            FConfiguracaoAplicacaoTO.ConfiguracaoEan13 = TipoCodigoBarrasEnum.naoEnviaBalanca;
            FConfiguracaoAplicacaoTO.ApresentacaoEan13 = ApresentacaoEAN13Enum.primeiraParte;
            FConfiguracaoAplicacaoTO.DigitosCodigoEan13 = 4;
            FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13 = true;
            FConfiguracaoAplicacaoTO.UtilizaIndicadorUso = false;
            FConfiguracaoAplicacaoTO.NomeCliente = "Alnolor do Brasil";
            FConfiguracaoAplicacaoTO.UtilizaLogo = false;
            FConfiguracaoAplicacaoTO.CaminhoLogotipo = string.Empty;
            FConfiguracaoAplicacaoTO.Logotipo = new Byte[0];
            FConfiguracaoAplicacaoTO.TrabalharCentavos = true;
            FConfiguracaoAplicacaoTO.UtilizaDv = false;
            FConfiguracaoAplicacaoTO.CargaRemotaInibida = false;
            FConfiguracaoAplicacaoTO.EndIpCargaRemota = string.Empty;
            // The remote-load address defaults to the first address the helper returns, or stays
            // empty when it returns none.
            List<string> endereco = Funcoes.RetornaEnderecosComputador(false);
            if (endereco.Count > 0)
                FConfiguracaoAplicacaoTO.EndIpCargaRemota = endereco[0];

            FConfiguracaoAplicacaoTO.CargaRemotaReceberDados = false;
            FConfiguracaoAplicacaoTO.CargaRemotaBalanca = TipoCargaRemotaEnum.SomenteItensAlterados;
            FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao = false;
            FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente = false;
            FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote = true;
            FConfiguracaoAplicacaoTO.UtilizaPlanoFundo = false;
            FConfiguracaoAplicacaoTO.CaminhoPlanoFundo = string.Empty;
            FConfiguracaoAplicacaoTO.PlanoFundo = new Byte[0];
            FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo = ApresentacaoPlanoFundoEnum.Original;
            FConfiguracaoAplicacaoTO.Data = DateTime.Now;
            FConfiguracaoAplicacaoTO.Estado = 0;
            FUtilizaBalancaEntradaSaida = false;
            FConfiguracaoAplicacaoTO.PrecoPromocional = PrecoPromocionalEnum.SomentePeso;
            FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores = NivelGerencOperadoresEnum.semControle;
            FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = String.Empty;

            FConfiguracaoAplicacaoTO.AvisaVencimentoPorEmail = false;
            FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencido = null;
            FConfiguracaoAplicacaoTO.EmiteAvisoVencimentoMonitor = false;
            FConfiguracaoAplicacaoTO.TimeoutAvisoVencimento = 0;
            FConfiguracaoAplicacaoTO.ExibeItensVencidos = false;
            FConfiguracaoAplicacaoTO.TimeoutExibeProdVencido = 0;
            FConfiguracaoAplicacaoTO.TempoEntreExportacoesValidades = 0;
            FConfiguracaoAplicacaoTO.ExportarValidades = false;
            FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = string.Empty;
            FConfiguracaoAplicacaoTO.EnviaEmailProdVencidoParSupervisor = false;
            FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencidoSupervisor = null;
            FConfiguracaoAplicacaoTO.IntevaloEmMinutosParaAplicarValidade = 0;
            FConfiguracaoAplicacaoTO.EmiteAvisoSonoroVencimento = false;
            FConfiguracaoAplicacaoTO.ArquivoSomParaAvisoVencimento = string.Empty;

            FConfiguracaoAplicacaoTO.TipoCode128 = TipoCode128Enum.EAN13;

            FConfiguracaoAplicacaoTO.IgnoraEnvioEmbaladosAoPDV = true;
            FConfiguracaoAplicacaoTO.EnviaCargaSimultanea = true;

            FConfiguracaoAplicacaoTO.ArquivoAutoManager = CONSTANTES.ArquivoAutoManager;
            FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager = CONSTANTES.NomeEmpresaParaAutoManager;
            FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager = CONSTANTES.CodigoEmpresaParaAutoManager;
            FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager = CONSTANTES.ModeloTerminal;
            FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager = CONSTANTES.CodigoTerminal;
            FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager = false;
            FConfiguracaoAplicacaoTO.NomeArqLockAutomanager = CONSTANTES.NomeArqLock;
            FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager = CONSTANTES.CodigoTipoHardware;

            // Unlike a loaded value, the default log path already names the LGMGV6.LOG file inside
            // the common data folder.
            FConfiguracaoAplicacaoTO.PastaLogAlnolor = Path.Combine(InfoProduto.AreaSalvacaoDadosComum(), "LGMGV6.LOG");
            FConfiguracaoAplicacaoTO.EncodingAlnolor = System.Text.Encoding.Default;
            FConfiguracaoAplicacaoTO.DesativaITtem = false;
            FConfiguracaoAplicacaoTO.TipoGS1 = TipoGS1Enum.Desativa;
            FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal = ArredondamentoPrecoTotalEnum.Matematico;
            FConfiguracaoAplicacaoTO.CalculaDvNaImportacao = false;
            FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal = 0;
            FConfiguracaoAplicacaoTO.Imprime13DigitosCode128 = false;
            FConfiguracaoAplicacaoTO.UtilizaFundoReverso = false;
            FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar = 0;
            FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador = false;
            FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja = EnumPadraoInfoNutricional.PadraoColunaIndividual;
            FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta = ConfiguracaoAplicacaoTO.OrdemCamposEtiquetaDefault();
            FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus = false;



            // Existing schedule entries are disabled and kept, not removed; on the next Salva they
            // are deleted from storage because they are disabled.
            LimpaHorariosCargaRemota();
            FConfiguracaoAplicacaoTO.ListaCentralizacao = RecuperaCentralizacaoPadrao();
            FConfiguracaoAplicacaoTO.ListaManutencaoArquivo = RecuperaManutencaoArquivoPadrao();
            FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual = RecuperaCargaAutomaticaManualPadrao();
            FConfiguracaoAplicacaoTO.ListaCadManual = RecuperaCadastroManualPadrao();
            FConfiguracaoAplicacaoTO.ListaCadArquivoTexto = RecuperaCadastroArquivoTextoPadrao();
            // This default reads the ignore rows from the database, so ValorPadrao needs a usable
            // connection even when no configuration row exists.
            FConfiguracaoAplicacaoTO.ListaOpcoesIgnorarArqTexto = RecuperaOpcoesIgnorarArqTextoPadrao();



            FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados = new AgendamentoExportacaoAcumuladosTO();
        }

        public bool RetornaSeEnviaCargaSimultanea()
        {
            // Answers true only when the query returns exactly one table with exactly one row and
            // that flag is set; two rows, or none, give false.
            bool envia = false;
            DataSet dstConfiguracao = Seleciona("SelecionaEnvioCargaSimultanea");
            if (dstConfiguracao.Tables.Count == 1 && dstConfiguracao.Tables[0].Rows.Count == 1)
            {
                envia = Convert.ToBoolean(dstConfiguracao.Tables[0].Rows[0]["CFG_ENVIA_CARGA_SIMULTANEA"]);
            }
            return envia;
        }

        private void LimpaHorariosCargaRemota()
        {
            foreach (HorariosCargaRemotaTO horarioTO in FConfiguracaoAplicacaoTO.ListaHorariosCargaRemota)
            {
                horarioTO.Habilitado = false;
                // Start and end are both set to midnight of today by formatting the date and
                // parsing it back.
                horarioTO.HoraInicio = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd"));
                horarioTO.HoraTermino = Convert.ToDateTime(DateTime.Now.Date.ToString("yyyy-MM-dd"));
            }
        }
        #endregion
        
        
        #region "Obtém Parâmetros"
        /// <summary>
        /// Carrega os parametros de execução
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // The array has exactly 83 slots, indexed 0 to 82, and all of them are filled below;
            // adding a parameter means growing this size.
            // SalvaDadosAgendamentoExportacaoAcumulados also sends this array.
            SqlParameter[] parametros = new SqlParameter[83];

            parametros[0] = new SqlParameter("@CFG_CODIGO", this.Codigo);
            parametros[1] = new SqlParameter("@CFG_PADRAO_ITEM", FConfiguracaoAplicacaoTO.PadraoItem);
            parametros[2] = new SqlParameter("@CFG_PADRAO_FORNECEDOR", FConfiguracaoAplicacaoTO.PadraoFornecedor);
            parametros[3] = new SqlParameter("@CFG_IMPORTA_ARQUIVOS_NOME_VARIAVEL", FConfiguracaoAplicacaoTO.ImportaArquivosNomeVariavel);
            parametros[4] = new SqlParameter("@CFG_PASTA_IMPORTACAO_ARQUIVOS", FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            parametros[5] = new SqlParameter("@CFG_PASTA_IMPORTACAO_IMAGENS", FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            parametros[6] = new SqlParameter("@CFG_PASTA_IMPORTACAO_SONS", FConfiguracaoAplicacaoTO.PastaImportacaoSons);
            parametros[7] = new SqlParameter("@CFG_INIBIR_LOCALIZACAO_ARQUIVOS", FConfiguracaoAplicacaoTO.InibirLocalizacaoArquivos);
            parametros[8] = new SqlParameter("@CFG_PERMITE_ITENS_DUPLICADOS", FConfiguracaoAplicacaoTO.PermiteItensDuplicados);
            parametros[9] = new SqlParameter("@CFG_TIPO_TX_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica);
            parametros[10] = new SqlParameter("@CFG_TEMPO_VERIFICA_CARGA_AUTOMATICA", FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica);
            parametros[11] = new SqlParameter("@CFG_NUM_TENTATIVAS_SUPER_PC", FConfiguracaoAplicacaoTO.NumTentativasSuperPc);
            parametros[12] = new SqlParameter("@CFG_CONFIGURACAO_EAN_13", FConfiguracaoAplicacaoTO.ConfiguracaoEan13);
            parametros[13] = new SqlParameter("@CFG_APRESENTACAO_EAN_13", FConfiguracaoAplicacaoTO.ApresentacaoEan13);
            parametros[14] = new SqlParameter("@CFG_DIGITOS_CODIGO_EAN_13", FConfiguracaoAplicacaoTO.DigitosCodigoEan13);
            parametros[15] = new SqlParameter("@CFG_IMPRIME_ULTIMO_DIGITO_EAN_13", FConfiguracaoAplicacaoTO.ImprimeUltimoDigitoEan13);
            parametros[16] = new SqlParameter("@CFG_UTILIZA_INDICADOR_USO", FConfiguracaoAplicacaoTO.UtilizaIndicadorUso);
            parametros[17] = new SqlParameter("@CFG_NOME_CLIENTE", FConfiguracaoAplicacaoTO.NomeCliente);
            parametros[18] = new SqlParameter("@CFG_UTILIZA_LOGO", FConfiguracaoAplicacaoTO.UtilizaLogo);
            parametros[19] = new SqlParameter("@CFG_LOGOTIPO", FConfiguracaoAplicacaoTO.Logotipo);
            parametros[20] = new SqlParameter("@CFG_TRABALHAR_CENTAVOS", FConfiguracaoAplicacaoTO.TrabalharCentavos);
            parametros[21] = new SqlParameter("@CFG_DESATIVA_ITEM", FConfiguracaoAplicacaoTO.DesativaITtem);
            parametros[22] = new SqlParameter("@CFG_UTILIZA_DV", FConfiguracaoAplicacaoTO.UtilizaDv);
            parametros[23] = new SqlParameter("@CFG_CARGA_REMOTA_INIBIDA", FConfiguracaoAplicacaoTO.CargaRemotaInibida);
            parametros[24] = new SqlParameter("@CFG_CARGA_REMOTA_RECEBER_DADOS", FConfiguracaoAplicacaoTO.CargaRemotaReceberDados);
            // The remote-load enum is split into two bits, the reverse of MontaTO. Desativada
            // writes both as false.
            parametros[25] = new SqlParameter("@CFG_CARGA_REMOTA_COMPLETA", FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.CargaCompletaRemota);
            parametros[26] = new SqlParameter("@CFG_CARGA_REMOTA_ALTERADOS", FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.SomenteItensAlterados);
            parametros[27] = new SqlParameter("@CFG_CARGA_REMOTA_ARQ_SINALIZACAO", FConfiguracaoAplicacaoTO.CargaRemotaArqSinalizacao);
            // These two parameters carry only SqlDbType.BigInt and no assigned value.
            parametros[28] = new SqlParameter("@PSG_CARGA_REMOTA_PORTA_TCP", SqlDbType.BigInt);
            parametros[29] = new SqlParameter("@CFG_DESASSOCIAR_ITENS_ANTIGOS", false);
            parametros[30] = new SqlParameter("@CFG_SALVAR_ASSOCIACAO_REALIZACA_MANUALMENTE", FConfiguracaoAplicacaoTO.SalvarAssociacaoRealizacaManualmente);
            parametros[31] = new SqlParameter("@CFG_UTILIZA_CADASTRO_FORNECEDOR_LOTE", FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote);
            parametros[32] = new SqlParameter("@CFG_UTILIZA_PLANO_FUNDO", FConfiguracaoAplicacaoTO.UtilizaPlanoFundo);
            parametros[33] = new SqlParameter("@CFG_PLANO_FUNDO", FConfiguracaoAplicacaoTO.PlanoFundo);
            parametros[34] = new SqlParameter("@CFG_APRESENTACAO_PLANO_FUNDO", FConfiguracaoAplicacaoTO.ApresentacaoPlanoFundo);
            parametros[35] = new SqlParameter("@CFG_DATA", FConfiguracaoAplicacaoTO.Data);
            parametros[36] = new SqlParameter("@CFG_ESTADO", FConfiguracaoAplicacaoTO.Estado);
            parametros[37] = new SqlParameter("@CFG_CAMINHO_PLANO_FUNDO", FConfiguracaoAplicacaoTO.CaminhoPlanoFundo);
            parametros[38] = new SqlParameter("@CFG_CAMINHO_LOGOTIPO_CLIENTE", FConfiguracaoAplicacaoTO.CaminhoLogotipo);
            parametros[39] = new SqlParameter("@CFG_ENDERECO_IP_CARGA_REMOTA", FConfiguracaoAplicacaoTO.EndIpCargaRemota);
            parametros[40] = new SqlParameter("@CFG_PRECO_PROMOCIONAL", (int)FConfiguracaoAplicacaoTO.PrecoPromocional);
            parametros[41] = new SqlParameter("@PSG_TEMPO_ESPERA_ITENS_INDIVIDUAIS", SqlDbType.BigInt);
            parametros[42] = new SqlParameter("@CFG_NIVEL_CONTROLE_OPERADORES", (int)FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores);
            parametros[43] = new SqlParameter("@CFG_PASTA_COMUNICACAO_MIT_MANAGER", FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager);

            parametros[44] = new SqlParameter("@CFG_AVISA_VENCIMENTO_POR_EMAIL", FConfiguracaoAplicacaoTO.AvisaVencimentoPorEmail);
            // A null contact code is converted to DBNull through NullAsDBNull, so the column can
            // be stored empty.
            parametros[45] = new SqlParameter("@CNT_CODIGO_EMAIL_AVISO_VENCIMENTO", Metodos.NullAsDBNull(FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencido));
            parametros[46] = new SqlParameter("@CFG_EMITE_AVISO_VENCIMENTO", FConfiguracaoAplicacaoTO.EmiteAvisoVencimentoMonitor);
            parametros[47] = new SqlParameter("@CFG_TIMEOUT_AVISO_VENCIMENTO", FConfiguracaoAplicacaoTO.TimeoutAvisoVencimento);
            parametros[48] = new SqlParameter("@CFG_EXIBE_ITENS_VENCIDOS", FConfiguracaoAplicacaoTO.ExibeItensVencidos);
            parametros[49] = new SqlParameter("@CFG_TIMEOUT_EXIBE_PROD_VENCIDO", FConfiguracaoAplicacaoTO.TimeoutExibeProdVencido);
            parametros[50] = new SqlParameter("@CFG_TEMPO_ENTRE_EXPORTAR_VALIDADES", FConfiguracaoAplicacaoTO.TempoEntreExportacoesValidades);
            parametros[51] = new SqlParameter("@CFG_PASTA_INTEGRACAO_VALIDADE", FConfiguracaoAplicacaoTO.PastaIntegracaoValidade);
            parametros[52] = new SqlParameter("@CFG_EXPORTAR_VALIDADES", FConfiguracaoAplicacaoTO.ExportarValidades);
            parametros[53] = new SqlParameter("@CFG_SINALIZAR_VALIDADE_SUPERVISOR", FConfiguracaoAplicacaoTO.EnviaEmailProdVencidoParSupervisor);
            parametros[54] = new SqlParameter("@CNT_CODIGO_EMAIL_VALIDADE_SUPERVISOR", Metodos.NullAsDBNull(FConfiguracaoAplicacaoTO.CodigoEmailAvisoProdVencidoSupervisor));
            parametros[55] = new SqlParameter("@CFG_INTERVALO_APLICAR_VALIDADE", FConfiguracaoAplicacaoTO.IntevaloEmMinutosParaAplicarValidade);
            parametros[56] = new SqlParameter("@CFG_SINALIZAR_COM_SOM_VALIDADE", FConfiguracaoAplicacaoTO.EmiteAvisoSonoroVencimento);
            parametros[57] = new SqlParameter("@CFG_SOM_SINALIZAR_VALIDADE", FConfiguracaoAplicacaoTO.ArquivoSomParaAvisoVencimento);

            parametros[58] = new SqlParameter("@CFG_TIPO_CODE_128", (int)FConfiguracaoAplicacaoTO.TipoCode128);

            parametros[59] = new SqlParameter("@CFG_IGNORA_ENVIO_EMBALADOS_AO_PDV",FConfiguracaoAplicacaoTO.IgnoraEnvioEmbaladosAoPDV);
            
            parametros[60] = new SqlParameter("@CFG_NOME_EMPRESA_PARA_AUTOMANAGER", FConfiguracaoAplicacaoTO.NomeEmpresaParaAutoManager);
            parametros[61] = new SqlParameter("@CFG_COD_EMPRESA_PARA_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoEmpresaParaAutoManager);
            parametros[62] = new SqlParameter("@CFG_ARQUIVO_AUTOMANAGER", FConfiguracaoAplicacaoTO.ArquivoAutoManager);
            parametros[63] = new SqlParameter("@CFG_MODELO_TERMINAL_AUTOMANAGER", FConfiguracaoAplicacaoTO.ModeloTerminalAutomanager);
            parametros[64] = new SqlParameter("@CFG_CODIGO_TERMINAL_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoTerminalAutomanager);
            parametros[65] = new SqlParameter("@CFG_USA_LOCK_AUTOMANAGER", FConfiguracaoAplicacaoTO.UsaArquivoLockAutomanager);
            parametros[66] = new SqlParameter("@CFG_NOME_ARQ_LOCK_AUTOMANAGER", FConfiguracaoAplicacaoTO.NomeArqLockAutomanager);
            parametros[67] = new SqlParameter("@CFG_TIPO_HARD_AUTOMANAGER", FConfiguracaoAplicacaoTO.CodigoTipoHardwareAutoManager);

            parametros[68] = new SqlParameter("@CFG_ENVIA_CARGA_SIMULTANEA", FConfiguracaoAplicacaoTO.EnviaCargaSimultanea);
            parametros[69] = new SqlParameter("@CFG_PASTA_LOGTOLEDO", FConfiguracaoAplicacaoTO.PastaLogAlnolor);
            // The encoding is stored by name; EncodingAsString and StringAsEncoding round-trip the
            // five supported names.
            parametros[70] = new SqlParameter("@CFG_ENCODING", EncodingAsString(FConfiguracaoAplicacaoTO.EncodingAlnolor));
            parametros[71] = new SqlParameter("@CFG_REGRA_ARREDONDAMENTO", FConfiguracaoAplicacaoTO.RegraArredondamentoPrecoTotal);
            parametros[72] = new SqlParameter("@CFG_GS1", FConfiguracaoAplicacaoTO.TipoGS1);

            parametros[73] = new SqlParameter("@CFG_DV_NA_IMPORTACAO", FConfiguracaoAplicacaoTO.CalculaDvNaImportacao);
            parametros[74] = new SqlParameter("@CFG_DIF_HORAS_PARA_SERVER_GLOBAL", FConfiguracaoAplicacaoTO.DiferencadeHoraParaServidorGlobal);
            parametros[75] = new SqlParameter("@CFG_DIGITO_DESTAQUE_CODE_BAR", FConfiguracaoAplicacaoTO.DigitoDestaqueCodeBar);
            parametros[76] = new SqlParameter("@CFG_IMP_FUNDO_REVERSO", FConfiguracaoAplicacaoTO.UtilizaFundoReverso);
            parametros[77] = new SqlParameter("@CFG_IMPRIME_13_DIGITOS", FConfiguracaoAplicacaoTO.Imprime13DigitosCode128);

            
            try
            {
                // The schedule options are stored as JSON. If serialization fails, an empty string
                // is bound and the error logged, so the main save still goes ahead.
                string opcaoAgendamentoExportacao = JsonConvert.SerializeObject(FConfiguracaoAplicacaoTO.OpcoesAgendamentoExportacaoAcumulados);
                parametros[78] = new SqlParameter("@CFG_OPCOES_EXPORTACAO_ACUMULADOS", opcaoAgendamentoExportacao);
            }
            catch (Exception ex)
            {
                parametros[78] = new SqlParameter("@CFG_OPCOES_EXPORTACAO_ACUMULADOS", String.Empty);
                LoggerApp.GeraLog(CategoriaLogAplicacao.Erro, ex, GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente, null);
            }

            parametros[79] = new SqlParameter("@CFG_UTILIZA_LEITOR_PARA_OPERADOR", FConfiguracaoAplicacaoTO.UtilizaLeitorCodigoBarrasParaOperador);
            parametros[80] = new SqlParameter("@CFG_PADRAO_INF_NUTRI", FConfiguracaoAplicacaoTO.PadraoDeInformacaoNutricionalDaLoja);
            parametros[81] = new SqlParameter("CFG_ORDEM_CAMPOS_ETIQUETA", FConfiguracaoAplicacaoTO.OrdemCamposEtiqueta);
            parametros[82] = new SqlParameter("CFG_HABILITA_NOVPLUS", FConfiguracaoAplicacaoTO.HabilitaLeituraNovPlus);
            

            return parametros;
        }


        /// <summary>
        /// Encoding does not overload ==, so these are reference comparisons that match only the
        /// instances returned by the static properties, such as those StringAsEncoding hands out.
        /// Example: Encoding.UTF8 gives "UTF8", while Encoding.Default and any other instance give
        /// "Default".
        /// </summary>
        public static string EncodingAsString(Encoding encoding)
        {
            if (encoding == System.Text.Encoding.UTF7)
                return "UTF7";
            else if (encoding == System.Text.Encoding.UTF8)
                return "UTF8";
            else if (encoding == System.Text.Encoding.ASCII)
                return "ASCII";
            else if (encoding == System.Text.Encoding.Unicode)
                return "Unicode";
            else
                return "Default";
        }

        /// <summary>
        /// Trims and upper-cases before comparing, so "unicode " and "Unicode" both map to
        /// Encoding.Unicode. Unknown names give Encoding.Default, and a null argument throws on
        /// ToUpper.
        /// </summary>
        public static Encoding StringAsEncoding(string encoding)
        {
            encoding = encoding.ToUpper().Trim();

            if (encoding == "ASCII")
                return System.Text.Encoding.ASCII;
            else if (encoding == "UTF7")
                return System.Text.Encoding.UTF7;
            else if (encoding == "UTF8")
                return System.Text.Encoding.UTF8;
            else if (encoding == "UNICODE")
                return System.Text.Encoding.Unicode;
            else
                return System.Text.Encoding.Default;
        }
        #endregion

        /// <summary>
        /// Recupera as configurações do sistema
        /// </summary>        
        public void CarregaConfiguracaoAtual()
        {

            // Loads the first row of "selecionarTodos" through AtualizaDados(DataSet), which
            // either installs it or falls back to defaults when there is no row.
            this.AtualizaDados(this.Seleciona("selecionarTodos", null));

        }

        #region Validações
        /// <summary>
        /// Realiza as validações antes de salvar
        /// </summary>
        /// <returns></returns>
        public override void ValidaSalvar()
        {
            // Folder paths are given a trailing separator before any check. Import folders fall
            // back to the application path plus IMPORTACAO\\, while the MIT and validity folders
            // fall back to the application path itself.
            String camDefault = Funcoes.GetAppPath() + "IMPORTACAO\\";
            FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoArquivos);
            FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager);
            FConfiguracaoAplicacaoTO.PastaImportacaoImagens = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoImagens);
            FConfiguracaoAplicacaoTO.PastaImportacaoSons = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaImportacaoSons);
            FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = Funcoes.AdicionaBarraAoPath(FConfiguracaoAplicacaoTO.PastaIntegracaoValidade);

            // Requires a non-blank client name and, for every registration type, at least one of
            // manual or text-file registration enabled.
            if (!this.CamposObrigatoriosPreenchidos())
                throw new CampoObrigatorioException("998");

            bool ModoWizard = FModoWizard;
            string caminho;

            if (FConfiguracaoAplicacaoTO.PastaImportacaoArquivos != string.Empty)
            {
                // ValidaPasta reports validity and returns, through out, the path to store, which
                // replaces the entered value. Each folder has its own error tag.
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaImportacaoArquivos, ModoWizard, camDefault, out caminho))
                {
                    throw new DadosInvalidosException("1518");
                }
                FConfiguracaoAplicacaoTO.PastaImportacaoArquivos = caminho;
            }

            if (FConfiguracaoAplicacaoTO.PastaImportacaoImagens != string.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaImportacaoImagens, ModoWizard, camDefault,  out caminho))
                {
                    throw new DadosInvalidosException("1519");
                }
                FConfiguracaoAplicacaoTO.PastaImportacaoImagens = caminho;
            }

            if (FConfiguracaoAplicacaoTO.PastaImportacaoSons != string.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaImportacaoSons, ModoWizard, camDefault, out caminho))
                {
                    throw new DadosInvalidosException("1520");
                }
                FConfiguracaoAplicacaoTO.PastaImportacaoSons = caminho;
            }

            if (FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager != string.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager, ModoWizard, Funcoes.GetAppPath(), out caminho))
                {
                    throw new DadosInvalidosException("1184");
                }
                FConfiguracaoAplicacaoTO.PastaComunicacaoComMitManager = caminho;
            }

            if (FConfiguracaoAplicacaoTO.PastaIntegracaoValidade != string.Empty)
            {
                if (!Validador.ValidaPasta(FConfiguracaoAplicacaoTO.PastaIntegracaoValidade, ModoWizard, Funcoes.GetAppPath(), out caminho))
                {
                    throw new DadosInvalidosException("1188");
                }
                FConfiguracaoAplicacaoTO.PastaIntegracaoValidade = caminho;
            }

            // Bounds passed to ValidaIntervalo: 0 and 600 for the automatic load check time, 0 and
            // 10 for retry attempts, and 4 and 6 for EAN-13 code digits.
            if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.TempoVerificaCargaAutomatica, 0, 600))
                throw new DadosInvalidosException("1506");
            if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.NumTentativasSuperPc, 0, 10))
                throw new DadosInvalidosException("1505");
            if (!Validador.ValidaIntervalo(FConfiguracaoAplicacaoTO.DigitosCodigoEan13, 4, 6))
                throw new DadosInvalidosException("1507");
            // The use indicator is allowed only when the EAN-13 configuration is indicadorUso.
            if (FConfiguracaoAplicacaoTO.UtilizaIndicadorUso && FConfiguracaoAplicacaoTO.ConfiguracaoEan13 != TipoCodigoBarrasEnum.indicadorUso)
                throw new DadosInvalidosException("1511");
            if (!this.ValidaOpcaoCadastroItem())
                throw new DadosInvalidosException("1514");
            

            // These load the image files into the byte arrays that ObtemParametros sends, so they
            // must run before the save writes the row.
            this.ValidaLogotipo();
            this.ValidaPlanoFundo();

            // The change date is stamped only after every check has passed.
            FConfiguracaoAplicacaoTO.Data = DateTime.Now;

            base.ValidaSalvar();
        }

        /// <summary>
        /// Realiza a validação do campo logotipo
        /// </summary>
        private void ValidaLogotipo()
        {
            // Checks run in order: path present, file valid, extension, image decodes, bytes not
            // empty. Each failure raises DadosInvalidosException with its own tag.
            if (FConfiguracaoAplicacaoTO.UtilizaLogo)
            {
                if (FConfiguracaoAplicacaoTO.CaminhoLogotipo == string.Empty)
                {
                    throw new DadosInvalidosException("1503");
                }
                if (!Validador.ValidaArquivo(FConfiguracaoAplicacaoTO.CaminhoLogotipo))
                {
                    throw new DadosInvalidosException("1523");
                }
                String extensao = new FileInfo(FConfiguracaoAplicacaoTO.CaminhoLogotipo).Extension.ToUpper();
                if (!".BMP".Contains(extensao))
                {
                    throw new DadosInvalidosException("1513");
                }
                FConfiguracaoAplicacaoTO.Logotipo = RecuperaImagem(FConfiguracaoAplicacaoTO.CaminhoLogotipo, "1521");

                if (FConfiguracaoAplicacaoTO.Logotipo.Length == 0)
                {
                    throw new DadosInvalidosException("1509");
                }
            }
        }

        /// <summary>
        /// Realiza a validação do campo planoFundo
        /// </summary>
        private void ValidaPlanoFundo()
        {
            // Same sequence as the logo check, but the extension is tested against the combined
            // ".BMP.JPG.JPEG" string.
            if (FConfiguracaoAplicacaoTO.UtilizaPlanoFundo)
            {
                if (FConfiguracaoAplicacaoTO.CaminhoPlanoFundo == string.Empty)
                {
                    throw new DadosInvalidosException("1502");
                }
                if (!Validador.ValidaArquivo(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo))
                {
                    throw new DadosInvalidosException("1524");
                }
                String extensao = new FileInfo(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo).Extension.ToUpper();
                if (!".BMP.JPG.JPEG".Contains(extensao))
                {
                    throw new DadosInvalidosException("1512");
                }

                FConfiguracaoAplicacaoTO.PlanoFundo = RecuperaImagem(FConfiguracaoAplicacaoTO.CaminhoPlanoFundo, "1522");

                if (FConfiguracaoAplicacaoTO.PlanoFundo.Length == 0)
                {
                    throw new DadosInvalidosException("1508");
                }
            }
        }

        /// <summary>
        /// Realiza as validações básicas em imagens e retorna um array de bytes se estiver ok, 
        /// se não emite a exceção de campo inválido;
        /// </summary>
        /// <param name="caminho"></param>
        /// <returns></returns>
        private byte[] RecuperaImagem(String caminho, string tagErro)
        {
            // The file is opened with System.Drawing only to prove it decodes, then disposed at
            // once so the file is released before its raw bytes are read. Any exception, including
            // one from reading the bytes, becomes a DadosInvalidosException with the caller's tag.
            try
            {
                System.Drawing.Image imagem;
                imagem = System.Drawing.Image.FromFile(caminho);
                imagem.Dispose();
                return Formatacao.ArquivoParaByte(caminho);
            }
            catch (Exception)
            {
                throw new DadosInvalidosException(tagErro);
            }

        }

        /// <summary>
        /// Verifica se as opções de cadastro dos dados subordinados ao item são compatíveis com a opção de cadastro do item
        /// </summary>
        /// <returns></returns>
        private bool ValidaOpcaoCadastroItem()
        {
            // For each type subordinate to items that is enabled for text-file registration, items
            // must not be manual-only. Example: epTipoRegra text true with tpItens manual true and
            // text false returns false, and ValidaSalvar throws. ListaCadManual must contain
            // tpItens whenever such a subordinate is enabled.
            List<TipoDadoEnum> listaSub = ListaTipoDadoSubordinadoItem();
            foreach (TipoDadoEnum tipoDado in listaSub)
            {
                if (FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(tipoDado) && FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[tipoDado])
                    if (FConfiguracaoAplicacaoTO.ListaCadManual[TipoDadoEnum.tpItens] && !(FConfiguracaoAplicacaoTO.ListaCadArquivoTexto.ContainsKey(TipoDadoEnum.tpItens) && FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[TipoDadoEnum.tpItens]))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Lista os tipos de dado subordinados ao item
        /// </summary>
        /// <returns></returns>
        public List<TipoDadoEnum> ListaTipoDadoSubordinadoItem()
        {
            // These seven types are the ones whose text-file option depends on how items
            // themselves are registered.
            List<TipoDadoEnum> listaRetorno = new List<TipoDadoEnum>();

            listaRetorno.Add(TipoDadoEnum.tpFamilias);
            listaRetorno.Add(TipoDadoEnum.tpTipoRegra);
            listaRetorno.Add(TipoDadoEnum.epItensCentralizados);
            listaRetorno.Add(TipoDadoEnum.epTipoRegra);
            listaRetorno.Add(TipoDadoEnum.epGrupoDesconto);
            listaRetorno.Add(TipoDadoEnum.operadoresExcetoOperadoresGrupos);
            listaRetorno.Add(TipoDadoEnum.itensCentralizados);

            return listaRetorno;
        }

        /// <summary>
        /// Verifica se os campos referente ao campo de Arquivo texto e Manual estão selecionados
        /// </summary>
        /// <returns></returns>
        private bool OpcaoCadastroPreenchido()
        {
            // For each type present in ListaCadManual with manual false, the text-file flag must
            // be true. That flag is read by indexer, so ListaCadArquivoTexto must hold every such
            // key. Example: nutGrupos manual false and text false returns false.
            foreach (TipoDadoEnum item in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (FConfiguracaoAplicacaoTO.ListaCadManual.ContainsKey(item) && !FConfiguracaoAplicacaoTO.ListaCadManual[item]
                    && !FConfiguracaoAplicacaoTO.ListaCadArquivoTexto[item])
                {
                    return false;
                }
            }
            return true;
        }

        private bool CamposObrigatoriosPreenchidos()
        {
            // Short-circuit order: the registration-option check runs only when the trimmed client
            // name is not empty.
            return (!FConfiguracaoAplicacaoTO.NomeCliente.Trim().Equals(string.Empty) && this.OpcaoCadastroPreenchido());
        }
        #endregion

        #region outros

        /// <summary>
        /// Seleciona os dados
        /// </summary>
        /// <returns></returns>
        private DataRow SelecionaDataRow()
        {
            // Returns the first row of the full selection, or null when there is no table or no
            // row.
            DataSet dstConfiguracao = Seleciona("selecionarTodos");
            if (dstConfiguracao.Tables.Count > 0 && dstConfiguracao.Tables[0].Rows.Count > 0)
            {
                return dstConfiguracao.Tables[0].Rows[0];
            }
            return null;
        }

        /// <summary>
        /// Seleciona dados e instancia objetos
        /// </summary>
        /// <returns></returns>
        public override List<AbstractTO> SelecionaTOs()
        {
            // Yields at most one TO. Codigo is set from the row first because MontaTO's child
            // selections bind it; FConfiguracaoAplicacaoTO is left untouched.
            List<AbstractTO> ListaRetorno = new List<AbstractTO>();
            ConfiguracaoAplicacaoTO configuracaoTO;
            DataRow drAtual = SelecionaDataRow();
            if (drAtual != null)
            {
                Codigo = drAtual["CFG_CODIGO"].ToString();
                configuracaoTO = this.MontaTO(drAtual);
                ListaRetorno.Add(configuracaoTO);
            }
            return ListaRetorno;
        }

        public void ImportaConfiguracaoAplicacao(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio, EntidadeImportacaoEnum entidade)
        {
            try
            {
                // During import the object stays connected so that its Conexao, handed to the
                // importer, stays in use. In finally the flag is set back to true and the
                // connection closed, whether the import succeeded or threw.
                base.AbreConexao();
                
                base.TrabalharDesconectado = false;


                // ConfiguracoesSG6 uses ImportacaoConfiguracao with the configuration layout; any
                // other entity uses ImportacaoConfiguracaoMGV5, built with a null layout. Both
                // share the same import state and connection.
                if(entidade == EntidadeImportacaoEnum.ConfiguracoesSG6)
                { 
					ImportacaoConfiguracao impConfiguracao = new ImportacaoConfiguracao(new LayoutArquivoConfiguracao(NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
					impConfiguracao.EstadoImportNegocio = estadoImportacaoNegocio;
					impConfiguracao.ConexaoBD = Conexao;
					impConfiguracao.Importa(stream, qtdeLinhas);
				}
                else
                {
					ImportacaoConfiguracaoMGV5 impConfiguracao = new ImportacaoConfiguracaoMGV5(null, this.NumeroUnidadeNegocio);
					impConfiguracao.EstadoImportNegocio = estadoImportacaoNegocio;
					impConfiguracao.ConexaoBD = Conexao;
					impConfiguracao.Importa(stream, qtdeLinhas);
				}
			}
            finally
            {
                base.TrabalharDesconectado = true; 
                FinalizaConexao();
            }
        }

        /// <summary>
        /// Exporta a configuração
        /// </summary>
        /// <param name="exportaArquivoTO"></param>
        public void ExportaConfiguracao(ExportaArquivoTO exportaArquivoTO)
        {
            // Export uses the same layout class as the SG6 import and sends the zero or one TO
            // that SelecionaTOs returns.
            ExportacaoConfiguracao exportacaoConfiguracao = new ExportacaoConfiguracao(exportaArquivoTO, new LayoutArquivoConfiguracao(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);

            List<AbstractTO> telas = SelecionaTOs();
            exportacaoConfiguracao.Exporta(telas);
        }


        #endregion

        /// <summary>
        /// Carrega os dados das configurações para exportação 
        /// </summary>
        /// <returns></returns>
        public DataSet ObtemDadosExportacao()
        {
            // Seven tables are copied in a fixed order, two of them through their business classes
            // and five directly, and the progress bar advances after each table except the last.
            using(DataSet dstExportacao = new DataSet("DadosExportados"))
            {
				MetodosBD.ExportaNegocio<ConfiguracaoAplicacaoNegocio>("tbConfiguracao", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
				MetodosBD.ExportaTabela("tbCfgCentralizacao", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
				MetodosBD.ExportaTabela("tbCfgManutencaoArquivo", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
				MetodosBD.ExportaTabela("tbCfgEscolhaManualCargaAutomatica", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
				MetodosBD.ExportaTabela("tbCfgOpcoesCadastro", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
				MetodosBD.ExportaNegocio<HorariosCargaRemotaNegocio>("tbHorariosCargaRemota", dstExportacao, string.Empty, NumeroUnidadeNegocio);
				Alnolor.MGV6.Comuns.Utils.BarraProgresso.IncrementaProgresso();
                MetodosBD.ExportaTabela("tbCfgOpcoesIgnorarArqTexto", dstExportacao, string.Empty, NumeroUnidadeNegocio);

                return dstExportacao;
            }
        }
        
        /// <summary>
        /// Valida o BASE64 para comunicação HOST-WEB
        /// </summary>
        /// <param name="base64String"></param>
        /// <param name="retornoImportacao"></param>
        /// <returns>True para base64 válido, False para base64 inválido</returns>
        public bool ValidaBase64(int lojaId, string base64String, out IEnumerable<ERetornoImp> retornoImportacao)
        {
            // Only a null or zero-length string fails; the content is not decoded here. On failure
            // one ERetornoImp is returned, with the store id as Codigo, Importado false and a
            // message formatted from a translated tag with that id. On success the out list stays
            // null, so callers must handle null.
            bool flagRetorno = true;
            retornoImportacao = null;

            if (base64String == null || !(base64String.Length > 0))
            {
                flagRetorno = false;
                List<ERetornoImp> listaRetorno = new List<ERetornoImp>();
                string msg = string.Format(TraducaoAlnolor.TraduzTagCache(116806), lojaId);
                listaRetorno.Add(new ERetornoImp() { Codigo = lojaId.ToString(), Importado = false, Msg =  msg});
                retornoImportacao = listaRetorno;
            }

            return flagRetorno;
        }
    }
}
