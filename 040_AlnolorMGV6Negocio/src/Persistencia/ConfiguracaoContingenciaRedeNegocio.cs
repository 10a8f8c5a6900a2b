/*
 * Loads, clears and saves the network contingency configuration kept in
 * tbConfiguracaoContingenciaRede, using ConfiguracaoContingenciaRedeTO as the in-memory form in
 * Entidade. MontaTO and ObtemParametros map the same eight columns in opposite directions, while
 * LimpaCampos fills the entity with default values. CarregaConfiguracaoAtual runs the select-all
 * query and passes the result to AtualizaDados, so only the first row returned becomes the current
 * configuration. The connection choice is made once at construction from
 * InformacoesMGV.ModoCentral.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using static Alnolor.MGV6.Comuns.BD_SQL.Tabela;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Negocio.Persistencia
{
    public class ConfiguracaoContingenciaRedeNegocio : AbstractNegocio
    {
        /// <summary>
        /// Holds the configuration being loaded or edited; ObtemParametros reads every saved value
        /// from it.
        /// </summary>
        public ConfiguracaoContingenciaRedeTO Entidade { get; set; }

        public ConfiguracaoContingenciaRedeNegocio() : base()
        {
            Inicializa();
        }

        public ConfiguracaoContingenciaRedeNegocio(int numeroUnidade) : base(numeroUnidade)
        {
            Inicializa();
        }

        /// <summary>
        /// Inicializa valores da instância.
        /// </summary>

        private void Inicializa()
        {
            // Decides at construction, from InformacoesMGV.ModoCentral, whether the inherited data
            // access uses the matrix connection.
            UtilizaConexaoMatriz = InformacoesMGV.ModoCentral;
            SQLObj = new tbConfiguracaoContingenciaRede();
            Tabela = SQLObj.Nome;
            // The key is written as a literal rather than taken from SQLObj.Identity, so it must
            // match the CCR_CODIGO column used in MontaTO and ObtemParametros.
            Chave = "CCR_CODIGO";
            Entidade = new ConfiguracaoContingenciaRedeTO();
        }

        /// <summary>
        /// Seleciona todos os TOs do registro.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            List<AbstractTO> lstTo = new List<AbstractTO>();

            // "1 = 1" is a filter that matches every row, so all records in the table are listed.
            DataSet dados = ListaRegistros(Tabela, string.Format("1 = 1"), false);

            if (dados.Tables.Count > 0)
            {
                foreach (DataRow drAtual in dados.Tables[0].Rows)
                {
                    lstTo.Add(MontaTO(drAtual));
                }
            }

            return lstTo;
        }

        /// <summary>
        /// Função para obtenção dos parâmetros relativos ao DataSet.
        /// </summary>
        /// <returns></returns>
        protected override SqlParameter[] ObtemParametros()
        {
            // Only these eight values are sent; the update triggers, the intervals and
            // HabilitaConfiguracaoDeContingenciaDeRede set in LimpaCampos are not among them.
            SqlParameter[] arParam = new SqlParameter[8];

            arParam[0] = new SqlParameter(TabelaBase.GetParametro("CCR_CODIGO"), Entidade.Codigo);
            arParam[1] = new SqlParameter(TabelaBase.GetParametro("CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA"), Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea);
            arParam[2] = new SqlParameter(TabelaBase.GetParametro("CCR_EXIBE_NOTIFICACAO_MONITOR"), Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor);
            // A null or non-positive email code is sent as DBNull, so the default of 0 set in
            // LimpaCampos saves the row with no email link.
            arParam[3] = new SqlParameter(TabelaBase.GetParametro("CNT_CODIGO"), Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail > 0 ? (object)Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail : DBNull.Value);
            arParam[4] = new SqlParameter(TabelaBase.GetParametro("CCR_ENVIAR_EMAIL_SUCESSO"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso);
            arParam[5] = new SqlParameter(TabelaBase.GetParametro("CCR_ENVIAR_EMAIL_FALHA"), Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha);
            arParam[6] = new SqlParameter(TabelaBase.GetParametro("CCR_TIPO_INTERVALO"), Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo);
            arParam[7] = new SqlParameter(TabelaBase.GetParametro("CCR_SIMULTANEIDADE"), Entidade.ConfiguracaoBasicaDeContingencia.Simultaneidade);
            
            return arParam;
        }

        /// <summary>
        /// Monta TO do registro.
        /// </summary>
        /// <param name="linha"></param>
        /// <returns></returns>
        private ConfiguracaoContingenciaRedeTO MontaTO(DataRow linha)
        {
            // This relies on a new TO already holding a ConfiguracaoBasicaDeContingencia instance,
            // because its fields are assigned without creating one. Fields not read here keep
            // whatever the TO starts with.
            ConfiguracaoContingenciaRedeTO to = new ConfiguracaoContingenciaRedeTO();
            to.Codigo = linha["CCR_CODIGO"].DBNullAsString();
            // A DBNull quantity becomes 0, and DBNull booleans are read through DBNullAsBoolean.
            to.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = linha["CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA"].DBNullAsShort(0);
            to.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = linha["CCR_EXIBE_NOTIFICACAO_MONITOR"].DBNullAsBoolean();
            to.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = linha["CNT_CODIGO"].DBNullAsIntNullable();
            to.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = linha["CCR_ENVIAR_EMAIL_SUCESSO"].DBNullAsBoolean();
            to.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = linha["CCR_ENVIAR_EMAIL_FALHA"].DBNullAsBoolean();
            to.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = linha["CCR_TIPO_INTERVALO"].DBNullAsBoolean();
            to.ConfiguracaoBasicaDeContingencia.Simultaneidade = linha["CCR_SIMULTANEIDADE"].DBNullAsBoolean();

            // These two values do not come from the row: the business unit is this instance's own,
            // and EmailDeAlerta is taken from ConfiguracaoEmailAlertaNegocio.SelecionaToPeloId.
            to.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            to.EmailDeAlerta = ConfiguracaoEmailAlertaNegocio.SelecionaToPeloId;

            return to;
        }

        /// <summary>
        /// Atualiza dados recebidos do banco.
        /// </summary>
        /// <param name="dados"></param>
        public override void AtualizaDados(DataSet dados)
        {
            // Only the first row becomes the current configuration; with no rows the defaults from
            // LimpaCampos apply. The update event fires in either case.
            if (dados.Tables[0].Rows.Count > 0)
            {
                DataRow drAtual = dados.Tables[0].Rows[0];
                Codigo = drAtual["CCR_CODIGO"].ToString();
                Entidade = MontaTO(drAtual);
            }
            else
            {
                LimpaCampos();
            }
            ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Método que apaga os campos da tela.
        /// </summary>
        public override void LimpaCampos()
        {
            // Limpa o constrole padrão
            Entidade.Codigo = string.Empty;

            // Configuração de contingencia
            Entidade.HabilitaConfiguracaoDeContingenciaDeRede = false;
            // The basic configuration is replaced with a new instance before the defaults are set,
            // so no values from the previous configuration remain.
            Entidade.ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1 = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo = false;
            // Defaults: a fixed interval of 30, the three variable interval times set to today's
            // date at midnight, 5 simultaneous updates, and monitor notifications plus both
            // success and failure emails turned on.
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloFixo = 30;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel1 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel2 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.IntervaloVariavel3 = DateTime.Today;
            Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = 5;
            Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = true;
            Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = 0;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = true;
            Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = true;
            Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = true;

            // Unlike the clear step in ComandaNegocio, this resets the existing entity in place;
            // it does not clear the base Codigo and raises no event.
            Entidade.NumeroUnidadeNegocio = NumeroUnidadeNegocio;

        }

        /// <summary>
        /// Carrega a configuração de contingencia vigente ao momento.
        /// </summary>
        public void CarregaConfiguracaoAtual()
        {
            // Runs the select-all query without a filter; if several rows come back, AtualizaDados
            // keeps only the first.
            AtualizaDados(Seleciona(SQLObj.QuerySelecionaTodos));
        }
    }
}
