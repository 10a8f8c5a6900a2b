/*
 * Names the tbFilaComunicacao table and two of its columns. The name is kept in a static field
 * read through the type, and the constructor sets none of the inherited TabelaBase members.
 */
using System;
using Alnolor.Componentes;


namespace Alnolor.MGV7.Comuns
{
    /// <summary>
    /// Classe que representa a tabela tbFilaComunicacao
    /// </summary>
    /// <remarks>Tabela do PollDoMovimento.</remarks>
    public partial class BD_SQL
    {
        public partial class Tabela
        {
            /// <summary>
            /// Tabela tbFilaComunicacao
            /// </summary>
            public class tbFilaComunicacao : TabelaBase
            {
                public tbFilaComunicacao()
                {
                }
                /// <summary>
                /// The field is static and writable, so all readers share one value.
                /// </summary>
                public static String Nome = "tbFilaComunicacao";
                public partial struct CAMPOS
                {
                    public const String ECO_CODIGO = "ECO_CODIGO";
                    public const String FLC_DATA = "FLC_DATA";
                }


            }
        }
    }
}
