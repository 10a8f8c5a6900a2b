/*
 * Reads and prepares the network contingency configuration stored in
 * tbConfiguracaoContingenciaRede, keyed by CCR_CODIGO, through the AbstractNegocio base. Both
 * constructors run Inicializa, which sets the table, key and connection choice and creates an
 * empty Entidade. MontaTO maps a DataRow into a ConfiguracaoContingenciaRedeTO and is used by both
 * SelecionaTOs and AtualizaDados. AtualizaDados stores the first row in Entidade, or resets it
 * with LimpaCampos, and then raises the data-updated event. ObtemParametros turns Entidade back
 * into SqlParameters named after the table's columns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns;
using static Alnolor.MGV7.Comuns.BD_SQL.Tabela;
using Alnolor.MGV7.Comuns.InterfaceNegocio;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    public class ConfiguracaoContingenciaRedeNegocio : AbstractNegocio, IConfiguracaoContingenciaRedeNegocio
    {
        
        /// <summary>
        /// Entidade de negócio que representa os dados da Configuração de Contingencia de Rede salvos no Registro
        /// </summary>
        public ConfiguracaoContingenciaRedeTO Entidade { get; set; }

        public ConfiguracaoContingenciaRedeNegocio() : base()
        {
            this.Inicializa();
        }

        /// <summary>
        /// Construtor que define o número da unidade de negócio que será utilizado
        /// </summary>
        /// <param name="numeroUnidade">Número da unidade que será utilizada</param>
        public ConfiguracaoContingenciaRedeNegocio(int numeroUnidade)
            : base(numeroUnidade)
		{
            this.Inicializa();
		}

        private void Inicializa()
		{            
            this.UtilizaConexaoMatriz = InformacoesMGV.ModoCentral; //Esta configuração SEMPRE deve estar na matriz, pois as filiais leem do banco central (matriz)
            SQLObj = new tbConfiguracaoContingenciaRede();
            Tabela = SQLObj.Nome;
            // CCR_CODIGO is the key column for this table, and AtualizaDados copies it into
            // Codigo.
            Chave = "CCR_CODIGO";
            Entidade = new ConfiguracaoContingenciaRedeTO();
        }

        /// <summary>
        /// Uses the condition "1 = 1" to list every row. A result with no tables gives an empty
        /// list.
        /// </summary>
        public override List<AbstractTO> SelecionaTOs()
        {
            var result = new List<AbstractTO>();
            DataSet ds = base.ListaRegistros(Tabela, "1 = 1");
            if (ds.Tables.Count > 0)
            {
                foreach (DataRow item in ds.Tables[0].Rows)
                {
                    result.Add(MontaTO(item));
                }
            }
            return result;
        }

        /// <summary>
        /// Only these eight columns are sent. The entity's interval times, update triggers and
        /// HabilitaConfiguracaoDeContingenciaDeRede are not included.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            // CNT_CODIGO is sent as DBNull when CodiogDoEMail is not above zero, for example the 0
            // set by LimpaCampos or a null read from the row. CCR_TIPO_INTERVALO carries
            // IntevaloEstaFixo.
            SqlParameter[] parameters = new SqlParameter[] { 
                new SqlParameter(TabelaBase.GetParametro("CCR_CODIGO"), Entidade.Codigo), 
                new SqlParameter(TabelaBase.GetParametro("CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA"), this.Entidade.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea),
                new SqlParameter(TabelaBase.GetParametro("CCR_EXIBE_NOTIFICACAO_MONITOR"), this.Entidade.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor),
                new SqlParameter(TabelaBase.GetParametro("CNT_CODIGO"), Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail > 0 ? Entidade.ConfiguracaoBasicaDeContingencia.CodiogDoEMail : (object)DBNull.Value),
                new SqlParameter(TabelaBase.GetParametro("CCR_ENVIAR_EMAIL_SUCESSO"), this.Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso),
                new SqlParameter(TabelaBase.GetParametro("CCR_ENVIAR_EMAIL_FALHA"), this.Entidade.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha),
                new SqlParameter(TabelaBase.GetParametro("CCR_TIPO_INTERVALO"), this.Entidade.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo),
                new SqlParameter(TabelaBase.GetParametro("CCR_SIMULTANEIDADE"), this.Entidade.ConfiguracaoBasicaDeContingencia.Simultaneidade)
            };

            return parameters;
        }

        /// <summary>
        /// Método que monta a entidade de negócio com que contém as informações do banco de dados
        /// </summary>
        /// <param name="linha">Linha que contém as informações do banco de dados</param>
        /// <returns>Entidade de negócio da configuração de contingência de rede</returns>
        private ConfiguracaoContingenciaRedeTO MontaTO(DataRow linha)
        {
            var item = new ConfiguracaoContingenciaRedeTO();
            item.Codigo = Metodos.DBNullAsString(linha["CCR_CODIGO"]);
            // A NULL here becomes 0, while LimpaCampos uses 5 for the same field.
            item.ConfiguracaoBasicaDeContingencia.QuantidadeAtualizacaoSimultanea = Metodos.DBNullAsShort(linha["CCR_QUANTIDADE_ATUALIZACAO_SIMULTANEA"], 0);
            item.ConfiguracaoBasicaDeContingencia.ExibeNotificacaoMonitor = Metodos.DBNullAsBoolean(linha["CCR_EXIBE_NOTIFICACAO_MONITOR"]);
            // A NULL column stays null, and ObtemParametros sends it back as DBNull because null
            // is not above zero.
            item.ConfiguracaoBasicaDeContingencia.CodiogDoEMail = Metodos.DBNullAsIntNullable(linha["CNT_CODIGO"]);
            item.ConfiguracaoBasicaDeContingencia.EnviarEmailSucesso = Metodos.DBNullAsBoolean(linha["CCR_ENVIAR_EMAIL_SUCESSO"]);
            item.ConfiguracaoBasicaDeContingencia.EnviarEmailFalha = Metodos.DBNullAsBoolean(linha["CCR_ENVIAR_EMAIL_FALHA"]);
            item.ConfiguracaoBasicaDeContingencia.IntevaloEstaFixo = Metodos.DBNullAsBoolean(linha["CCR_TIPO_INTERVALO"]);
            item.ConfiguracaoBasicaDeContingencia.Simultaneidade = Metodos.DBNullAsBoolean(linha["CCR_SIMULTANEIDADE"]);
            // The unit number comes from this business object, not from the row.
            item.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
            item.EmailDeAlerta = ConfiguracaoEmailAlertaNegocio.SelecionaToPeloId;
            return item;
        }
         
        /// <summary>
        /// Only the first row of the first table is used and any other rows are ignored. The
        /// DataSet must contain at least one table, because Tables[0] is read without a check.
        /// </summary>
        public override void AtualizaDados(DataSet dados)
        {
            if (dados.Tables[0].Rows.Count > 0)
            {
                // Atualizar dados. Chamar método específico para atualizar os dados anteriores do objeto.
                DataRow row = dados.Tables[0].Rows[0];

                this.Codigo = row["CCR_CODIGO"].ToString();

                // MontaTO returns a new entity, so any reference held to the previous Entidade no
                // longer reflects the loaded data.
                Entidade = MontaTO(row);
            }
            else
            {
                this.LimpaCampos();
            }
            this.ChamaEventoDadoAtualizado();
        }

        /// <summary>
        /// Resets the current Entidade in place: fixed interval 30, today's date for the three
        /// variable times, 5 simultaneous updates, monitor notification and both e-mail flags on,
        /// and e-mail code 0, which ObtemParametros sends as DBNull.
        /// </summary>
        public override void LimpaCampos()
        {
            Entidade.Codigo = string.Empty;
            Entidade.HabilitaConfiguracaoDeContingenciaDeRede = false;
            Entidade.ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();           
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposCargaRemota = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaAposImportacaoManualMt1 = false;
            Entidade.ConfiguracaoBasicaDeContingencia.AtualizaPorIntervalo = false;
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
            Entidade.NumeroUnidadeNegocio = NumeroUnidadeNegocio;
        }

        /// <summary>
        /// Runs the table's select-all query and passes the result to AtualizaDados, so Entidade
        /// ends up as the first row returned, or the defaults when there are no rows.
        /// </summary>
        public void CarregaConfiguracaoAtual()
        {
            this.AtualizaDados(Seleciona(SQLObj.QuerySelecionaTodos));
        }

    }
}
