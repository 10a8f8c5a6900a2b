/*
 * Stores and assembles per-data-type transmission options for one communication configuration
 * code, mapping each TipoDadoEnum to an OpcoesComunicacaoEnum. The fields TipoDado, Valor and
 * CodConfComunicacao hold one row at a time, and ObtemParametros turns them into the SQL
 * parameters used for both saving and deleting. SalvaOpcoes therefore deletes the configuration's
 * rows first, then sets those fields for each dictionary entry before calling Salva. The read
 * paths work in one of two ways. The first loads the stored options for a configuration, from the
 * database or from a supplied table, and then removes types whose system features are switched
 * off. The second builds a fresh dictionary from the application configuration for a remote or
 * automatic load, using ObtemTipodeDadosParaTransmissao as the list of types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Atributos;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class OpcoesComunicacaoNegocio : AbstractNegocio
    {
        private TipoDadoEnum FTipoDado;
        private OpcoesComunicacaoEnum FValor;

        public TipoDadoEnum TipoDado
        {
            get { return FTipoDado; }
            set { FTipoDado = value; }
        }

        public OpcoesComunicacaoEnum Valor
        {
            get { return FValor; }
            set { FValor = value; }
        }

        /// <summary>
        /// The backing field is declared below with an initial value of 0. The property is
        /// reassigned before every save and delete, because ObtemParametros reads it.
        /// </summary>
        public int CodConfComunicacao
        {
            get { return FCodConfComunicacao; }
            set
            {
                FCodConfComunicacao = value;                
            }
        }

        private int FCodConfComunicacao = 0;

        /// <summary>
        /// Both constructors call this, so the base class's Tabela and Chave are set before any
        /// query runs. Chave is the column read as Codigo in CarregaValoresDataRow and MontaTo.
        /// </summary>
        private void ConstroiClasse()
        {
            Tabela = "tbOpcoesComunicacao";
            Chave = "OPC_CODIGO";
        }

        public OpcoesComunicacaoNegocio()
        {
            ConstroiClasse();
        }

        public OpcoesComunicacaoNegocio(int unidadeNegocio)
            : base(unidadeNegocio)
        {
            ConstroiClasse();
        }

        /// <summary>
        /// Only the first row of the first table is loaded. When that table is empty, LimpaCampos
        /// raises the empty-record event, and then the data-updated event is raised as well, so
        /// both events fire in that case.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual;
                drAtual = dados.Tables[0].Rows[0];
                CarregaValoresDataRow(drAtual);
            }
            else
            {
                LimpaCampos();
            }

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Returns false at the first entry whose Salva fails, without undoing anything in this
        /// method. The delete has already run and the entries saved before it stay saved. An empty
        /// dictionary only deletes and returns true.
        /// </summary>
        public bool SalvaOpcoes(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaOpcoesComunicacao, int codConfComunicacao)
        {
            CodConfComunicacao = codConfComunicacao;
            // The delete receives the full four-parameter set from ObtemParametros, so the current
            // Codigo, TipoDado and Valor are sent along with the configuration code.
            ExcluirPorCodigoConfComunicacao(codConfComunicacao);
            foreach (var val in listaOpcoesComunicacao)
            {
                // Set on every pass because each dictionary entry is saved as its own new record.
                NovoRegistro = true;

                TipoDado = val.Key;
                Valor = val.Value;
                CodConfComunicacao = codConfComunicacao;
                if (!Salva())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Convert.ToInt32 throws on a DBNull column value, so each of the three numeric columns
        /// must be filled in the row.
        /// </summary>
        public void CarregaValoresDataRow(DataRow drAtual)
        {
            Codigo = drAtual[Chave].ToString();
            TipoDado = (TipoDadoEnum)Convert.ToInt32(drAtual["TPD_CODIGO"]);
            Valor = (OpcoesComunicacaoEnum)Convert.ToInt32(drAtual["OPC_VALOR"]);
            CodConfComunicacao = Convert.ToInt32(drAtual["CCO_CODIGO"]);
        }

        public override void LimpaCampos()
        {
            Codigo = string.Empty;
            Valor = default(OpcoesComunicacaoEnum);
            CodConfComunicacao = 0;

            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// The four parameters are built from the current field state. SalvaOpcoes and
        /// ExcluirPorCodigoConfComunicacao therefore depend on those fields being set before this
        /// is called.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] listaParam = new SqlParameter[4];
            listaParam[0] = new SqlParameter("@OPC_CODIGO", Codigo);
            listaParam[1] = new SqlParameter("@TPD_CODIGO", TipoDado);
            listaParam[2] = new SqlParameter("@OPC_VALOR", Valor);
            listaParam[3] = new SqlParameter("@CCO_CODIGO", CodConfComunicacao);
            return listaParam;
        }

        /// <summary>
        /// With no table passed in, it queries the stored procedure by configuration code. A
        /// supplied table is wrapped in a new DataSet so that the same loop handles both sources.
        /// The result never contains duplicate keys and may be empty; it is never null.
        /// </summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoAtual(int codigoConfComunicacao, DataTable tabela = null)
        {
            DataSet ds;

            var lista = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

            if (tabela == null)
            {
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@CCO_CODIGO", codigoConfComunicacao);
                ds = Seleciona("carregaOpcoesComunicacaoAtual", param);
            }
            else
            {
                ds = new DataSet();
                // Merge copies the supplied table into the new DataSet, so Tables[0] below refers
                // to that copy.
                ds.Merge(tabela);
            }

            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                OpcoesComunicacaoTO to;
                foreach (DataRow drAtual in ds.Tables[0].Rows)
                {
                    // The row filter also applies to rows from a supplied table, which may hold
                    // several configurations. For example, with codigoConfComunicacao 3, a row
                    // whose CCO_CODIGO is 5 is skipped.
                    if (Convert.ToInt32(drAtual["CCO_CODIGO"]) == codigoConfComunicacao)
                    {
                        var adicionaDicionario = true;
                        var tipoDado = (TipoDadoEnum)Convert.ToInt32(drAtual["TPD_CODIGO"]);
                        // The accumulated-days type is left out whenever the MgvIni flag for
                        // accumulated values via transaction reception is on.
                        if (tipoDado == TipoDadoEnum.ACUMULADODIASALTERADOS && MgvIni.GW_AcumuladosViaRecepcaoTransacao)
                            adicionaDicionario = false;

                        if (adicionaDicionario)
                        {
                            to = new OpcoesComunicacaoTO();
                            to.TipoDado = tipoDado;
                            to.Valor = (OpcoesComunicacaoEnum)Convert.ToInt32(drAtual["OPC_VALOR"]);
                            // If two rows share a TPD_CODIGO, the first one read keeps its value
                            // and later ones are ignored.
                            if (!lista.ContainsKey(to.TipoDado))
                                lista.Add(to.TipoDado, to.Valor);
                        }
                    }
                }
            }
           
            // Each disabled system feature removes its matching data type. Dictionary.Remove does
            // nothing when the key is absent, so types never loaded are not a problem.
            using(var daoFuncionalidades = new FuncionalidadesSistemaNegocio(InformacoesMGV.CodigoLojaTabelasGerenciamento()))
            {
                var funcionalidades = daoFuncionalidades.DicionarioDeCadastrosDoSistema();
                
                if(!funcionalidades[CadastrosSistemaEnum.STG_Anotacao])
                    lista.Remove(TipoDadoEnum.Anotacao);
                if(!funcionalidades[CadastrosSistemaEnum.STG_PrecosDiferenciados])
                    lista.Remove(TipoDadoEnum.OfertasPorLoja);
                if(!funcionalidades[CadastrosSistemaEnum.STG_ObservacaoPesagem])
                    lista.Remove(TipoDadoEnum.ObservacoesPorPesagem);
                if(!funcionalidades[CadastrosSistemaEnum.STG_PesagemOpcionalPadrao])
                    lista.Remove(TipoDadoEnum.PesagemPadraoOpcionalItemlog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Dep])
                    lista.Remove(TipoDadoEnum.DEPItemlog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Acumulados])
                    lista.Remove(TipoDadoEnum.AcumuladosItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Ingredientes])
                    lista.Remove(TipoDadoEnum.IngredientesItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_ImagensMarketing])
                    lista.Remove(TipoDadoEnum.ImagensMarketing);
                if(!funcionalidades[CadastrosSistemaEnum.STG_AuxiliarPrecoMultiplo])
                    lista.Remove(TipoDadoEnum.MultiploPrecoItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_ListaPedido])
                    lista.Remove(TipoDadoEnum.ListaPedidoItenlog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_UnidadeMedida])
                    lista.Remove(TipoDadoEnum.UnidadeMedida);
                if(!funcionalidades[CadastrosSistemaEnum.STG_TipoCombinacao])
                    lista.Remove(TipoDadoEnum.TipoCombinacao);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Conservacao])
                    lista.Remove(TipoDadoEnum.ConservacaoItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Fracionador])
                    lista.Remove(TipoDadoEnum.FracionadorItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_CorJapones])
                    lista.Remove(TipoDadoEnum.CoresItemLog);
                if(!funcionalidades[CadastrosSistemaEnum.STG_Tara])
                    lista.Remove(TipoDadoEnum.TaraItemLog);
            }
            
            return lista;
        }
        
        /// <summary>
        /// The value for every transmittable type comes from CargaRemotaBalanca. Inativo gives
        /// CargaCompleta, Ativo gives CargaAutomatica, and any other value leaves the enum's
        /// default.
        /// </summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoConfiguracao()
        {
            var cfgNegocio = new ConfiguracaoAplicacaoNegocio(base.NumeroUnidadeNegocio);
            cfgNegocio.Link(this);
            cfgNegocio.CarregaConfiguracaoAtual();

            // Se opção de carga remota do cliente estiver desabilitada
            var opcaoCargaSelecionada = default(OpcoesComunicacaoEnum);
            if(cfgNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Inativo)
            {
                opcaoCargaSelecionada = OpcoesComunicacaoEnum.CargaCompleta;
            }
            else if(cfgNegocio.FConfiguracaoAplicacaoTO.CargaRemotaBalanca == TipoCargaRemotaEnum.Ativo)
            {
                opcaoCargaSelecionada = OpcoesComunicacaoEnum.CargaAutomatica;
            }
            // Disposed explicitly here because the configuration object is not used after the
            // value is chosen.
            cfgNegocio.Dispose();

            // carrega os dados para transmissão
            var lista = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            var listaTipoDados = ObtemTipodeDadosParaTransmissao();
            foreach (var tipoDado in listaTipoDados)
            {
                var valorTipo = (int)tipoDado;
                // Add is used here because the dictionary is new. The indexer assignments further
                // down replace these values or add keys that are missing.
                lista.Add((TipoDadoEnum)valorTipo, opcaoCargaSelecionada);
            }

            // For any load other than a complete one, three types are overridden.
            // ConfiguracaoAplicacao becomes CargaCompleta or Submeter depending on the MgvIni
            // flag, and DescontoNutricional and ImagensMarketing are set to Submeter.
            if(opcaoCargaSelecionada != OpcoesComunicacaoEnum.CargaCompleta)
            {
                if(MgvIni.Controle_EnviaConfiguracaoNaCargaDeAlterados)
                    lista[TipoDadoEnum.ConfiguracaoAplicacao] = OpcoesComunicacaoEnum.CargaCompleta;
                else
                    lista[TipoDadoEnum.ConfiguracaoAplicacao] = OpcoesComunicacaoEnum.Submeter;
                lista[TipoDadoEnum.DescontoNutricional] = OpcoesComunicacaoEnum.Submeter;
                lista[TipoDadoEnum.ImagensMarketing] = OpcoesComunicacaoEnum.Submeter;
            }
            
            return lista;
        }

        /// <summary>
        /// Controle_TipoCargaAutomaticaRepetida decides what happens when the previous load had the
        /// same load number. A value of 1 makes every type a complete load, and 2 makes only
        /// ItemDeVenda complete. For example, with Diferencial mode, forcar false, cargaAnterior
        /// true and a value of 2, every type becomes CargaAutomatica, then the three overrides
        /// apply, and ItemDeVenda ends as CargaCompleta.
        /// </summary>
        public Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> CarregaOpcoesComunicacaoCargaAutomatica(bool forcarCargaCompleta, bool cargaAnteriorMesmoNCarga)
        {
            if(cargaAnteriorMesmoNCarga && MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                forcarCargaCompleta = true; // força carga completa na transferência por gerenciamento se carga automática for para "Completa"

            using (var cfgApp = new ConfiguracaoAplicacaoNegocio(NumeroUnidadeNegocio))
            {
                cfgApp.Link(this);
                cfgApp.CarregaConfiguracaoAtual();
                var listaDados = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();

                if (cfgApp.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Manual)
                {
                    // In manual mode the configuration's own dictionary is used directly, and
                    // forcarCargaCompleta is not consulted on this branch.
                    listaDados = cfgApp.FConfiguracaoAplicacaoTO.ListaCargaAutomaticaManual;
                    if (cargaAnteriorMesmoNCarga)
                    {
                        if (MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                        {
                            var listaTipoDados = ObtemTipodeDadosParaTransmissao();
                            foreach (var tipoDado in listaTipoDados)
                            {
                                var valorTipo = (int)(tipoDado);
                                // The indexer both overwrites types already in the manual list and
                                // adds transmittable types that the list lacks.
                                listaDados[(TipoDadoEnum)valorTipo] = OpcoesComunicacaoEnum.CargaCompleta;
                            }
                        }
                        else if (MgvIni.Controle_TipoCargaAutomaticaRepetida == 2)
                        {
                            if (listaDados.ContainsKey(TipoDadoEnum.ItemDeVenda))
                                listaDados[TipoDadoEnum.ItemDeVenda] = OpcoesComunicacaoEnum.CargaCompleta;
                            else
                                listaDados.Add(TipoDadoEnum.ItemDeVenda, OpcoesComunicacaoEnum.CargaCompleta);
                        }
                    }
                }
                else
                {
                    // Every non-manual mode defaults to a complete load. Only Diferencial without
                    // forcing switches it to CargaAutomatica.
                    var opcaoSelecionada = OpcoesComunicacaoEnum.CargaCompleta;
                    if (cargaAnteriorMesmoNCarga && MgvIni.Controle_TipoCargaAutomaticaRepetida == 1)
                        forcarCargaCompleta = true;
                    if (cfgApp.FConfiguracaoAplicacaoTO.TipoTxCargaAutomatica == TipoCargaAutomaticaEnum.Diferencial && forcarCargaCompleta == false)
                        opcaoSelecionada = OpcoesComunicacaoEnum.CargaAutomatica;

                    var listaTipoDados = ObtemTipodeDadosParaTransmissao();
                    foreach (var tipoDado in listaTipoDados)
                    {
                        var valorTipo = (int)(tipoDado);
                        listaDados.Add((TipoDadoEnum)valorTipo, opcaoSelecionada);
                    }

                    if(opcaoSelecionada != OpcoesComunicacaoEnum.CargaCompleta)
                    {
                        if(MgvIni.Controle_EnviaConfiguracaoNaCargaDeAlterados)
                            listaDados[TipoDadoEnum.ConfiguracaoAplicacao] = OpcoesComunicacaoEnum.CargaCompleta;
                        else
                            listaDados[TipoDadoEnum.ConfiguracaoAplicacao] = OpcoesComunicacaoEnum.Submeter;

                        listaDados[TipoDadoEnum.DescontoNutricional] = OpcoesComunicacaoEnum.Submeter;
                        listaDados[TipoDadoEnum.ImagensMarketing] = OpcoesComunicacaoEnum.Submeter;

                        if (cargaAnteriorMesmoNCarga && MgvIni.Controle_TipoCargaAutomaticaRepetida == 2)
                        {
                            if (listaDados.ContainsKey(TipoDadoEnum.ItemDeVenda))
                                listaDados[TipoDadoEnum.ItemDeVenda] = OpcoesComunicacaoEnum.CargaCompleta;
                            else
                                listaDados.Add(TipoDadoEnum.ItemDeVenda, OpcoesComunicacaoEnum.CargaCompleta);
                        }
                    }
                }
                return listaDados;
            }
        }

        /// <summary>
        /// Goes through every TipoDadoEnum value in the order Enum.GetValues returns them. It keeps
        /// only the types whose transmission-option attribute reader returns true.
        /// </summary>
        public List<TipoDadoEnum> ObtemTipodeDadosParaTransmissao()
        {
            var lista = new List<TipoDadoEnum>();

            foreach (TipoDadoEnum tipoDado in Enum.GetValues(typeof(TipoDadoEnum)))
            {
                if (LeitorAtributoMGV.RecuperaOpcaoTransmissaoAttribute(tipoDado))
                {
                    lista.Add(tipoDado);
                }
            }

            return lista;
        }

        /// <summary>
        /// Sets CodConfComunicacao first, because the delete uses the parameters taken from the
        /// current field state.
        /// </summary>
        public void ExcluirPorCodigoConfComunicacao(int codigoConfiguracao)
        {
            CodConfComunicacao = codigoConfiguracao;
            Executa("excluirPorCodigoConfComunicacao", ObtemParametros(), false);
        }

        /// <summary>
        /// Adds a table named after Tabela to the caller's DataSet and merges the first result
        /// table into it. DataSet.Tables.Add throws if a table with that name already exists.
        /// </summary>
        public void ExportaCfgAgendamento(DataSet ds)
        {
            var dadosAgendamento = Seleciona("consultaDadosParaExportarNoWizard", (SqlParameter[])null);
            ds.Tables.Add(Tabela).Merge(dadosAgendamento.Tables[0]);
        }

        /// <summary>
        /// Creates a short-lived instance for the given unit and disposes it. The TOs are already
        /// collected in a List before disposal, so enumerating the result later does not touch the
        /// instance.
        /// </summary>
        public static IEnumerable<OpcoesComunicacaoTO> SelecionaTosPorConfiguracaoDaComunicaco(int valorDaOpcaoDeComunicacao, int numeroUnidadeDeNegocio)
        {
            var to = default(IEnumerable<OpcoesComunicacaoTO>);
            using (OpcoesComunicacaoNegocio negocio = new OpcoesComunicacaoNegocio(numeroUnidadeDeNegocio))
            {
                to = negocio.SelecionaTosPorConfiguracaoDaComunicaco(valorDaOpcaoDeComunicacao);
            }

            return to;
        }

        private IEnumerable<OpcoesComunicacaoTO> SelecionaTosPorConfiguracaoDaComunicaco(int valorDaOpcaoDeComunicacao)
        {
            var to = default(IEnumerable<OpcoesComunicacaoTO>);
            SqlParameter[] listaParam = new SqlParameter[1];
            listaParam[0] = new SqlParameter("@CCO_CODIGO", valorDaOpcaoDeComunicacao);
            DataSet ds = SelecionaPorListaParametros("consultaOpcoesComunicacaoDetalhe", listaParam);

            to = MontaTos(ds);
            return to;
        }


        /// <summary>
        /// Returns an empty list when there is no table or no row, and never returns null.
        /// </summary>
        private IEnumerable<OpcoesComunicacaoTO> MontaTos(DataSet ds)
        {
            var tos = new List<OpcoesComunicacaoTO>();
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                    tos.Add(MontaTo(dr));
            }

            return tos;
        }

        private OpcoesComunicacaoTO MontaTo(DataRow dr)
        {
            var to = new OpcoesComunicacaoTO();
            to.TipoDado = (TipoDadoEnum)(Convert.ToInt32(dr["TPD_CODIGO"]));
            to.Valor = (OpcoesComunicacaoEnum)(Convert.ToInt32(dr["OPC_VALOR"]));
            to.Codigo = dr[Chave].ToString();
            to.CodConfComunicacao = Convert.ToInt32(dr["CCO_CODIGO"]);
            return to;
        }
    }
}
