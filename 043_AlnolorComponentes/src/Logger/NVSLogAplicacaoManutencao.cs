using System.Data.SqlClient;

namespace Alnolor.Componentes.Logger
{
    /// <summary>
    /// Dados da aplicação gravados com cada log e limpeza dos logs antigos.
    /// </summary>
    public partial class NVSLogAplicacao
    {
        /// <summary>Nome da aplicação gravado em Log_NomeApp.</summary>
        public static string NomeAplicacao
        {
            get { return NomeAplicacaoFiltrarLog; }
            set { NomeAplicacaoFiltrarLog = value ?? string.Empty; }
        }

        /// <summary>Versão da aplicação gravada em Log_VersaoAPP.</summary>
        public static string VersaoApp
        {
            get { return VersaoAplicacaoFiltrarLog; }
            set { VersaoAplicacaoFiltrarLog = value ?? string.Empty; }
        }

        /// <summary>Quando verdadeiro, cada log gravado apaga os que passam de QtdeMaximaRegistrosManterLog.</summary>
        public static bool RealizaLimpezaLogsAoLogar { get; set; }

        public static int QtdeMaximaRegistrosManterLog { get; set; } = 300000;

        /// <summary>Apaga os logs mais antigos, mantendo os últimos qtdeMaximaRegistrosParaManter.</summary>
        public void ApagarLogs(int qtdeMaximaRegistrosParaManter)
        {
            try
            {
                AbreConexao();
                using (SqlCommand comando = new SqlCommand(
                    "DELETE FROM Log_Aplicacao WHERE Log_Sequencial NOT IN (SELECT TOP (@Manter) Log_Sequencial FROM Log_Aplicacao ORDER BY Log_Sequencial DESC)", Conexao))
                {
                    comando.Parameters.AddWithValue("@Manter", qtdeMaximaRegistrosParaManter);
                    comando.ExecuteNonQuery();
                }
            }
            finally
            {
                FechaConexao();
            }
        }
    }
}
