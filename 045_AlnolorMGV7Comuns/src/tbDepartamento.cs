/*
 * Gives TabelaBase the tbDepartamento table name, with DPT_CODIGO as both identity and code column
 * and ChaveIdentity set to false. CAMPOS holds the four department column names. Unlike most
 * tables here, it sets no XMLPesquisa value.
 */
using System;
using Alnolor.Componentes;


namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbDepartamento
    /// </summary>
    /// <remarks>Tabela do cadastro de Departamento.</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbDepartamento
            /// </summary>
            public class tbDepartamento : TabelaBase
            {
                public tbDepartamento()
                {
                    this.Nome = "tbDepartamento";
                    this.Identity = "DPT_CODIGO";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = false;
                }
                public partial struct CAMPOS
                {
                    /// <summary>
                    /// The first three constants are typed as System.String, which is why the file
                    /// has the using System line. String and string are the same type.
                    /// </summary>
                    public const String DPT_CODIGO = "DPT_CODIGO";
                    public const String DPT_NOME = "DPT_NOME";
                    public const String DPT_DATA = "DPT_DATA";
                    public const string DPT_ATIVA_MODO_AUDITORIA = "DPT_ATIVA_MODO_AUDITORIA";
                }

                
            }
        }


    }
}
