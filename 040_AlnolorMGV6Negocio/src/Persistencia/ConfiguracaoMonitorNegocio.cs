/*
 * Reads and writes the monitor configuration table (tbCfgMonitor) through AbstractNegocio.
 * ConstroiClasse sets the SQL object, table, key and entity, and the overrides convert between
 * Entidade and SQL parameters (ObtemParametros) or data rows (AtualizaDados/MontaTO).
 * CarregaConfiguracaoAtualMonitor makes sure a row exists and loads the first one.
 * AjustaAmbienteIoT and AtualizaConfiguracoesIntegracaoMGVIoT build on that load, change IoT
 * fields, save, and may queue a load request per store.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using Alnolor.Componentes;
using Alnolor.Componentes.Logger;

using Alnolor.MGV6.Comuns;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfiguracaoMonitorNegocio : AbstractNegocio
    {
        /// <summary>
        /// Shared by both constructors. The field initializer setting Entidade to null runs before
        /// the constructor body, so the instance created here is the one that remains.
        /// UtilizaConexaoMatriz is set in either central mode.
        /// </summary>
        private void ConstroiClasse()
        {
            SQLObj = new tbCfgMonitor();

            Tabela = SQLObj.Nome;

            Chave = SQLObj.Identity;

            Entidade = new ConfiguracaoMonitorTO();

            UtilizaConexaoMatriz = (InformacoesMGV.ModoCentral || InformacoesMGV.ModoCentralLoja);
        }

        public ConfiguracaoMonitorTO Entidade = null;

        public ConfiguracaoMonitorNegocio(int numeroUnidade)
            : base(numeroUnidade)
        {
            ConstroiClasse();
        }

        public ConfiguracaoMonitorNegocio()
        {
            ConstroiClasse();
        }

        #region AbstractNetocio Members

        /// <summary>
        /// One parameter per column, fifteen in all. The nullable string properties go through
        /// NullAsDBNull so a null becomes DBNull. The array size and MontaTO must change together
        /// with the columns.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parms = new SqlParameter[15];
            parms[0] = new SqlParameter("CFM_CODIGO", Entidade.Codigo);
            parms[1] = new SqlParameter("CFM_INTERVALO_REFRESH", Entidade.IntervaloRefresh);
            parms[2] = new SqlParameter("CFM_TEMPO_ALERTA_SERVICOS", Entidade.TempoAlertaServicos);
            parms[3] = new SqlParameter("CFM_ATIVO", Entidade.Ativo);
            parms[4] = new SqlParameter("CFM_TOCAR_SOM", Entidade.TocarSom);
            parms[5] = new SqlParameter("CFM_ARQ_SOM", Entidade.ArquivoSom);
            parms[6] = new SqlParameter("CFM_TOCAR_SOM_ERRO_SERVICO", Entidade.ExibirErroServico);
            parms[7] = new SqlParameter("CFM_TOCAR_SOM_ERRO_LOJA", Entidade.ExibirErroLoja);
            parms[8] = new SqlParameter("CFM_ABRIR_MONITOR", Entidade.AbrirMonitor);
            parms[9] = new SqlParameter("CFM_DEVICE_ID", Metodos.NullAsDBNull(Entidade.DeviceId));
            parms[10] = new SqlParameter("CFM_SHARED_KEY", Metodos.NullAsDBNull(Entidade.SharedKey));
            parms[11] = new SqlParameter("CFM_IOT_ATIVA", Entidade.CfgIoTAtiva);
            parms[12] = new SqlParameter("CFM_OPCOES_INTEGRACAO_IOT", Metodos.NullAsDBNull(Entidade.CfgIntegracaoIoT));

            parms[13] = new SqlParameter("CFM_RESP_ENVIO_IOT", Metodos.NullAsDBNull(Entidade.ComputadorResponsavelIoT));
            parms[14] = new SqlParameter("CFM_AMBIENTE_IOT", Metodos.NullAsDBNull(Entidade.AmbienteIoT));

            return parms;
        }

        /// <summary>
        /// Only the first row of the first table is used. An empty table resets the entity through
        /// LimpaCampos, which raises the empty-record event before the data-updated event below.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Entidade = MontaTO(drAtual);
                Codigo = Entidade.Codigo;
            }
            else
                LimpaCampos();

            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// The rows are merged into a new table rather than adding this table itself, because a
        /// DataTable can belong to only one DataSet.
        /// </summary>
        public void AtualizaDados(DataTable dados)
        {
            DataSet ds = new DataSet();
            ds.Tables.Add().Merge(dados);
            AtualizaDados(ds);
        }

        /// <summary>
        /// The first eight columns are required. The later ones are read only when the row's table
        /// has them, so rows without those columns keep the fresh TO's values. DeviceId's column
        /// implies SharedKey's, IOT_ATIVA implies the options column, and RESP_ENVIO implies
        /// AMBIENTE.
        /// </summary>
        private ConfiguracaoMonitorTO MontaTO(DataRow drAtual)
        {
            ConfiguracaoMonitorTO retorno = new ConfiguracaoMonitorTO();
            retorno.Codigo = Convert.ToString(drAtual["CFM_CODIGO"]);
            retorno.IntervaloRefresh = Convert.ToInt32(drAtual["CFM_INTERVALO_REFRESH"]);
            retorno.TempoAlertaServicos = Convert.ToInt32(drAtual["CFM_TEMPO_ALERTA_SERVICOS"]);
            retorno.Ativo = Convert.ToBoolean(drAtual["CFM_ATIVO"]);
            retorno.TocarSom = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM"]);
            retorno.ArquivoSom = Metodos.DBNullAsString(drAtual["CFM_ARQ_SOM"]);
            retorno.ExibirErroServico = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM_ERRO_SERVICO"]);
            retorno.ExibirErroLoja = Convert.ToBoolean(drAtual["CFM_TOCAR_SOM_ERRO_LOJA"]);

            if (drAtual.Table.Columns.Contains("CFM_ABRIR_MONITOR"))
                retorno.AbrirMonitor = Metodos.DBNullAsBoolean(drAtual["CFM_ABRIR_MONITOR"]);

            if (drAtual.Table.Columns.Contains("CFM_DEVICE_ID"))
            {
                retorno.DeviceId = Metodos.DBNullAsString(drAtual["CFM_DEVICE_ID"]);
                retorno.SharedKey = Metodos.DBNullAsString(drAtual["CFM_SHARED_KEY"]);
            }

            if (drAtual.Table.Columns.Contains("CFM_IOT_ATIVA"))
            {
                retorno.CfgIoTAtiva = Convert.ToBoolean(drAtual["CFM_IOT_ATIVA"]);
                retorno.CfgIntegracaoIoT = Metodos.DBNullAsString(drAtual["CFM_OPCOES_INTEGRACAO_IOT"]);
            }

            if (drAtual.Table.Columns.Contains("CFM_RESP_ENVIO_IOT"))
            {
                retorno.ComputadorResponsavelIoT = Metodos.DBNullAsString(drAtual["CFM_RESP_ENVIO_IOT"]);
                retorno.AmbienteIoT = Metodos.DBNullAsString(drAtual["CFM_AMBIENTE_IOT"]);
                // Normalises the short form to the value AjustaAmbienteIoT writes.
                if (retorno.AmbienteIoT == "dev")
                    retorno.AmbienteIoT = "development";

            }

            return retorno;
        }

        public override void LimpaCampos()
        {
            ValorPadrao();
            Codigo = string.Empty;
            ChamaEventoCadastroVazio();
        }

        /// <summary>
        /// Writes into the current Entidade instead of replacing it: refresh 60, service alert time
        /// 2, active, with sound and IoT off.
        /// </summary>
        private void ValorPadrao()
        {
            Entidade.Codigo = string.Empty;
            Entidade.IntervaloRefresh = 60;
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

        /// <summary>
        /// When ValidaConexao passes, an empty table gets Novo then Salva before Primeiro loads the
        /// first row, and the result is true. Otherwise the result is false. With
        /// carregaDefaultEmCasoDeFalha, Entidade becomes a fresh default object; without it,
        /// Entidade keeps whatever it held.
        /// </summary>
        public bool CarregaConfiguracaoAtualMonitor(bool carregaDefaultEmCasoDeFalha = false)
        {
            if (ValidaConexao(false))
            {
                if (QuantidadeRegistros() == 0)
                {
                    Novo();
                    Salva();
                }

                Primeiro();
                return true;
            }
            else
            {
                if (carregaDefaultEmCasoDeFalha)
                {
                    Entidade = new ConfiguracaoMonitorTO();
                    ValorPadrao();
                    return false;
                }
                else
                    return false;
            }
        }

        /// <summary>
        /// Fills in an empty environment only in the "AmbienteAlnolorDoBrasil" setting, then saves
        /// and reloads.
        /// </summary>
        public void AjustaAmbienteIoT()
        {
            if (Entidade.AmbienteIoT.Length == 0)
            {
                if (InformacoesMGV.AmbienteAlnolorDoBrasil)
                {
                    Entidade.AmbienteIoT = "development";
                    Salva();
                    // Reloads so Entidade reflects the saved row.
                    CarregaConfiguracaoAtualMonitor();
                }
            }
        }

        /// <summary>
        /// Returns true only when a non-empty IoT response was obtained; dadosAlterados reports
        /// whether stored settings changed and were saved. A response of "null" (in any case, after
        /// trimming) turns IoT off and clears the stored options. Any other response that differs
        /// from the stored JSON is stored, and its estado field becomes CfgIoTAtiva. When data
        /// changed, each store in the list gets a load request for programa.
        /// </summary>
        public bool AtualizaConfiguracoesIntegracaoMGVIoT(List<LojaTO> listaDeLojasParaCarga, string programa, out bool dadosAlterados)
        {
            var retorno = false;

            dadosAlterados = false;

            // Without a working connection nothing changes: both results stay false and no store
            // is touched.
            var carregouCfg = CarregaConfiguracaoAtualMonitor();

            if (carregouCfg)
            {
                // Both credentials must be present before integration options are looked at.
                if ((!string.IsNullOrEmpty(Entidade.SharedKey)) && (!string.IsNullOrEmpty(Entidade.DeviceId)))
                {                    
                    var rspJSONIoT = string.Empty;

                    if (!string.IsNullOrEmpty(rspJSONIoT))
                    {
                        retorno = true;

                        if (rspJSONIoT.ToUpper().Trim() == "NULL")
                        {
                            if (string.IsNullOrEmpty(Entidade.CfgIntegracaoIoT))
                            {
                                dadosAlterados = false;
                                Entidade.CfgIoTAtiva = false;
                            }
                            else
                            {
                                Entidade.CfgIoTAtiva = false;

                                Entidade.CfgIntegracaoIoT = string.Empty;

                                dadosAlterados = Salva();
                            }
                        }
                        else
                        {

                            if (rspJSONIoT != Entidade.CfgIntegracaoIoT)
                            {
                                // estado must exist and hold a JSON boolean; otherwise the dynamic
                                // access throws.
                                dynamic aux = Newtonsoft.Json.JsonConvert.DeserializeObject<System.Dynamic.ExpandoObject>(rspJSONIoT);

                                Entidade.CfgIoTAtiva = aux.estado;

                                Entidade.CfgIntegracaoIoT = rspJSONIoT;

                                dadosAlterados = Salva();
                            }
                            else
                            {
                                if (MgvIni.GW_GeraLogIoT)
                                {
                                }
                            }
                        }
                    } else
                    {
                        if (MgvIni.GW_GeraLogIoT)
                        {
                            CarregaConfiguracaoAtualMonitor();

                            // The shared key itself is never logged, only "***" when it is set.
                            var msg = "Não foi possível obter opções de integraçao: Device: " + Metodos.NullAsString(Entidade.DeviceId) + "  - Chave: " + (string.IsNullOrEmpty(Entidade.SharedKey) ? string.Empty : "***") + " - Ambiente: " + Metodos.NullAsString(Entidade.AmbienteIoT);

                            LoggerApp.GeraLogIoT(System.Reflection.MethodBase.GetCurrentMethod().Name, GetType().Name, msg, CategoriaLogAplicacao.Informacao);
                        }

                    }
                }
            }

            if (dadosAlterados)
            {
                foreach (LojaTO lojaAtual in listaDeLojasParaCarga)
                {
                    // A failure for one store is logged as an alert and the loop moves on to the
                    // next.
                    try
                    {
                        using (ConfiguracaoComunicacaoNegocio negocio = new ConfiguracaoComunicacaoNegocio(lojaAtual.CodigoInt))
                        {
                            negocio.SalvaPedidoCarga(programa, true);
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerApp.GeraLog(CategoriaLogAplicacao.Alerta, ex, GetType().ToString(), System.Reflection.MethodBase.GetCurrentMethod().Name, false, false);
                    }
                }
            }

            return retorno;
        }

        public void ApagaCfgs()
        {
            // Keeps only the row with the smallest CFM_CODIGO; for example, codes 3, 5 and 9 leave
            // only 3. On an empty table the subquery yields NULL and nothing is deleted.
            string sql = "delete tbCfgMonitor Where CFM_CODIGO > (select MIN(CFM_CODIGO) from tbCfgMonitor)";

            Executa(sql);
        }

        #endregion
    }
}
