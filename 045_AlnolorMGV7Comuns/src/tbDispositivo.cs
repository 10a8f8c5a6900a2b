/*
 * Describes tbDispositivo for TabelaBase. COMANDOS holds SQL texts that clear the stored license
 * data, read the device rows, and read one device's DIP_DATA by DIP_ID. CAMPOS names only
 * DIP_SEQUENCIAL.
 */
using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbDispositivo
    /// </summary>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Estrutura da tbDispositivo - Tabela
            /// </summary>
            public class tbDispositivo : TabelaBase
            {
                public tbDispositivo()
                {
                    this.Nome = "tbDispositivo";
                    this.Identity = "DIP_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }

                public struct CAMPOS
                {
                    public const string DIP_SEQUENCIAL = "DIP_SEQUENCIAL";
                }

                /// <summary>
                /// Estruturas das querys da tbDispositivo - Tabela
                /// </summary>
                public struct COMANDOS
                {
                    /// <summary>
                    /// There is no WHERE clause, so DIP_DADOS becomes an empty string in every row
                    /// of the table.
                    /// </summary>
                    public const string LimpaTodasInformacoesLicenca = "UPDATE [dbo].[tbDispositivo] SET DIP_DADOS = ''";
                    /// <summary>
                    /// Returns all rows and columns; any filtering by store is left to the caller.
                    /// </summary>
                    public const string ObtemLojaPorDispositivo = "SELECT * FROM tbDispositivo";
                    public const string ObtemDataInventarioPorDeviceID = "SELECT DIP_DATA FROM [dbo].[tbDispositivo] WHERE DIP_ID = @DIP_ID";

                }
            }
        }
    }
}
