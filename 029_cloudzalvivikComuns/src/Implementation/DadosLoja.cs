/*
 * Holds the settings for one store as a flat data object: a store id, a description, a
 * subscription id, a destination store id and a set of boolean flags, one per category name. Every
 * member is a private field behind a public property. Each setter assigns only when the new value
 * differs from the stored one. Nothing in the class links one property to another, so callers must
 * set each value they need, in any order.
 */
using cloud.zalvivik.comuns.Interfaces;
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.Implementation
{
    /// <summary>
    /// Derives from AbstractSerializavel with itself as the type argument. There is no constructor
    /// taking values, so an instance is built empty and then filled property by property.
    /// </summary>
    public class DadosLoja:AbstractSerializavel<DadosLoja>
    {
        /// <summary>
        /// Does nothing. Until a setter runs, ints read 0, bools read false and the string reads
        /// null, so a reader gets these defaults for any value not yet assigned.
        /// </summary>
        public DadosLoja()
        {

        }

        /// <summary>
        /// Starts at 0 and accepts any int. No check here rejects zero or negative ids.
        /// </summary>
        private int idLoja;
        public int IdLoja
        {
            get
            {
                return this.idLoja;
            }
            // The inequality guard only skips storing a value equal to the one already held. No
            // event or other side effect follows in either branch, so every setter in this class
            // ends in the same state as a plain assignment.
            set
            {
                if (this.idLoja != value)
                {
                    this.idLoja = value;
                }
            }
        }

        /// <summary>
        /// Null until set. The string != in its setter compares by value, so assigning an equal but
        /// separate string such as "Loja" over "Loja" takes the skip branch.
        /// </summary>
        private string descricaoLoja;
        public string DescricaoLoja
        {
            get
            {
                return this.descricaoLoja;
            }
            set
            {
                if (this.descricaoLoja != value)
                {
                    this.descricaoLoja = value;
                }
            }
        }

        /// <summary>
        /// Kept apart from idLoja. The two ints are stored independently and nothing here ties them
        /// together.
        /// </summary>
        private int idAssinatura;
        public int IdAssinatura
        {
            get
            {
                return this.idAssinatura;
            }
            set
            {
                if (this.idAssinatura != value)
                {
                    this.idAssinatura = value;
                }
            }
        }

        /// <summary>
        /// Independent of idLojaDestino. Turning this flag on does not require or fill a
        /// destination id, and a destination id can be set while the flag stays false.
        /// </summary>
        private bool colarDadosNovaLoja;
        public bool ColarDadosNovaLoja
        {
            get
            {
                return this.colarDadosNovaLoja;
            }
            set
            {
                if (this.colarDadosNovaLoja != value)
                {
                    this.colarDadosNovaLoja = value;
                }
            }
        }

        /// <summary>
        /// No check compares this with IdLoja, so a destination equal to the source id, for example
        /// both 5, is accepted as is.
        /// </summary>
        private int idLojaDestino;
        public int IdLojaDestino
        {
            get
            {
                return this.idLojaDestino;
            }
            set
            {
                if (this.idLojaDestino != value)
                {
                    this.idLojaDestino = value;
                }
            }
        }

        /// <summary>
        /// Begins the run of category flags that continues through TextoGenerico. Each is a
        /// separate bool, false by default, and no setter reads or changes another.
        /// </summary>
        private bool configuracaoLoja;
        public bool ConfiguracaoLoja
        {
            get
            {
                return this.configuracaoLoja;
            }
            set
            {
                if (this.configuracaoLoja != value)
                {
                    this.configuracaoLoja = value;
                }
            }
        }

        private bool departamentos;
        public bool Departamentos
        {
            get
            {
                return this.departamentos;
            }
            set
            {
                if (this.departamentos != value)
                {
                    this.departamentos = value;
                }
            }
        }

        private bool balancas;
        public bool Balancas
        {
            get
            {
                return this.balancas;
            }
            set
            {
                if (this.balancas != value)
                {
                    this.balancas = value;
                }
            }
        }


        /// <summary>
        /// Stored separately from balancas. Setting Balancas to true leaves ConfiguracaoBalancas
        /// false, and the reverse also holds.
        /// </summary>
        private bool configuracaoBalancas;
        public bool ConfiguracaoBalancas
        {
            get
            {
                return this.configuracaoBalancas;
            }
            set
            {
                if (this.configuracaoBalancas != value)
                {
                    this.configuracaoBalancas = value;
                }
            }
        }

        private bool itens;
        public bool Itens
        {
            get
            {
                return this.itens;
            }
            set
            {
                if (this.itens != value)
                {
                    this.itens = value;
                }
            }
        }

        private bool mensagens;
        public bool Mensagens
        {
            get
            {
                return this.mensagens;
            }
            set
            {
                if (this.mensagens != value)
                {
                    this.mensagens = value;
                }
            }
        }

        private bool teclado;
        public bool Teclado
        {
            get
            {
                return this.teclado;
            }
            set
            {
                if (this.teclado != value)
                {
                    this.teclado = value;
                }
            }
        }

        private bool infoExtra;
        public bool InfoExtra
        {
            get
            {
                return this.infoExtra;
            }
            set
            {
                if (this.infoExtra != value)
                {
                    this.infoExtra = value;
                }
            }
        }

        private bool infoNutricionais;
        public bool InfoNutricionais
        {
            get
            {
                return this.infoNutricionais;
            }
            set
            {
                if (this.infoNutricionais != value)
                {
                    this.infoNutricionais = value;
                }
            }
        }

        private bool taras;
        public bool Taras
        {
            get
            {
                return this.taras;
            }
            set
            {
                if (this.taras != value)
                {
                    this.taras = value;
                }
            }
        }

        private bool imagens;
        public bool Imagens
        {
            get
            {
                return this.imagens;
            }
            set
            {
                if (this.imagens != value)
                {
                    this.imagens = value;
                }
            }
        }

        private bool fornecedores;
        public bool Fornecedores
        {
            get
            {
                return this.fornecedores;
            }
            set
            {
                if (this.fornecedores != value)
                {
                    this.fornecedores = value;
                }
            }
        }

        private bool fracionadores;
        public bool Fracionadores
        {
            get
            {
                return this.fracionadores;
            }
            set
            {
                if (this.fracionadores != value)
                {
                    this.fracionadores = value;
                }
            }
        }

        private bool conservacoes;
        public bool Conservacoes
        {
            get
            {
                return this.conservacoes;
            }
            set
            {
                if (this.conservacoes != value)
                {
                    this.conservacoes = value;
                }
            }
        }

        /// <summary>
        /// Begins four numbered flags held as four distinct fields, not as a collection. Adding a
        /// fifth means another field and property, not an index.
        /// </summary>
        private bool campoExtra1;
        public bool CampoExtra1
        {
            get
            {
                return this.campoExtra1;
            }
            set
            {
                if (this.campoExtra1 != value)
                {
                    this.campoExtra1 = value;
                }
            }
        }

        private bool campoExtra2;
        public bool CampoExtra2
        {
            get
            {
                return this.campoExtra2;
            }
            set
            {
                if (this.campoExtra2 != value)
                {
                    this.campoExtra2 = value;
                }
            }
        }

        private bool campoExtra3;
        public bool CampoExtra3
        {
            get
            {
                return this.campoExtra3;
            }
            set
            {
                if (this.campoExtra3 != value)
                {
                    this.campoExtra3 = value;
                }
            }
        }

        private bool campoExtra4;
        public bool CampoExtra4
        {
            get
            {
                return this.campoExtra4;
            }
            set
            {
                if (this.campoExtra4 != value)
                {
                    this.campoExtra4 = value;
                }
            }
        }

        private bool midias;
        public bool Midias
        {
            get
            {
                return this.midias;
            }
            set
            {
                if (this.midias != value)
                {
                    this.midias = value;
                }
            }
        }

        private bool agendamentoAlertas;
        public bool AgendamentoAlertas
        {
            get
            {
                return this.agendamentoAlertas;
            }
            set
            {
                if (this.agendamentoAlertas != value)
                {
                    this.agendamentoAlertas = value;
                }
            }
        }

        /// <summary>
        /// Stored as its own bool. Setting it to true does not change any other flag, so code that
        /// expects every category to be selected must either set each flag itself or read this
        /// property and act on it.
        /// </summary>
        private bool marcarTodos;
        public bool MarcarTodos
        {
            get
            {
                return this.marcarTodos;
            }
            set
            {
                if (this.marcarTodos != value)
                {
                    this.marcarTodos = value;
                }
            }
        }

        /// <summary>
        /// The last flag in the class. It behaves like the others: false by default and independent
        /// of MarcarTodos.
        /// </summary>
        private bool textoGenerico;
        public bool TextoGenerico
        {
            get
            {
                return this.textoGenerico;
            }
            set
            {
                if (this.textoGenerico != value)
                {
                    this.textoGenerico = value;
                }
            }
        }
    }
}
