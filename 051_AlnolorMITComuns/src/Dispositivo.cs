/*
 * Reads the principal device record from the central MIT7_CENTRAL database and provides the column
 * parameters for the inherited record operations on the device table. Both public read methods run
 * the same batch on a connection opened to master. The batch switches to MIT7_CENTRAL, selects
 * rows with DIP_ID_PRINCIPAL = 1 and switches back to the configured database. Only the first
 * returned row is used. Any exception is logged and swallowed, so callers receive default values
 * instead of an error.
 */
using static Alnolor.MIT.Comuns.BD_SQL.Tabela;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;
using Alnolor.Componentes;
using Alnolor.Componentes.Logger;
using Alnolor.MIT.Comuns.Enumerates;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns
{
    public class Dispositivo : CadastroBaseMIT
    {
        /// <summary>
        /// Backing field for Instancia, filled on first access and reused afterwards.
        /// </summary>
        private static Dispositivo instancia;
        public DispositivoVO Entidade { get; set; }
        public override event EventHandler OnCadastroVazio;
        public override event EventHandler OnDadoAtualizado;
        public override event EventHandler OnErroCadastro;

        /// <summary>
        /// Sets the table name from tbDispositivo and the key column; the overridden members work
        /// from these values.
        /// </summary>
        public Dispositivo()
        {
            this.Entidade = new DispositivoVO();
            this.Tabela = new tbDispositivo().Nome;
            this.Chave = "DIP_SEQUENCIAL";
        }

        /// <summary>
        /// Creates one shared Dispositivo on the first read and returns that same object on later
        /// reads.
        /// </summary>
        public static Dispositivo Instancia
        {
            get
            {
                if (instancia == null)
                    instancia = new Dispositivo();

                return instancia;
            }
        }
        /// <summary>
        /// Returns the integer in the second underscore-separated segment of the principal DIP_ID,
        /// so "ABC_42_x" yields 42. Returns 0 with Producao when no row comes back. It does the
        /// same when DIP_ID has no underscore or the segment is not numeric, because ambienteCloud
        /// is only assigned after the number parses.
        /// </summary>
        public int GetAssinaturaEAmbienteAssinaturaPrincipal(out EnumTipoUrlCloud ambienteCloud)
        {
            int assinatura = 0;
            ambienteCloud = EnumTipoUrlCloud.Producao;

            try
            {
                var checkBanco = new CheckBanco();
                // busca os dados fora do banco da assinatura atual (MIT7_CENTRAL)
                var stringQueryDadosBancoDispostivo = string.Format("use MIT7_CENTRAL; SELECT * FROM tbDispositivo WHERE DIP_ID_PRINCIPAL = 1 use {0};", DelimitaNomeBanco(checkBanco.BancoConfigurado));
                using (SqlConnection conn = new SqlConnection(PegaConnectionStringMaster()))
                {
                    conn.Open();
                    using (SqlCommand comandSQL = new SqlCommand(stringQueryDadosBancoDispostivo, conn))
                    {
                        DataTable DT = new DataTable();
                        comandSQL.ExecuteNonQuery();
                        using (SqlDataAdapter dataAdap = new SqlDataAdapter(comandSQL))
                        {
                            // Fill runs the batch on the already open connection and loads the
                            // rows returned by the SELECT into DT.
                            dataAdap.Fill(DT);
                        }
                        if (DT.Rows.Count > 0)
                        {
                            string assinaturaTxt = DT.Rows[0]["DIP_ID"].ToString();
                            string ambienteTxt = DT.Rows[0]["DIP_AMBIENTE"].ToString();
                            string[] vetorAssinatura = assinaturaTxt.Split('_');
                            assinatura = Convert.ToInt32(vetorAssinatura[1]);
                            // Maps the stored DIP_AMBIENTE text to the enum through
                            // ObtemAmbienteCloud.
                            ambienteCloud = ObtemAmbienteCloud(ambienteTxt);
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged; the method still returns the defaults set
                // at the top.
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Critica, "");
            }

            return assinatura;
        }

        /// <summary>
        /// Returns the raw DIP_ID of the first principal row, or an empty string when there is no
        /// row or when an error is logged.
        /// </summary>
        public string GetDeviceId()
        {
            string DIP_ID = "";

            try
            {
                var checkBanco = new CheckBanco();
                // busca os dados fora do banco da assinatura atual (MIT7_CENTRAL)
                var stringQueryDadosBancoDispostivo = string.Format("use MIT7_CENTRAL; SELECT * FROM tbDispositivo WHERE DIP_ID_PRINCIPAL = 1 use {0};", DelimitaNomeBanco(checkBanco.BancoConfigurado));
                using (SqlConnection conn = new SqlConnection(PegaConnectionStringMaster()))
                {
                    conn.Open();
                    using (SqlCommand comandSQL = new SqlCommand(stringQueryDadosBancoDispostivo, conn))
                    {
                        DataTable DT = new DataTable();
                        comandSQL.ExecuteNonQuery();
                        using (SqlDataAdapter dataAdap = new SqlDataAdapter(comandSQL))
                        {
                            dataAdap.Fill(DT);
                        }
                        if (DT.Rows.Count > 0)
                        {
                            DIP_ID = (DT.Rows[0]["DIP_ID"].ToString());
                        }
                    }
                    conn.Close();
                }
            }
            catch (Exception ex)
            {
                LoggerApp.GeraLogTXT(MethodBase.GetCurrentMethod().Name, ex.Message, CategoriaLogAplicacao.Critica, "");
            }

            return DIP_ID;
        }

        /// <summary>
        /// Matches exactly and case-sensitively, so "Dev", an empty string or null all fall to the
        /// default Producao.
        /// </summary>
        private EnumTipoUrlCloud ObtemAmbienteCloud(string ambiente)
        {
            switch (ambiente)
            {
                case "develop":
                case "dev":
                case "development":
                    return EnumTipoUrlCloud.Desenvolvimento;
                case "homolog":
                    return EnumTipoUrlCloud.Homolog;
                default:
                    return EnumTipoUrlCloud.Producao;
            }
        }

        /// <summary>
        /// Builds one parameter per device column from Entidade, with names obtained through
        /// TabelaBase.GetParametro. If a column is added, the array size of 15 and the indices must
        /// be changed together.
        /// </summary>
        protected override SqlParameter[] ObtemParametros()
        {
            SqlParameter[] parametros = new SqlParameter[15];
            parametros[0] = new SqlParameter(TabelaBase.GetParametro("DIP_SEQUENCIAL"), Entidade.Sequencial);
            parametros[1] = new SqlParameter(TabelaBase.GetParametro("DIP_CODIGO"), Entidade.Codigo);
            parametros[2] = new SqlParameter(TabelaBase.GetParametro("DIP_ID"), Entidade.DispositivoId);
            parametros[3] = new SqlParameter(TabelaBase.GetParametro("DIP_CHAVE"), Entidade.Chave);
            parametros[4] = new SqlParameter(TabelaBase.GetParametro("DIP_SEQUENCIAL_PAI"), Entidade.DispositivoIdPai);
            parametros[5] = new SqlParameter(TabelaBase.GetParametro("DIP_ID_PRINCIPAL"), Entidade.IdPrincipal);
            parametros[6] = new SqlParameter(TabelaBase.GetParametro("DIP_SITUACAO"), Entidade.Situacao);
            parametros[7] = new SqlParameter(TabelaBase.GetParametro("DIP_TIPO_DISPOSITIVO"), Entidade.TipoDispositivo);
            parametros[8] = new SqlParameter(TabelaBase.GetParametro("DIP_ESTADO"), Entidade.Estado);
            parametros[9] = new SqlParameter(TabelaBase.GetParametro("DIP_FREQUENCIA"), Entidade.Frequencia);
            parametros[10] = new SqlParameter(TabelaBase.GetParametro("DIP_DATA"), Entidade.Data);
            parametros[11] = new SqlParameter(TabelaBase.GetParametro("DIP_VIGENCIA"), Entidade.Vigencia);
            parametros[12] = new SqlParameter(TabelaBase.GetParametro("DIP_AMBIENTE"), Entidade.Ambiente);
            parametros[13] = new SqlParameter(TabelaBase.GetParametro("DIP_STATUS_COMUNICACAO"), Entidade.StatusComunicacao);
            parametros[14] = new SqlParameter(TabelaBase.GetParametro("DIP_DADOS"), Entidade.Dados);
            return parametros;
        }

        /// <summary>
        /// Takes the current configured connection string and changes only the Initial Catalog to
        /// master. Server and credentials are kept, so the use statements in the batch can reach
        /// both databases.
        /// </summary>
        private static string PegaConnectionStringMaster()
        {
            CheckBanco checkBanco = new CheckBanco();
            string strConnection = checkBanco.ConfiguracaoAtual();
            var connectionstring = new SqlConnectionStringBuilder(strConnection);
            connectionstring.InitialCatalog = "master";
            return connectionstring.ToString();
        }

        /// <summary>
        /// Wraps the name in square brackets and doubles any closing bracket, so "a]b" becomes
        /// "[a]]b]" and null becomes "[]".
        /// </summary>
        private static string DelimitaNomeBanco(string nomeBanco)
        {
            return "[" + (nomeBanco ?? "").Replace("]", "]]") + "]";
        }
    }
}
