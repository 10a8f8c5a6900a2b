/*
 * Keeps one scale parameter profile from the table tbParametrosBalanca as a set of properties,
 * loads them from a DataSet row or a ParametroBalancaTO, and turns them into the 62 SQL parameters
 * that the base class's named operations receive. Salva opens a connection and a TransactionFacade
 * transaction. For a record that already exists, it first compares the description type and the
 * accumulated-totals flag with their *Atual snapshots, and where they differ it detaches
 * individually associated data from every scale using this profile, inside the same transaction.
 * The snapshots are taken when a row is loaded and refreshed only after a commit, so that
 * comparison always measures against the last stored state. Other members build TOs, lists and
 * code-keyed dictionaries from "selecionarTodos" rows. Parameters are imported from a text file,
 * with the layout chosen by the length of its first line, and exported with the MGV6 layout.
 * ImportaDataRow decides between insert and update and then calls Salva.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Utils;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns.Exceptions;
using System.Data;
using System.IO;
using Alnolor.MGV6.Comuns.Enums;
using System.ComponentModel;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio.Importacao;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    /// <summary>
    /// Persists through AbstractNegocio, using the Tabela and Chave values that ConstroiClasse
    /// sets. Most settings have a private F-prefixed backing field, while the newer ones are
    /// auto-properties. Neither constructor calls ValorPadrao, so the auto-properties start at CLR
    /// defaults: false, 0 and the enum's zero value. Those are not the values ValorPadrao assigns.
    /// </summary>
    public class ParametroBalancaNegocio : AbstractNegocio
    {
        #region variaveis
        /// <summary>
        /// The field initializers match the values ValorPadrao assigns, so a new instance and a
        /// cleared one agree on these settings. The auto-properties declared further down do not
        /// follow this rule.
        /// </summary>
        private String FDescricao = String.Empty;
        private String FSenha = String.Empty;
        private Boolean FAtivaImprTara = true;
        private Boolean FAtivaImprDataEmbalagem = true;
        private Boolean FAtivaImprDataValidade = true;
        /// <summary>
        /// Setters of AdiantaDataEmbalagem store into this field, but the getter returns false
        /// without reading it, and ObtemParametros sends a literal false for that column.
        /// </summary>
        private Boolean FAdiantaDataEmbalagem = false;
        private Boolean FAtivaImprInformacaoExtra = true;
        private Boolean FAtivaImprInformacaoNutricional = true;
        private Boolean FAtivaImprTextoGenerico = false;
        private Boolean FAvancaEtiqueta = true;
        private Boolean FAtivaImprImagemCabecalho = false;
        private Boolean FAtivaImprImagemRodape = false;
        private Boolean FAtivaImprLote = false;
        private Boolean FAtivaImprHora = true;
        private Boolean FAtivaComandoImpr = true;
        private Boolean FOtimizaImpr = false;
        private Boolean FAtivaSupressao = true;
        private Boolean FAtivaApresentacaoRelogio = false;
        private Boolean FAtivaBeeper = true;
        private Boolean FAtivaAcumulados = true;
        /// <summary>
        /// Snapshot of AtivaAcumulados as last loaded or committed. DadoAcumuladoAlterado compares
        /// against it to decide whether scales need their items detached.
        /// </summary>
        private Boolean FAtivaAcumuladosAtual = true;
        private Boolean FDigitacaoLote = false;
        private Boolean FAtivaModoCodigo = true;
        private Boolean FAtivaImprPLU = true;
        private Boolean FAtivaTaraProgramada = false;
        private Boolean FAtivaDataRetroativa = false;
        /// <summary>
        /// Every load path and ValorPadrao force this flag to false, and ObtemParametros writes
        /// false for its column, so values assigned through the property never reach the database.
        /// </summary>
        private Boolean FAtivaModuloSom = false;
        private Boolean FAtivaModoComunicaOpera = false;
        private Boolean FAtivaReimpressao = true;
        private TipoLoteEnum FTipoLote = TipoLoteEnum.Continuo;
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.TempoPadrao;
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.TempoPadrao;
        private TipoDescritivoItemEnum FTipoDescritivo = TipoDescritivoItemEnum.Etiqueta;
        /// <summary>
        /// Snapshot of TipoDescritivo as last loaded or committed. TipoDescritivoAlterado compares
        /// against it. Both start as Etiqueta, so a fresh instance reports no change.
        /// </summary>
        private TipoDescritivoItemEnum FTipoDescritivoAtual = TipoDescritivoItemEnum.Etiqueta;
        private TipoControleSupervisaoEnum FControleSupervisao = TipoControleSupervisaoEnum.PreTara;
        private Boolean FContarDia = true;
        /// <summary>
        /// Set to the construction time here, replaced by PBL_DATA on load, and overwritten with
        /// the current time by ValidaSalvar before every save.
        /// </summary>
        private DateTime FDataHora = DateTime.Now;
        private Boolean FAtivaTeclaFixaPreco = false;
        private Boolean FInverteImprEtiqueta = false;
        /// <summary>
        /// Backing field for AtivaGerenciamentoOperadores, which is persisted as PBL_OPERADORES.
        /// The field name does not match the property name.
        /// </summary>
        private Boolean FAtivaCadOperadores = true;
        private Boolean FSolicitaDataValidadeInvesDias = false;
        private Boolean FAtivaTeclaImprimir = false;
        private Boolean FAtivaTeclado = false;
        private Boolean FAtivaTecla123 = false;
        private Boolean FAtivaTeclaLiga = false;
        private Boolean FAtivaTeclaTara = false;
        /// <summary>
        /// Created lazily by the ConfiguracaoAplicacaoNegocio property on first access, then cached
        /// for the lifetime of this instance.
        /// </summary>
        private ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;
        #endregion

        #region Construtor
        /// <summary>
        /// Default-unit constructor. It only sets the table and key names, so settings keep their
        /// field initializers and auto-properties keep CLR defaults until ValorPadrao or a load
        /// runs.
        /// </summary>
        public ParametroBalancaNegocio() : base()
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Same as the parameterless constructor, but passes the business unit number to the base
        /// class. Helpers created later through the facade use NumeroUnidadeNegocio.
        /// </summary>
        public ParametroBalancaNegocio(Int32 unidadeNegocio) : base(unidadeNegocio)
        {
            ConstroiClasse();
        }
        #endregion

        #region metodos personaliz
        /// <summary>
        /// Runs only when the description type differs from the value last loaded or saved. For
        /// each scale that uses this profile, it detaches the individually associated extra
        /// information and items, but only where the capacity limits for that scale report the
        /// ItensBalanca key as true. It uses the facade's open transaction, so the detachments roll back
        /// along with a failed save.
        /// </summary>
        private void TipoDescritivoAlterado(BalancaNegocio balancaNegocio)
        {
            // The facade instance is obtained for this object. Salva has already begun the
            // transaction before this method runs, and the helpers below are created through that
            // facade.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);

            Dictionary<ParametroCapacidadeEnum, Boolean> parametroCapacidades = new Dictionary<ParametroCapacidadeEnum, Boolean>();
            Dictionary<ParametroCapacidadeEnum, Boolean> parametroCapacidadesInformacoesExtras = new Dictionary<ParametroCapacidadeEnum, Boolean>();
            List<BalancaTO> balancas;
            List<AbstractTO> itensAssociados, informacoesExtrasAssociadas;
            List<int> itensAssociadosCodigos = new List<int>(),
                      informacoesExtrasAssociadasCodigos = new List<int>(), balancaIndices;

            // The three helpers are created before the change test, so they exist even when
            // neither tracked value changed and the method does nothing else.
            InformacaoExtraNegocio infoExtrNeg = trans.Fabrica<InformacaoExtraNegocio>(this.NumeroUnidadeNegocio);
            ItemNegocio itemNeg = trans.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = trans.Fabrica<LimiteDadosNegocio>(this.NumeroUnidadeNegocio);

            // Example: the row was loaded with Etiqueta and the user picked another description
            // type. The values differ, so every scale using this profile is processed. If the user
            // switched back to the loaded value before saving, nothing is detached.
            if (TipoDescritivo != TipoDescritivoAtual)
            {
                // Only scales whose profile code equals this record's Codigo are touched. A
                // profile with no scales yields an empty list and no work.
                balancas = balancaNegocio.ConsultaPorCodParametro(Codigo);

                foreach (BalancaTO balanca in balancas)
                {
                    // Capacity maps are fetched per scale and per data type, because the decision
                    // to detach items and extra information depends on the individual scale's
                    // limits.
                    parametroCapacidades = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.Item, balanca);
                    parametroCapacidadesInformacoesExtras = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.InformacaoExtra, balanca);

                    // Extra information defaults to no detach when the capacity map lacks the
                    // ItensBalanca key. Items get no such guard: the item map is indexed directly at
                    // line 135, so a missing key throws KeyNotFoundException and rolls back the
                    // save.
                    Boolean informacoesExtrasNormal = false, itensNormal = true;

                    if (parametroCapacidadesInformacoesExtras.ContainsKey(ParametroCapacidadeEnum.ItensBalanca))
                    {
                        informacoesExtrasNormal = parametroCapacidadesInformacoesExtras[ParametroCapacidadeEnum.ItensBalanca];
                    }

                    // Computed once per scale and shared by both detach calls. For some
                    // semi-satellite scale types it is a shared index rather than the scale's own
                    // code.
                    balancaIndices = MontaListaCodBalanca(balanca);

                    if (informacoesExtrasNormal)
                    {
                        // The string names the query that lists the extra information individually
                        // associated with this scale. The scale code is converted with
                        // Convert.ToInt32, so a non-numeric code throws and the save rolls back.
                        informacoesExtrasAssociadas = infoExtrNeg.ConsultaInformacoesExtrasBalanca(Convert.ToInt32(balanca.Codigo), "selecionarInfoExtraAssociadas");
                        informacoesExtrasAssociadasCodigos = MontaListaCodInformacoesExtras(informacoesExtrasAssociadas);

                        // The detach call is skipped when nothing is associated, so scales without
                        // individual associations cost only the lookup.
                        if(informacoesExtrasAssociadasCodigos.Count > 0)
                        {
                            // Detaches only the individual associations (SomenteIndividuais) of
                            // the listed codes from the computed scale indices. An empty family
                            // list is passed.
                            balancaNegocio.DesassociaDadosBalancas(false,
                                AssociacaoAutomaticaEnum.SomenteIndividuais, informacoesExtrasAssociadasCodigos,
                                TipoDadoEnum.InformacaoExtra, balancaIndices, new List<FamiliaBalancaMGV3Enum>());
                        }
                    }

                    // This overwrites the initial true unconditionally, so the item detach depends
                    // entirely on the item capacity map's ItensBalanca value.
                    itensNormal = parametroCapacidades[ParametroCapacidadeEnum.ItensBalanca];

                    if (itensNormal)
                    {
                        // Fetches the items individually associated with this scale. Their codes
                        // become the list passed to the item detach below.
                        itensAssociados = itemNeg.ConsultaItensBalanca(Convert.ToInt32(balanca.Codigo), "itensAssociadosBalanca", true);

                        itensAssociadosCodigos = MontaListaCodItens(itensAssociados);

                        if(itensAssociadosCodigos.Count > 0)
                        {
                            balancaNegocio.DesassociaDadosBalancas(false,
                                AssociacaoAutomaticaEnum.SomenteIndividuais, itensAssociadosCodigos,
                                TipoDadoEnum.Item, balancaIndices, new List<FamiliaBalancaMGV3Enum>());
                        }                        
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the accumulated-totals flag differs from the value last loaded or saved.
        /// For each scale using this profile, it detaches individually associated items where the
        /// capacity key UsaInformacaoDadosAcumulados is true. Indexing that key directly throws if
        /// the limits omit it.
        /// </summary>
        private void DadoAcumuladoAlterado(BalancaNegocio balancaNegocio)
        {
            // Works the same way as TipoDescritivoAlterado but tracks AtivaAcumulados, and only
            // items are considered, never extra information.
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            Dictionary<ParametroCapacidadeEnum, Boolean> parametroCapacidades = new Dictionary<ParametroCapacidadeEnum, Boolean>();
            List<BalancaTO> balancas;
            List<int> balancaIndices = new List<int>();
            List<int> itensAssociadosCodigos = new List<int>();
            List<AbstractTO> itensAssociados = new List<AbstractTO>();

            ItemNegocio itemNeg = trans.Fabrica<ItemNegocio>(this.NumeroUnidadeNegocio);
            LimiteDadosNegocio limiteDadosNegocio = trans.Fabrica<LimiteDadosNegocio>(this.NumeroUnidadeNegocio);

            // Either direction of change triggers the detach, for example true to false or false
            // to true; an unchanged flag skips everything.
            if (AtivaAcumulados != AtivaAcumuladosAtual)
            {
                // Scales are looked up by this profile's Codigo. Every scale found is evaluated on
                // its own capacity limits.
                balancas = balancaNegocio.ConsultaPorCodParametro(Codigo);

                foreach (BalancaTO balanca in balancas)
                {
                    parametroCapacidades = limiteDadosNegocio.ConsultaParametrosCapacidade(TipoDadoEnum.Item, balanca);

                    balancaIndices = MontaListaCodBalanca(balanca);

                    Boolean itensParmAcum;
                    // The item capacity map must contain UsaInformacaoDadosAcumulados. Otherwise
                    // the dictionary indexer throws KeyNotFoundException, Salva's general handler
                    // rolls the transaction back, and the save returns false or rethrows.
                    itensParmAcum = parametroCapacidades[ParametroCapacidadeEnum.UsaInformacaoDadosAcumulados];
                    
                    if (itensParmAcum)
                    {
                        // Items are fetched only for scales whose limits enable accumulated data,
                        // so other scales keep their item associations.
                        itensAssociados = itemNeg.ConsultaItensBalanca(Convert.ToInt32(balanca.Codigo), "itensAssociadosBalanca", true);

                        itensAssociadosCodigos = MontaListaCodItens(itensAssociados);

                        // Skips the detach call when the scale has no individually associated
                        // items.
                        if(itensAssociadosCodigos.Count > 0)
                        {
                            balancaNegocio.DesassociaDadosBalancas(false,
                                AssociacaoAutomaticaEnum.SomenteIndividuais, itensAssociadosCodigos,
                                TipoDadoEnum.Item, balancaIndices, new List<FamiliaBalancaMGV3Enum>());
                        }                        
                    }
                }
            }
        }


        /// <summary>
        /// Each element is cast to ItemTO by the foreach, so a list holding another AbstractTO
        /// subtype throws InvalidCastException. Codes go through Convert.ToInt32. An empty list
        /// yields an empty result, which callers treat as nothing to detach.
        /// </summary>
        private List<int> MontaListaCodItens(List<AbstractTO> itensAssociados)
        {
            List<int> codItens = new List<int>();

            foreach (ItemTO item in itensAssociados)
            {
                codItens.Add(Convert.ToInt32(item.Codigo));
            }

            return codItens;
        }

        /// <summary>
        /// Mirrors MontaListaCodItens for InformacaoExtraTO: each element is cast, and its Codigo
        /// is converted to int in list order.
        /// </summary>
        private List<int> MontaListaCodInformacoesExtras(List<AbstractTO> informacoesExtrasAssociadas)
        {
            List<int> codigos = new List<int>();

            foreach (InformacaoExtraTO informacaoExtraTO in informacoesExtrasAssociadas)
            {
                codigos.Add(Convert.ToInt32(informacaoExtraTO.Codigo));
            }

            return codigos;
        }

        /// <summary>
        /// Always returns a one-element list. Example: a scale whose CodTipoBalanca is either
        /// old-line semi-satellite type gives [SemiSateliteDividex]. Any of the three
        /// single/multi-output semi-satellite types gives [SemiSatelite]. Any other scale with
        /// Codigo "7" gives [7]. So semi-satellite scales are addressed through a shared index
        /// instead of their own code.
        /// </summary>
        private List<int> MontaListaCodBalanca(BalancaTO balancaTO)
        {
            List<int> codigos = new List<int>();

            if (balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.BALANCA_MGV3_SEMI_SATELITE_UNI_DIRECIONAL_LINHA_ANTIGA ||
                 balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.BALANCA_MGV3_SEMI_SATELITE_BI_DIRECIONAL_LINHA_ANTIGA)
            {
                codigos.Add((int)JsonIndiceBalancaEnum.SemiSateliteDividex);
                return codigos;
            }
            else if (balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.BALANCA_MGV3_SEMI_SATELITE_SINGLE_OUPUT ||
                     balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.BALANCA_MGV3_SEMI_SATELITE_MULTI_OUPUT ||
                     balancaTO.CodTipoBalanca == (int)TipoBalancaEnum.BALANCA_MGV3_FV_SEMI_SATELITE_SINGLE_OUTPUT)
            {
                codigos.Add((int)JsonIndiceBalancaEnum.SemiSatelite);
                return codigos;
            }
            else
            {
                codigos.Add(Convert.ToInt32(balancaTO.Codigo));
                return codigos;
            }
        }

        /// <summary>
        /// Deletes the current record with the full parameter set and reports true when the
        /// "excluir" operation affects at least one row. ValidaExcluir runs first, so its
        /// exceptions go to the general handler below.
        /// </summary>
        public override bool Exclui()
        {
            try
            {
                ValidaExcluir();
                SqlParameter[] parms = this.ObtemParametros();
                return this.Executa("excluir", parms, false) > 0;
            }
            catch (SqlException ex)
            {
                // Every SqlException is logged first, whether or not an error event handler later
                // takes over.
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL Server error 547 is a constraint conflict. It gets message code "3504" for
                // the UI, and it is rethrown only when ChamaErroEvento reports that no handler
                // dealt with it.
                if ((TransformaErroSGBD.GetErrorCodeID(ex).Equals(547)))// Erro de chave estrangeiro
                {
                    MensagemErroCadastro = "3504";
                    if (!this.ChamaErroEvento())
                        throw ex;
                }
                else
                {
                    // Other SQL errors go to TrataErro. Whatever it does not throw falls through
                    // to the false result.
                    TrataErro(ex);
                }
                return false;
            }
            catch (Exception ex)
            {
                // For non-SQL failures the exception message itself becomes MensagemErroCadastro
                // before the error event is raised.
                this.MensagemErroCadastro = ex.Message;
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                if (!this.ChamaErroEvento())
                    throw ex;
                return false;
            }
        }

        /// <summary>
        /// Order matters. The password default is applied, the connection is opened, and the
        /// transaction begins. For existing records the two detach passes run, then base.Salva,
        /// then the commit, and only then are the snapshots refreshed. Any failure rolls back the
        /// detaches together with the record write. FinalizaConexao runs on every path.
        /// </summary>
        public override Boolean Salva()
        {
            TransactionFacade trans = TransactionFacade.ObtemInstancia(this);
            BalancaNegocio balancaNegocio = trans.Fabrica<BalancaNegocio>(this.NumeroUnidadeNegocio);
            try
            {
                // Only null or empty passwords are replaced by the fixed default. A
                // whitespace-only password stays as it is and fails CamposObrigatoriosPreenchidos,
                // which trims.
                if (String.IsNullOrEmpty(Senha))
                    Senha = "1234";

                AbreConexao();
                trans.BeginTransaction();

                // New records skip the detach passes, because no scale can reference a profile
                // code that has not been stored.
                if (!this.NovoRegistro)
                {
                    TipoDescritivoAlterado(balancaNegocio);
                    DadoAcumuladoAlterado(balancaNegocio);
                }

                // A false result from the base save is treated as failure: the detaches already
                // done are rolled back and false is returned without raising an exception.
                if (!base.Salva())
                {
                    trans.RollBackTransaction();
                    return false;
                }

                // The snapshots are refreshed only after a successful commit. If the save fails,
                // they keep the stored values, and the next attempt recomputes the same changes.
                trans.CommitTransaction();
                TipoDescritivoAtual = TipoDescritivo;
                AtivaAcumuladosAtual = AtivaAcumulados;
            }
            catch (SqlException ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // SQL failures are rolled back, logged and passed to TrataErro, and the method
                // returns false unless TrataErro throws.
                TrataErro(ex);

                return false;
            }
            catch (Exception ex)
            {
                trans.RollBackTransaction();
                LoggerApp.GeraLog(Alnolor.Componentes.Logger.CategoriaLogAplicacao.ERROR, ex, this.GetType().ToString(), MethodBase.GetCurrentMethod().Name, InformacoesMGV.CodigoUsuarioCorrente);
                // For other failures MensagemErroCadastro takes the exception message, and the
                // exception propagates only when no error event handler reports it handled.
                this.MensagemErroCadastro = ex.Message;
                if (!this.ChamaErroEvento())
                    throw ex;

                return false;
            }
            finally
            {
                FinalizaConexao();
            }
            return true;
        }

        /// <summary>
        /// Reads only the first row of the first table. An empty table clears the form through
        /// LimpaCampos instead, and ChamaEventoDadoAtualizado fires in both cases.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                // Columns read with Convert.ToBoolean, Convert.ToInt32 or Convert.ToDateTime must
                // be non-null, because those conversions throw InvalidCastException on
                // DBNull.Value.
                this.Codigo = drAtual["PBL_CODIGO"].ToString();
                this.Descricao = Convert.ToString(drAtual["PBL_DESCRICAO"]);
                this.Senha = Convert.ToString(drAtual["PBL_SENHA"]);
                this.AtivaImprTara = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TARA"]);
                this.AtivaImprDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_EMBALAGEM"]);
                this.AtivaImprDataValidade = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_VALIDADE"]);
                // The column is read and stored, but the AdiantaDataEmbalagem getter still returns
                // false.
                this.AdiantaDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ADIANTA_DATA_EMBALAGEM_DIA"]);
                this.AtivaImprInformacaoExtra = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IE"]);
                this.AtivaImprInformacaoNutricional = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IN"]);
                this.AtivaImprTextoGenerico = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TXT_GEN"]);
                this.AvancaEtiqueta = Convert.ToBoolean(drAtual["PBL_AVANCA_ETQ"]);
                this.AtivaImprImagemCabecalho = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_CABECALHO"]);
                this.AtivaImprImagemRodape = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_RODAPE"]);
                this.AtivaImprLote = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_LOTE_DATA"]);
                this.AtivaImprHora = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_HORA"]);
                this.AtivaComandoImpr = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_AUTO_PRE_EMPAC"]);
                this.OtimizaImpr = Convert.ToBoolean(drAtual["PBL_OTIMIZA_IMP_PRE_EMPAC"]);
                this.AtivaSupressao = Convert.ToBoolean(drAtual["PBL_ATIVA_SUPRESSAO_ZEROS"]);
                this.AtivaApresentacaoRelogio = Convert.ToBoolean(drAtual["PBL_ATIVA_RELOGIO"]);
                this.AtivaBeeper = Convert.ToBoolean(drAtual["PBL_ATIVA_BEEPER"]);
                this.AtivaAcumulados = Convert.ToBoolean(drAtual["PBL_ATIVA_ACUMULADOS"]);
                this.DigitacaoLote = Convert.ToBoolean(drAtual["PBL_DIGITA_LOTE_DIRETO_BAL"]);
                this.AtivaModoCodigo = Convert.ToBoolean(drAtual["PBL_ATIVA_MODO_CODIGO"]);
                this.AtivaImprPLU = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_PESQ_POS_PLU"]);
                this.AtivaTaraProgramada = Convert.ToBoolean(drAtual["PBL_ATIVA_TARA_PRE_PROG"]);
                this.AtivaDataRetroativa = Convert.ToBoolean(drAtual["PBL_ATIVA_DATA_RETROATIVA"]);
                // Forced to false regardless of the stored column, so the sound-module setting is
                // never restored from the database.
                this.AtivaModuloSom = false;
                this.AtivaModoComunicaOpera = Convert.ToBoolean(drAtual["PBL_MODO_COMUNICA_OPERA"]);
                this.AtivaTeclado = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLADO_30_TECLAS"]);
                this.AtivaTecla123 = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TECLADO_123"]);
                this.AtivaTeclaLiga = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_LIGA"]);
                this.AtivaTeclaTara = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TARA"]);
                this.AtivaReimpressao = Convert.ToBoolean(drAtual["PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL"]);
                // Integers are cast straight to the enums without a range check, so an
                // out-of-range stored number becomes an undefined enum value.
                this.TipoLote = (TipoLoteEnum)Convert.ToInt32(drAtual["PBL_TIPO_LOTE"]);
                this.TempoVisualizacaoPreco = (TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_PRECO"]);
                this.TempoVisualizacaoDescritivo = (TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_DESCRITIVO"]);
                this.TipoDescritivo = (TipoDescritivoItemEnum)Convert.ToInt32(drAtual["PBL_TIPO_DESCRITIVO"]);
                this.ControleSupervisao = (TipoControleSupervisaoEnum)Convert.ToInt32(drAtual["PBL_CONTROLE_SUPERVISAO"]);
                this.ContarDia = Convert.ToBoolean(drAtual["PBL_CONTAR_DIA_ATUAL_VALIDADE"]);
                this.DataHora = Convert.ToDateTime(drAtual["PBL_DATA"]);
                this.AtivaTeclaFixaPreco = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_FIXA_PRECO"]);
                this.InverteImprEtiqueta = Convert.ToBoolean(drAtual["PBL_IMPRESSAO_INVERTIDA_ETIQUETA"]);
                this.AtivaTeclaImprimir = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_IMPRIMIR"]);
                this.ModoComanda = (TipoModoComandaEnum)Convert.ToInt32(drAtual["PBL_MODO_COMANDA"]);
                this.AtivaGerenciamentoOperadores = Convert.ToBoolean(drAtual["PBL_OPERADORES"]);
                this.SolicitaDataValidadeInvesDias = Convert.ToBoolean(drAtual["PBL_SOLICITA_DATA_INVES_DIAS"]);
                this.ImprimeApenasPrimeiraParteEtq = Convert.ToBoolean(drAtual["PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ"]);
                // These later columns go through the DBNullAs helpers, unlike the strict
                // conversions above. The return timeout is given 30 as its argument.
                this.BloqueiaAtivaTaraPredeterminada = drAtual["PBL_BLOQUEIA_ATIVA_TARA_PRE"].DBNullAsBoolean();
                this.AtivaModoQuebra = drAtual["PBL_ATIVA_MODO_QUEBRA"].DBNullAsBoolean();
                this.ImprimeEmPapelContinuo = drAtual["PBL_PAPEL_CONTINUO"].DBNullAsBoolean();
                this.ImprimeDadosFlexiveis = drAtual["PBL_DADOS_FLEXIVEIS"].DBNullAsBoolean();
                this.AtivaDataSacrificio = drAtual["PBL_ATIVA_DATA_SACRIFICIO"].DBNullAsBoolean();
                this.ConsideraImgItemParte2aEtq = drAtual["PBL_IMG_ITEM_CAB_2_ETQ"].DBNullAsBoolean();
                this.ModoAutoServico = drAtual["PBL_MODO_AA"].DBNullAsBoolean();
                this.ExibePrecoTecladoAcessoRapido = drAtual["PBL_EXIBIR_PRECO_ICONE_TECLADO"].DBNullAsBoolean();
                this.ExibeCodigoItemTecladoAcessoRapido = drAtual["PBL_EXIBIR_CODIGO_ICONE_TECLADO"].DBNullAsBoolean();
                this.TempoEmSegundosParaRetornarTelaPrincipal = drAtual["PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"].DBNullAsInt(30);
                this.BloqueiaTecladoParaLogin = drAtual["PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"].DBNullAsBoolean();
                this.BloqueiaImpressaoAtePesoRetornarZero = drAtual["PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"].DBNullAsBoolean();

                // Taking the snapshots here means Salva later compares the user's edits against
                // exactly what this row held.
                this.TipoDescritivoAtual = this.TipoDescritivo;
                this.AtivaAcumuladosAtual = this.AtivaAcumulados;
            }
            else
            {
                LimpaCampos();
            }

            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Copies every setting from the TO. A null TO leaves the instance unchanged and raises no
        /// event. The *Atual snapshots are not updated here, so callers that need change detection
        /// must set them.
        /// </summary>
        public void AtualizaDados(ParametroBalancaTO parametroBalancaTO)
        {
            if (parametroBalancaTO != null)
            {
                this.Codigo = parametroBalancaTO.Codigo;
                this.Descricao = parametroBalancaTO.Descricao;
                this.Senha = parametroBalancaTO.Senha;
                this.AtivaImprTara = parametroBalancaTO.AtivaImprTara;
                this.AtivaImprDataEmbalagem = parametroBalancaTO.AtivaImprDataEmbalagem;
                this.AtivaImprDataValidade = parametroBalancaTO.AtivaImprDataValidade;
                this.AdiantaDataEmbalagem = parametroBalancaTO.AdiantaDataEmbalagem;
                this.AtivaImprInformacaoExtra = parametroBalancaTO.AtivaImprInformacaoExtra;
                this.AtivaImprInformacaoNutricional = parametroBalancaTO.AtivaImprInformacaoNutricional;
                this.AtivaImprTextoGenerico = parametroBalancaTO.AtivaImprTextoGenerico;
                this.AvancaEtiqueta = parametroBalancaTO.AvancaEtiqueta;
                this.AtivaImprImagemCabecalho = parametroBalancaTO.AtivaImprImagemCabecalho;
                this.AtivaImprImagemRodape = parametroBalancaTO.AtivaImprImagemRodape;
                this.AtivaImprLote = parametroBalancaTO.AtivaImprLote;
                this.AtivaImprHora = parametroBalancaTO.AtivaImprHora;
                this.AtivaComandoImpr = parametroBalancaTO.AtivaComandoImpr;
                this.OtimizaImpr = parametroBalancaTO.OtimizaImpr;
                this.AtivaSupressao = parametroBalancaTO.AtivaSupressao;
                this.AtivaApresentacaoRelogio = parametroBalancaTO.AtivaApresentacaoRelogio;
                this.AtivaBeeper = parametroBalancaTO.AtivaBeeper;
                this.AtivaAcumulados = parametroBalancaTO.AtivaAcumulados;
                this.DigitacaoLote = parametroBalancaTO.DigitacaoLote;
                this.AtivaModoCodigo = parametroBalancaTO.AtivaModoCodigo;
                this.AtivaImprPLU = parametroBalancaTO.AtivaImprPLU;
                this.AtivaTaraProgramada = parametroBalancaTO.AtivaTaraProgramada;
                this.AtivaDataRetroativa = parametroBalancaTO.AtivaDataRetroativa;
                this.AtivaModuloSom = false;
                this.AtivaModoComunicaOpera = parametroBalancaTO.AtivaModoComunicaOpera;
                this.AtivaTeclado = parametroBalancaTO.AtivaTeclado;
                this.AtivaTecla123 = parametroBalancaTO.AtivaTecla123;
                this.AtivaTeclaLiga = parametroBalancaTO.AtivaTeclaLiga;
                this.AtivaTeclaTara = parametroBalancaTO.AtivaTeclaTara;
                this.AtivaReimpressao = parametroBalancaTO.AtivaReimpressao;
                this.TipoLote = parametroBalancaTO.TipoLote;
                this.TempoVisualizacaoPreco = parametroBalancaTO.TempoVisualizacaoPreco;
                this.TempoVisualizacaoDescritivo = parametroBalancaTO.TempoVisualizacaoDescritivo;
                this.TipoDescritivo = parametroBalancaTO.TipoDescritivo;
                this.ControleSupervisao = parametroBalancaTO.ControleSupervisao;
                this.ContarDia = parametroBalancaTO.ContarDia;
                this.DataHora = parametroBalancaTO.DataHora;
                this.AtivaTeclaFixaPreco = parametroBalancaTO.AtivaTeclaFixaPreco;
                this.InverteImprEtiqueta = parametroBalancaTO.InverteImprEtiqueta;
                this.AtivaTeclaImprimir = parametroBalancaTO.AtivaTeclaImprimir;
                this.ModoComanda = parametroBalancaTO.ModoComanda;
                this.AtivaGerenciamentoOperadores = parametroBalancaTO.AtivaGerenciamentoOperadores;
                this.SolicitaDataValidadeInvesDias = parametroBalancaTO.SolicitaDataValidadeInvesDias;
                this.ImprimeApenasPrimeiraParteEtq = parametroBalancaTO.ImprimeApenasPrimeiraParteEtq;
                // The TO's PreTaraPermanentementeAtiva maps onto BloqueiaAtivaTaraPredeterminada,
                // the property persisted as PBL_BLOQUEIA_ATIVA_TARA_PRE.
                this.BloqueiaAtivaTaraPredeterminada = parametroBalancaTO.PreTaraPermanentementeAtiva;
                this.AtivaModoQuebra = parametroBalancaTO.AtivaModoQuebra;
                this.ImprimeDadosFlexiveis = parametroBalancaTO.ImprimeDadosFlexiveis;
                this.ImprimeEmPapelContinuo = parametroBalancaTO.ImprimeEmPapelContinuo;
                this.AtivaDataSacrificio = parametroBalancaTO.AtivaDataSacrificio;
                this.ConsideraImgItemParte2aEtq = parametroBalancaTO.ConsideraImgItemParte2aEtq;
                this.ModoAutoServico = parametroBalancaTO.ModoAutoServico;
                this.ExibePrecoTecladoAcessoRapido = parametroBalancaTO.ExibePrecoTecladoAcessoRapido;
                this.TempoEmSegundosParaRetornarTelaPrincipal = parametroBalancaTO.TempoEmSegundosParaRetornarTelaPrincipal;
                this.ExibeCodigoItemTecladoAcessoRapido = parametroBalancaTO.ExibeCodigoItemTecladoAcessoRapido;
                this.BloqueiaTecladoParaLogin = parametroBalancaTO.BloqueiaTecladoParaLogin;
                this.BloqueiaImpressaoAtePesoRetornarZero = parametroBalancaTO.BloqueiaImpressaoAtePesoRetornarZero;
            }
        }

        /// <summary>
        /// Clears the identity fields and restores defaults, then raises the empty-record event.
        /// The *Atual snapshots keep their previous values.
        /// </summary>
        public override void LimpaCampos()
        {
            this.Codigo = String.Empty;
            this.Descricao = String.Empty;
            ValorPadrao();
            this.ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Restores every setting except Codigo, Descricao and the *Atual snapshots. It also
        /// assigns the auto-properties, for example ImprimeDadosFlexiveis true and the 30-second
        /// timeout, which the constructors leave at false and 0.
        /// </summary>
        public void ValorPadrao()
        {
            this.Senha = "1234";
            this.AtivaImprTara = true;
            this.AtivaImprDataEmbalagem = true;
            this.AtivaImprDataValidade = true;
            this.AdiantaDataEmbalagem = false;
            this.AtivaImprInformacaoExtra = true;
            this.AtivaImprInformacaoNutricional = true;
            this.AtivaImprTextoGenerico = false;
            this.AvancaEtiqueta = true;
            this.AtivaImprImagemCabecalho = false;
            this.AtivaImprImagemRodape = false;
            this.AtivaImprLote = false;
            this.AtivaImprHora = true;
            this.AtivaComandoImpr = true;
            this.OtimizaImpr = false;
            this.AtivaSupressao = true;
            this.AtivaApresentacaoRelogio = false;
            this.AtivaBeeper = true;
            this.AtivaAcumulados = true;
            this.DigitacaoLote = false;
            this.AtivaModoCodigo = true;
            this.AtivaImprPLU = true;
            this.AtivaTaraProgramada = false;
            this.AtivaDataRetroativa = false;
            this.AtivaModuloSom = false;
            this.AtivaModoComunicaOpera = false;
            this.AtivaTeclado = false;
            this.AtivaTecla123 = false;
            this.AtivaTeclaLiga = false;
            this.AtivaTeclaTara = false;
            this.AtivaReimpressao = true;
            this.TipoLote = TipoLoteEnum.Continuo;
            this.TempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.TempoPadrao;
            this.TempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.TempoPadrao;
            this.TipoDescritivo = TipoDescritivoItemEnum.Etiqueta;
            this.ControleSupervisao = TipoControleSupervisaoEnum.PreTara;
            this.ContarDia = true;
            this.DataHora = DateTime.Now;
            this.AtivaTeclaFixaPreco = false;
            this.InverteImprEtiqueta = false;
            this.AtivaTeclaImprimir = false;
            this.ModoComanda = TipoModoComandaEnum.Desligado;
            this.AtivaGerenciamentoOperadores = true;
            this.SolicitaDataValidadeInvesDias = false;
            this.ImprimeApenasPrimeiraParteEtq = false;
            this.BloqueiaAtivaTaraPredeterminada = false;
            this.AtivaModoQuebra = false;
            this.ImprimeEmPapelContinuo = false;
            this.ImprimeDadosFlexiveis = true;
            this.AtivaDataSacrificio = false;
            this.ConsideraImgItemParte2aEtq = false;
            this.ModoAutoServico = false;
            this.ExibePrecoTecladoAcessoRapido = false;
            this.ExibeCodigoItemTecladoAcessoRapido = false;
            this.TempoEmSegundosParaRetornarTelaPrincipal = 30;
            this.BloqueiaTecladoParaLogin = false;
            this.BloqueiaImpressaoAtePesoRetornarZero = false;
        }

        /// <summary>
        /// DefaultValueAttribute is metadata only and does not initialize the property. Until
        /// ValorPadrao or a load runs, ModoComanda holds the enum's zero value.
        /// </summary>
        [DefaultValue(TipoModoComandaEnum.Desligado)]
        public TipoModoComandaEnum ModoComanda { get; set; }

        #region Propriedades
        public String Descricao
        {
            get { return this.FDescricao; }
            set { this.FDescricao = value; }
        }

        public String Senha
        {
            get { return this.FSenha; }
            set { this.FSenha = value; }
        }

        public Boolean AtivaImprTara
        {
            get { return this.FAtivaImprTara; }
            set { this.FAtivaImprTara = value; }
        }

        public Boolean AtivaImprDataEmbalagem
        {
            get { return this.FAtivaImprDataEmbalagem; }
            set { this.FAtivaImprDataEmbalagem = value; }
        }

        public Boolean AtivaImprDataValidade
        {
            get { return this.FAtivaImprDataValidade; }
            set { this.FAtivaImprDataValidade = value; }
        }

        /// <summary>
        /// Reads always give false, whatever was last assigned. AtualizaDados(DataSet) and
        /// ValorPadrao still write through the setter.
        /// </summary>
        public Boolean AdiantaDataEmbalagem
        {
            get { return false; }
            set { this.FAdiantaDataEmbalagem = value; }
        }

        public Boolean AtivaImprInformacaoExtra
        {
            get { return this.FAtivaImprInformacaoExtra; }
            set { this.FAtivaImprInformacaoExtra = value; }
        }

        public Boolean AtivaImprInformacaoNutricional
        {
            get { return this.FAtivaImprInformacaoNutricional; }
            set { this.FAtivaImprInformacaoNutricional = value; }
        }

        public Boolean AtivaImprTextoGenerico
        {
            get { return this.FAtivaImprTextoGenerico; }
            set { this.FAtivaImprTextoGenerico = value; }
        }

        public Boolean AvancaEtiqueta
        {
            get { return this.FAvancaEtiqueta; }
            set { this.FAvancaEtiqueta = value; }
        }

        public Boolean AtivaImprImagemCabecalho
        {
            get { return this.FAtivaImprImagemCabecalho; }
            set { this.FAtivaImprImagemCabecalho = value; }
        }

        public Boolean AtivaImprImagemRodape
        {
            get { return this.FAtivaImprImagemRodape; }
            set { this.FAtivaImprImagemRodape = value; }
        }

        public Boolean AtivaImprLote
        {
            get { return this.FAtivaImprLote; }
            set { this.FAtivaImprLote = value; }
        }

        public Boolean AtivaImprHora
        {
            get { return this.FAtivaImprHora; }
            set { this.FAtivaImprHora = value; }
        }

        public Boolean AtivaComandoImpr
        {
            get { return this.FAtivaComandoImpr; }
            set { this.FAtivaComandoImpr = value; }
        }

        public Boolean OtimizaImpr
        {
            get { return this.FOtimizaImpr; }
            set { this.FOtimizaImpr = value; }
        }

        public Boolean AtivaSupressao
        {
            get { return this.FAtivaSupressao; }
            set { this.FAtivaSupressao = value; }
        }

        public Boolean AtivaApresentacaoRelogio
        {
            get { return this.FAtivaApresentacaoRelogio; }
            set { this.FAtivaApresentacaoRelogio = value; }
        }

        public Boolean AtivaBeeper
        {
            get { return this.FAtivaBeeper; }
            set { this.FAtivaBeeper = value; }
        }

        public Boolean AtivaAcumulados
        {
            get { return this.FAtivaAcumulados; }
            set { this.FAtivaAcumulados = value; }
        }

        /// <summary>
        /// Public so that ImportaDataRow and Salva can refresh the snapshot. Assigning it by hand
        /// changes whether DadoAcumuladoAlterado detaches items.
        /// </summary>
        public Boolean AtivaAcumuladosAtual
        {
            get { return this.FAtivaAcumuladosAtual; }
            set { this.FAtivaAcumuladosAtual = value; }
        }

        public Boolean DigitacaoLote
        {
            get { return this.FDigitacaoLote; }
            set { this.FDigitacaoLote = value; }
        }

        public Boolean AtivaModoCodigo
        {
            get { return this.FAtivaModoCodigo; }
            set { this.FAtivaModoCodigo = value; }
        }

        public Boolean AtivaImprPLU
        {
            get { return this.FAtivaImprPLU; }
            set { this.FAtivaImprPLU = value; }
        }

        public Boolean AtivaTaraProgramada
        {
            get { return this.FAtivaTaraProgramada; }
            set { this.FAtivaTaraProgramada = value; }
        }

        public Boolean AtivaDataRetroativa
        {
            get { return this.FAtivaDataRetroativa; }
            set { this.FAtivaDataRetroativa = value; }
        }

        /// <summary>
        /// Setter and getter work normally, but every load sets false and the persisted value is a
        /// literal false.
        /// </summary>
        public Boolean AtivaModuloSom
        {
            get { return this.FAtivaModuloSom; }
            set { this.FAtivaModuloSom = value; }
        }

        public Boolean AtivaModoComunicaOpera
        {
            get { return this.FAtivaModoComunicaOpera; }
            set { this.FAtivaModoComunicaOpera = value; }
        }

        public Boolean AtivaReimpressao
        {
            get { return this.FAtivaReimpressao; }
            set { this.FAtivaReimpressao = value; }
        }

        public TipoLoteEnum TipoLote
        {
            get { return this.FTipoLote; }
            set { this.FTipoLote = value; }
        }

        public TempoVisualizacaoDisplayEnum TempoVisualizacaoPreco
        {
            get { return this.FTempoVisualizacaoPreco; }
            set { this.FTempoVisualizacaoPreco = value; }
        }

        public TempoVisualizacaoDisplayEnum TempoVisualizacaoDescritivo
        {
            get { return this.FTempoVisualizacaoDescritivo; }
            set { this.FTempoVisualizacaoDescritivo = value; }
        }

        public TipoDescritivoItemEnum TipoDescritivo
        {
            get { return this.FTipoDescritivo; }
            set { this.FTipoDescritivo = value; }
        }

        /// <summary>
        /// Public snapshot paired with TipoDescritivo. Setting it equal to TipoDescritivo
        /// suppresses the description-type detach on the next save.
        /// </summary>
        public TipoDescritivoItemEnum TipoDescritivoAtual
        {
            get { return this.FTipoDescritivoAtual; }
            set { this.FTipoDescritivoAtual = value; }
        }

        public TipoControleSupervisaoEnum ControleSupervisao
        {
            get { return this.FControleSupervisao; }
            set { this.FControleSupervisao = value; }
        }

        public Boolean ContarDia
        {
            get { return this.FContarDia; }
            set { this.FContarDia = value; }
        }

        /// <summary>
        /// Any value set here before saving is replaced by the current time in ValidaSalvar.
        /// </summary>
        public DateTime DataHora
        {
            get { return this.FDataHora; }
            set { this.FDataHora = value; }
        }

        public Boolean AtivaTeclaFixaPreco
        {
            get { return this.FAtivaTeclaFixaPreco; }
            set { this.FAtivaTeclaFixaPreco = value; }
        }

        public Boolean InverteImprEtiqueta
        {
            get { return this.FInverteImprEtiqueta; }
            set { this.FInverteImprEtiqueta = value; }
        }

        /// <summary>
        /// Persisted as PBL_OPERADORES through the differently named backing field
        /// FAtivaCadOperadores.
        /// </summary>
        public Boolean AtivaGerenciamentoOperadores
        {
            get { return this.FAtivaCadOperadores; }
            set { this.FAtivaCadOperadores = value; }
        }

        public Boolean SolicitaDataValidadeInvesDias
        {
            get { return this.FSolicitaDataValidadeInvesDias; }
            set { this.FSolicitaDataValidadeInvesDias = value; }
        }

        /// <summary>
        /// The auto-properties from here on have no field initializers. Every path that should give
        /// them meaningful values goes through ValorPadrao, AtualizaDados or a TO.
        /// </summary>
        public Boolean ImprimeApenasPrimeiraParteEtq { get; set; }

        public Boolean BloqueiaAtivaTaraPredeterminada { get; set; }

        public Boolean AtivaModoQuebra { get; set; }

        public Boolean ImprimeDadosFlexiveis { get; set; }

        public Boolean ImprimeEmPapelContinuo { get; set; }

        public Boolean AtivaDataSacrificio { get; set; }

        public Boolean ConsideraImgItemParte2aEtq { get; set; }

        public Boolean ModoAutoServico { get; set; }

        public bool ExibePrecoTecladoAcessoRapido { get; set; }
        /// <summary>
        /// A value of zero or less is replaced by 30 inside ObtemParametros. For example, 0 or -5
        /// is stored as 30, and the property itself is changed as a side effect.
        /// </summary>
        public int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }
        public bool ExibeCodigoItemTecladoAcessoRapido { get; set; }
        public bool BloqueiaTecladoParaLogin { get; set; }
        public bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }

        #region Comandos Adicionais
        /// <summary>
        /// Key-enable flags; each maps one-to-one onto a PBL_ATIVA_TECLA* or keyboard column.
        /// </summary>
        public Boolean AtivaTeclaImprimir
        {
            get { return this.FAtivaTeclaImprimir; }
            set { this.FAtivaTeclaImprimir = value; }
        }

        public Boolean AtivaTeclado
        {
            get { return this.FAtivaTeclado; }
            set { this.FAtivaTeclado = value; }
        }

        public Boolean AtivaTecla123
        {
            get { return this.FAtivaTecla123; }
            set { this.FAtivaTecla123 = value; }
        }

        public Boolean AtivaTeclaLiga
        {
            get { return this.FAtivaTeclaLiga; }
            set { this.FAtivaTeclaLiga = value; }
        }

        public Boolean AtivaTeclaTara
        {
            get { return this.FAtivaTeclaTara; }
            set { this.FAtivaTeclaTara = value; }
        }
        #endregion

        #region Parâmetro de Configuração da Aplicação

        /// <summary>
        /// On first access, creates the configuration object for the same business unit, links it
        /// to this instance and loads it with "selecionarTodos". Later accesses return the cached
        /// object, so configuration changes made after that first read are not seen by this
        /// instance.
        /// </summary>
        public ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacaoNegocio
        {
            get
            {
                if (this.FConfiguracaoAplicacaoNegocio == null)
                {
                    this.FConfiguracaoAplicacaoNegocio = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio);
                    this.FConfiguracaoAplicacaoNegocio.Link(this);
                    this.FConfiguracaoAplicacaoNegocio.AtualizaDados(this.FConfiguracaoAplicacaoNegocio.Seleciona("selecionarTodos", null));
                }
                return this.FConfiguracaoAplicacaoNegocio;
            }
        }
        #endregion

        #endregion

        #region Metodos

        /// <summary>
        /// Tabela and Chave are used by the base class and, in ImportaDataRow, by the
        /// ListaRegistros lookup.
        /// </summary>
        private void ConstroiClasse()
        {
            this.Tabela = "tbParametrosBalanca";
            this.Chave = "PBL_CODIGO";
        }

        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[62];

            parms[0] = new SqlParameter("@PBL_CODIGO", Codigo);
            parms[1] = new SqlParameter("@PBL_DESCRICAO", Descricao);
            parms[2] = new SqlParameter("@PBL_SENHA", Senha);
            parms[3] = new SqlParameter("@PBL_ATIVA_IMP_TARA", AtivaImprTara);
            parms[4] = new SqlParameter("@PBL_ATIVA_IMP_DATA_EMBALAGEM", AtivaImprDataEmbalagem);
            parms[5] = new SqlParameter("@PBL_ATIVA_IMP_DATA_VALIDADE", AtivaImprDataValidade);
            // Literal false, consistent with the AdiantaDataEmbalagem getter.
            parms[6] = new SqlParameter("@PBL_ADIANTA_DATA_EMBALAGEM_DIA", false);
            parms[7] = new SqlParameter("@PBL_ATIVA_IMP_IE", AtivaImprInformacaoExtra);
            parms[8] = new SqlParameter("@PBL_ATIVA_IMP_IN", AtivaImprInformacaoNutricional);
            parms[9] = new SqlParameter("@PBL_ATIVA_IMP_TXT_GEN", AtivaImprTextoGenerico);
            parms[10] = new SqlParameter("@PBL_AVANCA_ETQ", AvancaEtiqueta);
            parms[11] = new SqlParameter("@PBL_ATIVA_IMP_IMG_CABECALHO", AtivaImprImagemCabecalho);
            parms[12] = new SqlParameter("@PBL_ATIVA_IMP_IMG_RODAPE", AtivaImprImagemRodape);
            parms[13] = new SqlParameter("@PBL_ATIVA_IMP_LOTE_DATA", AtivaImprLote);
            parms[14] = new SqlParameter("@PBL_ATIVA_IMP_HORA", AtivaImprHora);
            parms[15] = new SqlParameter("@PBL_ATIVA_IMP_AUTO_PRE_EMPAC", AtivaComandoImpr);
            parms[16] = new SqlParameter("@PBL_OTIMIZA_IMP_PRE_EMPAC", OtimizaImpr);
            parms[17] = new SqlParameter("@PBL_ATIVA_SUPRESSAO_ZEROS", AtivaSupressao);
            // Always false, although AtribuiValoresParaTO reads this same column into the TO's
            // AtivaUsoEtiqueta.
            parms[18] = new SqlParameter("@PBL_ATIVA_IMPRESSAO_LEGENDAS_ETQ", false);
            parms[19] = new SqlParameter("@PBL_ATIVA_RELOGIO", AtivaApresentacaoRelogio);
            parms[20] = new SqlParameter("@PBL_ATIVA_BEEPER", AtivaBeeper);
            parms[21] = new SqlParameter("@PBL_ATIVA_ACUMULADOS", AtivaAcumulados);
            parms[22] = new SqlParameter("@PBL_DIGITA_LOTE_DIRETO_BAL", DigitacaoLote);
            parms[23] = new SqlParameter("@PBL_ATIVA_MODO_CODIGO", AtivaModoCodigo);
            parms[24] = new SqlParameter("@PBL_ATIVA_IMP_PESQ_POS_PLU", AtivaImprPLU);
            parms[25] = new SqlParameter("@PBL_ATIVA_TARA_PRE_PROG", AtivaTaraProgramada);
            parms[26] = new SqlParameter("@PBL_ATIVA_DATA_RETROATIVA", AtivaDataRetroativa);
            // Always false, matching the loads that force AtivaModuloSom to false.
            parms[27] = new SqlParameter("@PBL_ATIVA_MODULO_SOM", false);
            parms[28] = new SqlParameter("@PBL_ATIVA_TECLADO_30_TECLAS", AtivaTeclado);
            parms[29] = new SqlParameter("@PBL_ATIVA_TECLA_TECLADO_123", AtivaTecla123);
            parms[30] = new SqlParameter("@PBL_ATIVA_TECLA_LIGA", AtivaTeclaLiga);
            parms[31] = new SqlParameter("@PBL_ATIVA_TECLA_TARA", AtivaTeclaTara);
            parms[32] = new SqlParameter("@PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL", AtivaReimpressao);
            parms[33] = new SqlParameter("@PBL_TIPO_LOTE", TipoLote);
            parms[34] = new SqlParameter("@PBL_TEMPO_VISUALIZA_PRECO", TempoVisualizacaoPreco);
            parms[35] = new SqlParameter("@PBL_TEMPO_VISUALIZA_DESCRITIVO", TempoVisualizacaoDescritivo);
            parms[36] = new SqlParameter("@PBL_TIPO_DESCRITIVO", TipoDescritivo);
            parms[37] = new SqlParameter("@PBL_CONTROLE_SUPERVISAO", ControleSupervisao);
            parms[38] = new SqlParameter("@PBL_CONTAR_DIA_ATUAL_VALIDADE", ContarDia);
            parms[39] = new SqlParameter("@PBL_DATA", this.DataHora);
            parms[40] = new SqlParameter("@PBL_ATIVA_TECLA_FIXA_PRECO", this.AtivaTeclaFixaPreco);
            parms[41] = new SqlParameter("@PBL_IMPRESSAO_INVERTIDA_ETIQUETA", this.InverteImprEtiqueta);
            parms[42] = new SqlParameter("@PBL_MODO_COMUNICA_OPERA", this.AtivaModoComunicaOpera);
            parms[43] = new SqlParameter("@PBL_ATIVA_TECLA_IMPRIMIR", this.AtivaTeclaImprimir);
            // ModoComanda is cast to int explicitly, while the other enums above are passed as
            // enum values.
            parms[44] = new SqlParameter("@PBL_MODO_COMANDA", (int)this.ModoComanda);
            // Literal false; no property of this class feeds this column.
            parms[45] = new SqlParameter("@PBL_IMPRIME_13_DIGITOS", false);
            parms[46] = new SqlParameter("@PBL_OPERADORES", AtivaGerenciamentoOperadores);
            parms[47] = new SqlParameter("@PBL_SOLICITA_DATA_INVES_DIAS", this.SolicitaDataValidadeInvesDias);
            parms[48] = new SqlParameter("@PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ", this.ImprimeApenasPrimeiraParteEtq);
            parms[49] = new SqlParameter("@PBL_BLOQUEIA_ATIVA_TARA_PRE", this.BloqueiaAtivaTaraPredeterminada);
            parms[50] = new SqlParameter("@PBL_ATIVA_MODO_QUEBRA", this.AtivaModoQuebra);
            parms[51] = new SqlParameter("@PBL_PAPEL_CONTINUO", this.ImprimeEmPapelContinuo);
            parms[52] = new SqlParameter("@PBL_DADOS_FLEXIVEIS", this.ImprimeDadosFlexiveis);
            parms[53] = new SqlParameter("@PBL_ATIVA_DATA_SACRIFICIO", this.AtivaDataSacrificio);
            parms[54] = new SqlParameter("@PBL_IMG_ITEM_CAB_2_ETQ", this.ConsideraImgItemParte2aEtq);
            parms[55] = new SqlParameter("@PBL_MODO_AA", this.ModoAutoServico);
            parms[56] = new SqlParameter("@PBL_EXIBIR_PRECO_ICONE_TECLADO", this.ExibePrecoTecladoAcessoRapido);
            parms[57] = new SqlParameter("@PBL_EXIBIR_CODIGO_ICONE_TECLADO", this.ExibeCodigoItemTecladoAcessoRapido);
            // Changes the property in place, so building parameters, even for a query in
            // SelecionaPorCodigo, can raise a non-positive timeout to 30.
            if (this.TempoEmSegundosParaRetornarTelaPrincipal <= 0)
                this.TempoEmSegundosParaRetornarTelaPrincipal = 30;
            parms[58] = new SqlParameter("@PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA", this.TempoEmSegundosParaRetornarTelaPrincipal);
            parms[59] = new SqlParameter("@PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR", this.BloqueiaTecladoParaLogin);
            parms[60] = new SqlParameter("@PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO", BloqueiaImpressaoAtePesoRetornarZero);
            // Every write records the same usage indicator, the one for the parameter-profile
            // registration.
            parms[61] = new SqlParameter("@PBL_INDICADOR_USO", (int)IndicadorUsoEnum.CadastroParametroBalanca);
            return parms;
        }

        /// <summary>
        /// Checks the required fields, then the code range, then stamps DataHora and defers to the
        /// base checks. The remote-load detail checks use the same trimmed test as
        /// CamposObrigatoriosPreenchidos, so in that mode one of the three always throws. Example:
        /// Codigo "5", Senha "" and Descricao "x" give "116803". The generic "998" is thrown only
        /// outside remote loads.
        /// </summary>
        public override void ValidaSalvar()
        {
            if (!CamposObrigatoriosPreenchidos())
            {
                if (Funcoes.VerificaSeCargaRemota())
                {
                    // Codigo is tested first, then Senha, then Descricao. When several are blank,
                    // the first in this order decides the message code, and the code value is
                    // passed as its argument.
                    if (string.IsNullOrEmpty(Codigo.Trim()))
                        throw new DadosInvalidosException("116802", new object[] { Codigo });

                    if (string.IsNullOrEmpty(Senha.Trim()))
                        throw new DadosInvalidosException("116803", new object[] { Codigo });

                    if (string.IsNullOrEmpty(Descricao.Trim()))
                        throw new DadosInvalidosException("116804", new object[] { Codigo });
                }

                throw new CampoObrigatorioException("998");
            }

            // The bounds 1 and 99 are passed to ValidaCodigo. A false result raises message code
            // "3500".
            if (!ValidaCodigo(1, 99))
                throw new DadosInvalidosException("3500");

            // The timestamp is set here, before base.ValidaSalvar, so it describes the validated
            // save attempt.
            this.DataHora = DateTime.Now;
            base.ValidaSalvar();
        }

        /// <summary>
        /// True only when Codigo, Senha and Descricao are all non-blank after trimming. A Senha of
        /// "   " therefore counts as missing.
        /// </summary>
        private Boolean CamposObrigatoriosPreenchidos()
        {
            return (!this.Codigo.Trim().Equals(String.Empty) && !this.Senha.Trim().Equals(String.Empty) &&
                    !this.Descricao.Trim().Equals(String.Empty));
        }

        /// <summary>
        /// Reading this triggers the lazy configuration load on first use.
        /// </summary>
        public Boolean VerificaCadastroFornecedorLote()
        {
            return this.ConfiguracaoAplicacaoNegocio.FConfiguracaoAplicacaoTO.UtilizaCadastroFornecedorLote;
        }

        #endregion

        /// <summary>
        /// Fills the given TO and returns that same instance. The columns up to
        /// PBL_SOLICITA_DATA_INVES_DIAS are required and converted strictly. Later columns are read
        /// only when the row's table has them, so a result set without them leaves the TO's
        /// defaults.
        /// </summary>
        public ParametroBalancaTO AtribuiValoresParaTO(ParametroBalancaTO parametroBalanca, DataRow drAtual)
        {
            parametroBalanca.Codigo = drAtual["PBL_CODIGO"].ToString();
            parametroBalanca.Descricao = Convert.ToString(drAtual["PBL_DESCRICAO"]);
            parametroBalanca.Senha = Convert.ToString(drAtual["PBL_SENHA"]);
            parametroBalanca.AtivaImprTara = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TARA"]);
            parametroBalanca.AtivaImprDataEmbalagem = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_EMBALAGEM"]);
            parametroBalanca.AtivaImprDataValidade = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_DATA_VALIDADE"]);
            // Set to false without reading the column, like AtivaModuloSom below.
            parametroBalanca.AdiantaDataEmbalagem = false;
            parametroBalanca.AtivaImprInformacaoExtra = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IE"]);
            parametroBalanca.AtivaImprInformacaoNutricional = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IN"]);
            parametroBalanca.AtivaImprTextoGenerico = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_TXT_GEN"]);
            parametroBalanca.AtivaImprImagemCabecalho = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_CABECALHO"]);
            parametroBalanca.AtivaImprImagemRodape = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_IMG_RODAPE"]);
            parametroBalanca.AtivaImprLote = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_LOTE_DATA"]);
            parametroBalanca.AtivaImprHora = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_HORA"]);
            parametroBalanca.AtivaComandoImpr = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_AUTO_PRE_EMPAC"]);
            parametroBalanca.OtimizaImpr = Convert.ToBoolean(drAtual["PBL_OTIMIZA_IMP_PRE_EMPAC"]);
            parametroBalanca.AtivaSupressao = Convert.ToBoolean(drAtual["PBL_ATIVA_SUPRESSAO_ZEROS"]);
            // Read from the legend column, which ObtemParametros always writes as false.
            parametroBalanca.AtivaUsoEtiqueta = Convert.ToBoolean(drAtual["PBL_ATIVA_IMPRESSAO_LEGENDAS_ETQ"]);
            parametroBalanca.AtivaApresentacaoRelogio = Convert.ToBoolean(drAtual["PBL_ATIVA_RELOGIO"]);
            parametroBalanca.AtivaBeeper = Convert.ToBoolean(drAtual["PBL_ATIVA_BEEPER"]);
            parametroBalanca.AtivaAcumulados = Convert.ToBoolean(drAtual["PBL_ATIVA_ACUMULADOS"]);
            parametroBalanca.DigitacaoLote = Convert.ToBoolean(drAtual["PBL_DIGITA_LOTE_DIRETO_BAL"]);
            parametroBalanca.AtivaModoCodigo = Convert.ToBoolean(drAtual["PBL_ATIVA_MODO_CODIGO"]);
            parametroBalanca.AtivaImprPLU = Convert.ToBoolean(drAtual["PBL_ATIVA_IMP_PESQ_POS_PLU"]);
            parametroBalanca.AtivaTaraProgramada = Convert.ToBoolean(drAtual["PBL_ATIVA_TARA_PRE_PROG"]);
            parametroBalanca.AtivaDataRetroativa = Convert.ToBoolean(drAtual["PBL_ATIVA_DATA_RETROATIVA"]);
            parametroBalanca.AtivaModuloSom = false;
            parametroBalanca.AtivaModoComunicaOpera = Convert.ToBoolean(drAtual["PBL_MODO_COMUNICA_OPERA"]);
            parametroBalanca.AtivaTeclado = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLADO_30_TECLAS"]);
            parametroBalanca.AtivaTecla123 = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TECLADO_123"]);
            parametroBalanca.AtivaTeclaLiga = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_LIGA"]);
            parametroBalanca.AtivaTeclaTara = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_TARA"]);
            parametroBalanca.AtivaReimpressao = Convert.ToBoolean(drAtual["PBL_ATIVA_REIMP_ETQ_PESO_ESTAVEL"]);
            parametroBalanca.TipoLote = (TipoLoteEnum)Convert.ToInt32(drAtual["PBL_TIPO_LOTE"]);
            parametroBalanca.TempoVisualizacaoPreco = (TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_PRECO"]);
            parametroBalanca.TempoVisualizacaoDescritivo = (TempoVisualizacaoDisplayEnum)Convert.ToInt32(drAtual["PBL_TEMPO_VISUALIZA_DESCRITIVO"]);
            parametroBalanca.TipoDescritivo = (TipoDescritivoItemEnum)Convert.ToInt32(drAtual["PBL_TIPO_DESCRITIVO"]);
            parametroBalanca.ControleSupervisao = (TipoControleSupervisaoEnum)Convert.ToInt32(drAtual["PBL_CONTROLE_SUPERVISAO"]);
            parametroBalanca.ContarDia = Convert.ToBoolean(drAtual["PBL_CONTAR_DIA_ATUAL_VALIDADE"]);
            parametroBalanca.DataHora = Convert.ToDateTime(drAtual["PBL_DATA"]);
            parametroBalanca.AtivaTeclaFixaPreco = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_FIXA_PRECO"]);
            parametroBalanca.InverteImprEtiqueta = Convert.ToBoolean(drAtual["PBL_IMPRESSAO_INVERTIDA_ETIQUETA"]);
            parametroBalanca.AtivaTeclaImprimir = Convert.ToBoolean(drAtual["PBL_ATIVA_TECLA_IMPRIMIR"]);
            parametroBalanca.ModoComanda = (TipoModoComandaEnum)Convert.ToInt32(drAtual["PBL_MODO_COMANDA"]);
            parametroBalanca.AtivaGerenciamentoOperadores = Convert.ToBoolean(drAtual["PBL_OPERADORES"]);
            parametroBalanca.SolicitaDataValidadeInvesDias = Convert.ToBoolean(drAtual["PBL_SOLICITA_DATA_INVES_DIAS"]);
            if (drAtual.Table.Columns.Contains("PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ"))
                parametroBalanca.ImprimeApenasPrimeiraParteEtq = Convert.ToBoolean(drAtual["PBL_IMP_APENAS_PRIMEIRA_PARTE_ETQ"]);
            // AvancaEtiqueta is optional here but required in AtualizaDados(DataSet), so a row
            // without PBL_AVANCA_ETQ converts to a TO but throws when loaded into this instance.
            if (drAtual.Table.Columns.Contains("PBL_AVANCA_ETQ"))
                parametroBalanca.AvancaEtiqueta = Convert.ToBoolean(drAtual["PBL_AVANCA_ETQ"]);
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_ATIVA_TARA_PRE"))
                parametroBalanca.PreTaraPermanentementeAtiva = drAtual["PBL_BLOQUEIA_ATIVA_TARA_PRE"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_ATIVA_MODO_QUEBRA"))
                parametroBalanca.AtivaModoQuebra = drAtual["PBL_ATIVA_MODO_QUEBRA"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_PAPEL_CONTINUO"))
                parametroBalanca.ImprimeEmPapelContinuo = drAtual["PBL_PAPEL_CONTINUO"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_DADOS_FLEXIVEIS"))
                parametroBalanca.ImprimeDadosFlexiveis = drAtual["PBL_DADOS_FLEXIVEIS"].DBNullAsBoolean();
            if(drAtual.Table.Columns.Contains("PBL_ATIVA_DATA_SACRIFICIO"))
                parametroBalanca.AtivaDataSacrificio = drAtual["PBL_ATIVA_DATA_SACRIFICIO"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_IMG_ITEM_CAB_2_ETQ"))
                parametroBalanca.ConsideraImgItemParte2aEtq = drAtual["PBL_IMG_ITEM_CAB_2_ETQ"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_MODO_AA"))
                parametroBalanca.ModoAutoServico = drAtual["PBL_MODO_AA"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_EXIBIR_PRECO_ICONE_TECLADO"))
                parametroBalanca.ExibePrecoTecladoAcessoRapido = drAtual["PBL_EXIBIR_PRECO_ICONE_TECLADO"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"))
                parametroBalanca.TempoEmSegundosParaRetornarTelaPrincipal = drAtual["PBL_TEMPO_RETORNO_TELAPRINCIPAL_AA"].DBNullAsInt(30);
            if (drAtual.Table.Columns.Contains("PBL_EXIBIR_CODIGO_ICONE_TECLADO"))
                parametroBalanca.ExibeCodigoItemTecladoAcessoRapido = drAtual["PBL_EXIBIR_CODIGO_ICONE_TECLADO"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"))
                parametroBalanca.BloqueiaTecladoParaLogin = drAtual["PBL_BLOQUEIA_TECLADO_LOGIN_OPERADOR"].DBNullAsBoolean();
            if (drAtual.Table.Columns.Contains("PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"))
                parametroBalanca.BloqueiaImpressaoAtePesoRetornarZero = drAtual["PBL_BLOQUEIA_IMP_ATE_RETORNO_ZERO"].DBNullAsBoolean();
            return parametroBalanca;
        }

        /// <summary>
        /// One TO per row of the first table. An empty result set or an empty table gives an empty
        /// list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> parametrosBalanca = new List<AbstractTO>();

            // Called without parameters, unlike SelecionaPorCodigo, which sends the full array.
            DataSet dsConsultaBanco = this.Seleciona("selecionarTodos");

            if (dsConsultaBanco.Tables.Count > 0)
            {
                ParametroBalancaTO parBalan;

                foreach (DataRow drAtual in dsConsultaBanco.Tables[0].Rows)
                {
                    parBalan = new ParametroBalancaTO();
                    parBalan = AtribuiValoresParaTO(parBalan, drAtual);
                    parametrosBalanca.Add(parBalan);
                }
            }
            return parametrosBalanca;
        }

        public ParametroBalancaTO SelecionaPorCodigo(int codigo)
        {
            ParametroBalancaTO parametroBalancaTO = null;

            SqlParameter[] parms = this.ObtemParametros();
            parms[0] = new SqlParameter("@PBL_CODIGO", codigo);

            DataSet dsConsultaBanco = this.Seleciona("selecionarPorCodigo", parms);

            if (dsConsultaBanco.Tables.Count > 0 && dsConsultaBanco.Tables[0].Rows.Count > 0)
            {
                parametroBalancaTO = new ParametroBalancaTO();

                DataRow drAtual = dsConsultaBanco.Tables[0].Rows[0];
                parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, drAtual);
            }

            return parametroBalancaTO;
        }

        internal ParametroBalancaTO ConsultaPorCodBalanca(int codBalanca)
        {
            ParametroBalancaTO parametroBalanca = new ParametroBalancaTO();

            SqlParameter[] parms = this.ObtemParametros();
            parms[0] = new SqlParameter("@BAL_CODIGO", codBalanca);
            DataSet dsConsultaBanco = this.Seleciona("selecionarPorCodigoBalanca", parms);

            if (dsConsultaBanco.Tables.Count > 0 && dsConsultaBanco.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dsConsultaBanco.Tables[0].Rows[0];
                parametroBalanca = AtribuiValoresParaTO(parametroBalanca, drAtual);
            }
            else
            {
                return null;
            }

            return parametroBalanca;
        }

        /// <summary>
        /// Keys are the TO's Codigo. Dictionary.Add throws ArgumentException if two rows share a
        /// code, and an empty result gives an empty dictionary.
        /// </summary>
        public IDictionary<string, AbstractTO> SelecionaDicionarioTOs()
        {
            AbstractTO parBalan;
            IDictionary<string, AbstractTO> parametrosBalanca = new Dictionary<string, AbstractTO>();

            DataSet dsConsultaBanco = this.Seleciona("selecionarTodos");

            if (dsConsultaBanco.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dsConsultaBanco.Tables[0].Rows)
                {
                    parBalan = new ParametroBalancaTO();
                    parBalan = AtribuiValoresParaTO((ParametroBalancaTO)parBalan, drAtual);
                    parametrosBalanca.Add(parBalan.Codigo, parBalan);
                }
            }

            return parametrosBalanca;
        }

        /// <summary>
        /// Peeks at the first line to choose a layout, rewinds and imports all lines. The reader is
        /// closed in every case, including an empty file, which imports nothing.
        /// </summary>
        public void ImportaParametrosBalanca(StreamReader stream, int qtdeLinhas, EstadoImportacaoNegocio estadoImportacaoNegocio)
        {
            try
            {
                string prime;
                ImportacaoParametrosBalanca importacaoParBalanca;

                if ((prime = stream.ReadLine()) != null)
                {
                    // Volta o ponteiro pro começo.
                    stream.BaseStream.Seek(0, SeekOrigin.Begin);
                    // A new reader is needed because the first one has already buffered text past
                    // the first line, so seeking only the base stream would not reset what it
                    // returns. The new reader uses the StreamReader(Stream) default encoding
                    // detection, not the caller's reader settings.
                    stream = new StreamReader(stream.BaseStream);

                    // Example: a first line of 50 characters selects the MGV6 layout, and one of
                    // 42 characters or fewer selects MGV5.
                    if (prime.Length > 42)
                        importacaoParBalanca = new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV6(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
                    else
                        importacaoParBalanca = new ImportacaoParametrosBalanca(new LayoutArquivoParametrosBalancaMGV5(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);

                    // Progress and state are reported through the caller's
                    // EstadoImportacaoNegocio, assigned before the import starts.
                    importacaoParBalanca.EstadoImportNegocio = estadoImportacaoNegocio;
                    importacaoParBalanca.Importa(stream, qtdeLinhas);
                }
            }
            finally
            {
                // Closes whichever reader the variable holds. After the rewind that is the new
                // reader, whose Close also closes the shared base stream.
                stream.Close();
            }
        }

        /// <summary>
        /// Always exports every stored profile with the MGV6 layout, regardless of which layout any
        /// earlier import used.
        /// </summary>
        public void ExportaParametroBalanca(ExportaArquivoTO exportaArquivoTO)
        {
            ExportacaoParametrosBalanca exportacaoParBalanca = new ExportacaoParametrosBalanca(exportaArquivoTO, new LayoutArquivoParametrosBalancaMGV6(this.NumeroUnidadeNegocio), this.NumeroUnidadeNegocio);
            List<AbstractTO> parametros = this.SelecionaTOs();

            exportacaoParBalanca.Exporta(parametros);
        }

        /// <summary>
        /// Imports one row: the values are copied into this instance, the stored record is looked
        /// up to choose insert or update, and the save follows. Salva's result is ignored, so
        /// failures surface only through its error handling.
        /// </summary>
        public void ImportaDataRow(DataRow dados)
        {
            // Codigo is assigned before the conversion so it holds the row's code even if a later
            // step fails.
            Codigo = dados["PBL_CODIGO"].ToString();
            ParametroBalancaTO parametroBalancaTO = new ParametroBalancaTO();
            parametroBalancaTO = AtribuiValoresParaTO(parametroBalancaTO, dados);
            // AtualizaDados does not refresh the *Atual snapshots. For an existing record they
            // are taken from the stored row below, and Salva's detach decision compares against
            // those values.
            AtualizaDados(parametroBalancaTO);

            int codigoNumerico;
            // The parse result is ignored, so a non-numeric code is looked up as 0. Because only
            // the parsed integer goes into the filter string, no other text from the row reaches
            // it.
            Int32.TryParse(Codigo, out codigoNumerico);
            DataSet dsConsultaBanco = ListaRegistros(Chave, Tabela, "PBL_CODIGO = " + codigoNumerico, Chave, Transaction, false);

            if (dsConsultaBanco.Tables.Count > 0 && dsConsultaBanco.Tables[0].Rows.Count > 0)
            {
                NovoRegistro = false;
                // The stored row provides the snapshots. Example: if stored TipoDescritivo is
                // Etiqueta and the imported row has another type, Salva sees a change and detaches
                // individual associations from every scale using this profile.
                ParametroBalancaTO parametroArmazenado = SelecionaPorCodigo(codigoNumerico);
                if (parametroArmazenado != null)
                {
                    TipoDescritivoAtual = parametroArmazenado.TipoDescritivo;
                    AtivaAcumuladosAtual = parametroArmazenado.AtivaAcumulados;
                }
            }
            else
                NovoRegistro = true;

            Salva();
        }

        #endregion
    }
}
