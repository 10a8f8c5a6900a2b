using Alnolor.Componentes;

namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbLogRequisicaoAPI
    /// </summary>
    /// <remarks>Tabela que armazena os logs das requisições de API do EDS</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbLogRequisicaoAPI
            /// </summary>
            public partial class tbLogRequisicaoAPI : TabelaBase
            {
                /// <summary>
                /// Sets the table name and marks LRA_SEQUENCIAL as an identity key, so the database
                /// generates that value. It is also the field used as the table's code.
                /// </summary>
                public tbLogRequisicaoAPI()
                {
                    this.Nome = "tbLogRequisicaoAPI";
                    this.Identity = "LRA_SEQUENCIAL";
                    this.CampoCodigoTabela = this.Identity;
                    this.ChaveIdentity = true;
                }
            }
        }
    }
}
