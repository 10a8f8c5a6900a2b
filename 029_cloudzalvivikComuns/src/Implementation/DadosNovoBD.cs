/*
 * Holds the values needed to describe a database: a database kind from EnumTipoBD, a database
 * name, a server and an instance, a schema and a parent schema, two login name and password pairs,
 * a subscription id, an organization schema and an external data source string. All values are
 * stored exactly as assigned. None is validated, combined or derived here.
 */
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.comuns.Interfaces;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.Implementation
{
    /// <summary>
    /// Shares the AbstractSerializavel base and the compare-then-assign setter pattern used by
    /// DadosLoja. It is built empty and filled through its properties.
    /// </summary>
    public class DadosNovoBD : AbstractSerializavel<DadosNovoBD>
    {
        public DadosNovoBD()
        {

        }

        /// <summary>
        /// An unset instance holds default(EnumTipoBD), which is the enum value with underlying
        /// number 0. A reader cannot tell that value apart from an explicit assignment of it.
        /// </summary>
        private EnumTipoBD tipoBD;
        public EnumTipoBD TipoBD
        {
            get
            {
                return this.tipoBD;
            }
            set
            {
                if (this.tipoBD != value)
                {
                    this.tipoBD = value;
                }
            }
        }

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

        /// <summary>
        /// Kept separate from schemaPai. The class does not check that they differ or that either
        /// one is non-null.
        /// </summary>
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

        private string usuario;
        public string Usuario
        {
            get
            {
                return this.usuario;
            }
            set
            {
                if (this.usuario != value)
                {
                    this.usuario = value;
                }
            }
        }

        /// <summary>
        /// Held as an ordinary string exactly as assigned. The setter does no validation, so null
        /// or an empty string is stored like any other value.
        /// </summary>
        private string senha;
        public string Senha
        {
            get
            {
                return this.senha;
            }
            set
            {
                if (this.senha != value)
                {
                    this.senha = value;
                }
            }
        }

        /// <summary>
        /// The second login pair, usuarioAdm with senhaAdm. It is independent of usuario and senha,
        /// and setting one pair does not fill the other.
        /// </summary>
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

        /// <summary>
        /// An int that is 0 when unset. The same kind of id is named IdAssinatura in DadosLoja, so
        /// mapping between the two classes has to be done by hand.
        /// </summary>
        private int assinaturaId;
        public int AssinaturaId
        {
            get
            {
                return this.assinaturaId;
            }
            set
            {
                if (this.assinaturaId != value)
                {
                    this.assinaturaId = value;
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

        /// <summary>
        /// A free-form string. Nothing here parses or checks its contents.
        /// </summary>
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
    }
}
