/*
 * Keeps the monitor configuration record of table tbCfgMonitor in step with a
 * ConfiguracaoMonitorTO held in Entidade, using the record operations inherited from
 * AbstractNegocio. ConstroiClasse binds the table and key, ObtemParametros maps Entidade to SQL
 * parameters for writes, and AtualizaDados with MontaTO turns the first result row back into
 * Entidade, or resets it to defaults when there are no rows. CarregaConfiguracaoAtualMonitor seeds
 * a default row when the table is empty before reading, and the IoT methods build on it. When IoT
 * settings are saved, a load request is recorded for each store given.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Reflection;
using System.Text.Json;
using Newtonsoft.Json;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Classe para controle da ConfiguracaoMonitor 
    /// </summary>
    public class ConfiguracaoMonitorNegocio : AbstractNegocio, IConfiguracaoMonitorNegocio
    {
        #region PROPRIEDADES
        /// <summary>
        /// Entidade que contém as propriedades relativas a ConfiguracaoMonitor
        /// </summary>
        public ConfiguracaoMonitorTO Entidade { get; set; }
        #endregion PROPRIEDADES

        #region METODOS INTERNOS
        
        /// <summary>
        /// Método que Constroi a Classe
        /// </summary>
        private void ConstroiClasse()
        {
            // Tabela and Chave come from the same tbCfgMonitor descriptor, so the table name and
            // the key column always belong together.
            SQLObj = new tbCfgMonitor();
            Tabela = SQLObj.Nome;
            Chave = SQLObj.Identity;

            // Entidade is created here, before any other call, because ValorPadrao and
            // ObtemParametros read and write it without a null check.
            Entidade = new ConfiguracaoMonitorTO();

            // True when either central mode flag is set, false otherwise.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja;
        }
        
        #endregion METODOS INTERNOS        
        
        
        #region CONSTRUTORES

        /// <summary>
        /// Construtor
        /// </summary>
        /// <param name="numeroUnidade"></param>
        public ConfiguracaoMonitorNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            // Both constructors run the same setup; this one first hands numeroUnidade to the base
            // constructor.
            ConstroiClasse();
        }

        /// <summary>
        /// Construtor
        /// </summary>
        public ConfiguracaoMonitorNegocio()
        {
            ConstroiClasse();
        }

        #endregion CONSTRUTORES

        #region METODOS PRIVADOS
        /// <summary>
        /// Retorna array de parametros para os comandos Sql
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Each parameter name matches its column name. Only the optional text fields go
            // through NullAsDBNull; the other values are passed as they are.
            SqlParameter[] parametros = 
            {
                new SqlParameter("CFM_CODIGO", Entidade.Codigo),  
                new SqlParameter("CFM_INTERVALO_REFRESH", Entidade.IntervaloRefresh),  
                new SqlParameter("CFM_TEMPO_ALERTA_SERVICOS", Entidade.TempoAlertaServicos),  
                new SqlParameter("CFM_ATIVO", Entidade.Ativo),
                new SqlParameter("CFM_TOCAR_SOM", Entidade.TocarSom),  
                new SqlParameter("CFM_ARQ_SOM", Entidade.ArquivoSom),
                new SqlParameter("CFM_TOCAR_SOM_ERRO_SERVICO", Entidade.ExibirErroServico),  
                new SqlParameter("CFM_TOCAR_SOM_ERRO_LOJA", Entidade.ExibirErroLoja),  
                new SqlParameter("CFM_ABRIR_MONITOR", Entidade.AbrirMonitor),
                new SqlParameter("CFM_DEVICE_ID", Entidade.DeviceId.NullAsDBNull()), 
                new SqlParameter("CFM_SHARED_KEY", Entidade.SharedKey.NullAsDBNull()), 
                new SqlParameter("CFM_IOT_ATIVA", Entidade.CfgIoTAtiva), 
                new SqlParameter("CFM_OPCOES_INTEGRACAO_IOT", Entidade.CfgIntegracaoIoT.NullAsDBNull()), 
                new SqlParameter("CFM_RESP_ENVIO_IOT", Entidade.ComputadorResponsavelIoT.NullAsDBNull()), 
                new SqlParameter("CFM_AMBIENTE_IOT", Entidade.AmbienteIoT.NullAsDBNull()), 
            };

            return parametros;
        }
        #endregion METODOS PRIVADOS

        #region INTERFACE ICADASTRO
        /// <summary>
        /// Método que atualiza o dataSet
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row of the first table is read and any further rows are ignored. An
            // empty table sends the object back to defaults through LimpaCampos.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];

                Entidade = MontaTO(drAtual);

                // The base Codigo is copied from the loaded entity so the key used for later
                // writes matches the row just read.
                Codigo = Entidade.Codigo;
            }
            else
            {
                LimpaCampos();
            }
            // Raised for both outcomes; on the empty path it follows the event that LimpaCampos
            // has already raised.
            ChamaEventoDadoAtualizado();
        }

        public void AtualizaDados(DataTable dados)
        {
            DataSet ds = new DataSet();
            // The caller's table is merged into a new empty table rather than added, since a
            // DataTable can belong to only one DataSet; the DataSet overload then reads it as
            // Tables[0].
            ds.Tables.Add().Merge(dados);
            AtualizaDados(ds);
        }
        
        /// <summary>
        /// Método que monta a MontaTO
        /// </summary>
        /// <returns></returns>
        private ConfiguracaoMonitorTO MontaTO(DataRow drAtual)
        {
            // This local shadows the Entidade property, so building the TO leaves the property
            // untouched until the caller assigns the result.
            ConfiguracaoMonitorTO Entidade = new ConfiguracaoMonitorTO();
            Entidade.Codigo = Convert.ToString(drAtual["CFM_CODIGO"]);
            // These columns are required. Convert.ToInt32 and Convert.ToBoolean throw
            // InvalidCastException on a DBNull value.
            Entidade.IntervaloRefresh = Convert.ToInt32(drAtual["CFM_INTERVALO_REFRESH"]);
            Entidade.TempoAlertaServicos = Convert.ToInt32(drAtual["CFM_TEMPO_ALERTA_SERVICOS"]);
            Entidade.Ativo = Convert.ToBoolean(drAtual["CFM_ATIVO"]);
            Entidade.TocarSom = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM"]);
            Entidade.ArquivoSom = drAtual["CFM_ARQ_SOM"].DBNullAsString();
            Entidade.ExibirErroServico = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM_ERRO_SERVICO"]);
            Entidade.ExibirErroLoja = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM_ERRO_LOJA"]);

            // Each optional group is read only when its column exists, so tables without these
            // columns still load. The fields then keep whatever a new ConfiguracaoMonitorTO holds.
            if (drAtual.Table.Columns.Contains("CFM_ABRIR_MONITOR"))
            {
                Entidade.AbrirMonitor = drAtual["CFM_ABRIR_MONITOR"].DBNullAsBoolean();
            }
            // The presence of CFM_DEVICE_ID is taken to mean CFM_SHARED_KEY is there too. The IoT
            // groups below are paired the same way.
            if (drAtual.Table.Columns.Contains("CFM_DEVICE_ID"))
            {
                Entidade.DeviceId = drAtual["CFM_DEVICE_ID"].DBNullAsString();
                Entidade.SharedKey = drAtual["CFM_SHARED_KEY"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("CFM_IOT_ATIVA"))
            {
                Entidade.CfgIoTAtiva= Convert.ToBoolean(drAtual["CFM_IOT_ATIVA"]);
                Entidade.CfgIntegracaoIoT = drAtual["CFM_OPCOES_INTEGRACAO_IOT"].DBNullAsString();
            }
            if (drAtual.Table.Columns.Contains("CFM_RESP_ENVIO_IOT"))
            {
                Entidade.ComputadorResponsavelIoT = drAtual["CFM_RESP_ENVIO_IOT"].DBNullAsString();
                Entidade.AmbienteIoT = drAtual["CFM_AMBIENTE_IOT"].DBNullAsString();
                // The exact value "dev" is read back as "development"; other values, including
                // "DEV", are kept as stored.
                if (Entidade.AmbienteIoT == "dev")
                    Entidade.AmbienteIoT = "development";
            }
             return Entidade;
        }
        
        /// <summary>
        /// Limpa o Cadastro
        /// </summary>
        public override void LimpaCampos()
        {
            // ValorPadrao writes into the current Entidade rather than replacing it.
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Atribui o valor padrão para as propriedades da Classe
        /// </summary>
        private void ValorPadrao()
        {
            Entidade.Codigo = string.Empty;
            // Defaults are 180 for IntervaloRefresh and 2 for TempoAlertaServicos, with the
            // monitor active and every sound and IoT option off or empty.
            Entidade.IntervaloRefresh = 180;
            Entidade.TempoAlertaServicos = 2;
            Entidade.Ativo = true;
            Entidade.TocarSom = false;
            Entidade.ExibirErroLoja = false;
            Entidade.ExibirErroServico = false;

            Entidade.ArquivoSom = string.Empty;
            Entidade.AbrirMonitor = false;

            Entidade.DeviceId = string.Empty;
            Entidade.SharedKey = string.Empty;
            Entidade.CfgIoTAtiva = false;
            Entidade.CfgIntegracaoIoT = string.Empty;
            Entidade.ComputadorResponsavelIoT = string.Empty;
            Entidade.AmbienteIoT = string.Empty;
        }

        #endregion INTERFACE ICADASTRO

        #region METODOS DE NEGOCIOS

        public bool CarregaConfiguracaoAtualMonitor(bool carregaDefaultEmCasoDeFalha = false)
        {
            // When the connection check passes and the table has no rows, Novo followed by Salva
            // writes a default record, so there is a row to read before Primeiro is called.
            if (ValidaConexao(false) )
            {
                //Cria a configuração default
                if (QuantidadeRegistros() == 0)
                {
                    Novo();
                    Salva();
                }

                Primeiro();

                return true;
            }

            // On a failed connection the method returns false whether or not defaults are loaded,
            // so callers cannot tell the two cases apart from the result.
            if (carregaDefaultEmCasoDeFalha)
            {
                // A new object is assigned before ValorPadrao, so any other holder of the earlier
                // Entidade keeps its values.
                Entidade = new ConfiguracaoMonitorTO();
                ValorPadrao();
                return false;
            }

            return false;
        }

        public void AjustaAmbienteIoT()
        {
            // Acts only when no environment is stored and AmbienteAlnolorDoBrasil is set. For
            // example, an empty value becomes "development", is saved and then reloaded. Any
            // stored value, even "dev", is left alone.
            if (Entidade.AmbienteIoT.Length == 0 && InformacoesMGV.AmbienteAlnolorDoBrasil)
            {
                Entidade.AmbienteIoT = "development";
                Salva();
                // Reloads so Entidade matches the stored row after the save; the result of the
                // reload is ignored.
                CarregaConfiguracaoAtualMonitor();
            }
        }

        /// <summary>
        /// Método que carrega as configurações de integração IoT. Retorna true se as opções
        /// estiverem carregadas e, caso alteradas, dispara a carga de dados para as lojas;
        /// </summary>
        /// <param name="dadosAlterados"></param>
        /// <returns></returns>
        public bool AtualizaConfiguracoesIntegracaoMGVIoT(List<LojaTO> listaDeLojasParaCarga,
                                                        string programa,
                                                        out bool dadosAlterados)
        {
            // Stays false unless the branch that sets it to true is reached.
            bool retorno = false;
            dadosAlterados = false;

            //Carrega a configuração mais atual para atualizar
            if (CarregaConfiguracaoAtualMonitor() &&
                !string.IsNullOrEmpty(Entidade.SharedKey) &&
                !string.IsNullOrEmpty(Entidade.DeviceId))
            {
                string base64UrlEncoded = string.Empty;

                if (!string.IsNullOrEmpty(base64UrlEncoded))
                {
                    retorno = true;

                    if (base64UrlEncoded.ToUpper().Trim() == "NULL")
                    {
                        if (string.IsNullOrEmpty(Entidade.CfgIntegracaoIoT))
                        { 
                            dadosAlterados = false;
                            Entidade.CfgIoTAtiva = false;
                        }
                        else
                        {
                            //Atualiza os dados de IOT
                            Entidade.CfgIoTAtiva = false;
                            Entidade.CfgIntegracaoIoT = string.Empty;
                            dadosAlterados = Salva();
                        }
                    }
                    else if (base64UrlEncoded != Entidade.CfgIntegracaoIoT) //Verifica se existe atualização
                    {
                        dynamic objRetorno = JsonConvert.DeserializeObject<ExpandoObject>(base64UrlEncoded);
                        Entidade.CfgIoTAtiva = objRetorno.estado;

                        //Atualiza os dados de IOT
                        Entidade.CfgIntegracaoIoT = base64UrlEncoded;
                        dadosAlterados = Salva();
                    }
                    else
                    {
                        if (MgvIni.GW_GeraLogIoT)
                        {
                        }
                    }
                }
                else
                {
                    // With IoT logging enabled, the configuration is reloaded and the device,
                    // environment and a masked key are logged. The key shows as "***" when present
                    // and as empty otherwise.
                    if (MgvIni.GW_GeraLogIoT)
                    {
                        CarregaConfiguracaoAtualMonitor();
                        string textoLog = "Não foi possível obter opções de integraçao: Device: " + Entidade.DeviceId.NullAsString() +
                                          "  - Chave: " + (string.IsNullOrEmpty(Entidade.SharedKey) ? string.Empty : "***") +
                                          " - Ambiente: " + Entidade.AmbienteIoT.NullAsString();
                        LoggerApp.GeraLogIoT(MethodInfo.GetCurrentMethod().Name,
                                this.GetType().Name,
                                textoLog,
                                CategoriaLogAplicacao.AcompanhamentoApp);
                    }
                }
            }

            // A load request is sent only when dadosAlterados is true, which is the case only when
            // a Salva call above returned true.
            if (dadosAlterados)
            {
                //Dispara uma carga de cada loja para atualizar as configurações de IoT

                foreach (LojaTO loja in listaDeLojasParaCarga)
                {
                    // Each store is handled in its own try, so a failure is logged and the loop
                    // moves on to the next store.
                    try
                    {
                        // The communication object is created with the store's CodigoInt and
                        // disposed after each request.
                        using (ConfiguracaoComunicacaoNegocio negComunica = new ConfiguracaoComunicacaoNegocio(loja.CodigoInt))
                        {
                            negComunica.SalvaPedidoCarga(programa, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.ErroAplicacao, ex, GetType().ToString(), MethodInfo.GetCurrentMethod().Name);
                    }
                }
            }

            return retorno;
        }

        public void ApagaCfgs()
        {
            // Deletes every row except the one with the smallest CFM_CODIGO. On an empty table MIN
            // returns NULL, the comparison is never true, and no row is deleted.
            string sql = @"delete tbCfgMonitor Where CFM_CODIGO > (select MIN(CFM_CODIGO) from tbCfgMonitor)";
            Executa(sql);
        }

        #endregion
    }
}
