/*
 * Holds the values for updating an existing database: a database name, a server and an instance,
 * an admin login pair, a schema, a parent schema and an organization schema, a schema version, an
 * external data source and a script string. Compared with DadosNovoBD it has no EnumTipoBD, no
 * regular login pair and no subscription id, but it adds VersaoSchema and ScriptDadosOrganizacao.
 * Every value is stored as assigned, with no checks.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.Interfaces;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.Implementation
{
    /// <summary>
    /// Uses the same AbstractSerializavel base and the same compare-then-assign setters as
    /// DadosNovoBD. It is created empty and then populated.
    /// </summary>
    public class DadosUpdateBD : AbstractSerializavel<DadosUpdateBD>
    {
        public DadosUpdateBD()
        {

        }

        /// <summary>
        /// Null until assigned. The class enforces no relation between the database name, the
        /// server and the instance.
        /// </summary>
        private string banco;
        public string Banco
        {
            get
            {
                return this.banco;
            }
            set
            {
                if (this.banco != value)
                {
                    this.banco = value;
                }
            }
        }

        private string servidor;
        public string Servidor
        {
            get
            {
                return this.servidor;
            }
            set
            {
                if (this.servidor != value)
                {
                    this.servidor = value;
                }
            }
        }

        private string instancia;
        public string Instancia
        {
            get
            {
                return this.instancia;
            }
            set
            {
                if (this.instancia != value)
                {
                    this.instancia = value;
                }
            }
        }

        private string usuarioAdm;
        public string UsuarioAdm
        {
            get
            {
                return this.usuarioAdm;
            }
            set
            {
                if (this.usuarioAdm != value)
                {
                    this.usuarioAdm = value;
                }
            }
        }

        /// <summary>
        /// The only credential pair in this class. Null and empty strings are stored without
        /// complaint.
        /// </summary>
        private string senhaAdm;
        public string SenhaAdm
        {
            get
            {
                return this.senhaAdm;
            }
            set
            {
                if (this.senhaAdm != value)
                {
                    this.senhaAdm = value;
                }
            }
        }

        private string schema;
        public string Schema
        {
            get
            {
                return this.schema;
            }
            set
            {
                if (this.schema != value)
                {
                    this.schema = value;
                }
            }
        }

        private string schemaPai;
        public string SchemaPai
        {
            get
            {
                return this.schemaPai;
            }
            set
            {
                if (this.schemaPai != value)
                {
                    this.schemaPai = value;
                }
            }
        }

        /// <summary>
        /// A string, not a parsed number. Values such as "1.10" and "1.1" count as different,
        /// because the setter compares them as text by value.
        /// </summary>
        private string versaoSchema;
        public string VersaoSchema
        {
            get
            {
                return this.versaoSchema;
            }
            set
            {
                if (this.versaoSchema != value)
                {
                    this.versaoSchema = value;
                }
            }
        }

        private string schemaOrganizacao;
        public string SchemaOrganizacao
        {
            get
            {
                return this.schemaOrganizacao;
            }
            set
            {
                if (this.schemaOrganizacao != value)
                {
                    this.schemaOrganizacao = value;
                }
            }
        }

        private string fonteDadosExterna;
        public string FonteDadosExterna
        {
            get
            {
                return this.fonteDadosExterna;
            }
            set
            {
                if (this.fonteDadosExterna != value)
                {
                    this.fonteDadosExterna = value;
                }
            }
        }

        /// <summary>
        /// Stored whole as a single string. Nothing here inspects, splits or runs its contents.
        /// </summary>
        private string scriptDadosOrganizacao;
        public string ScriptDadosOrganizacao
        {
            get
            {
                return this.scriptDadosOrganizacao;
            }
            set
            {
                if (this.scriptDadosOrganizacao != value)
                {
                    this.scriptDadosOrganizacao = value;
                }
            }
        }
    }
}
