using System;
using System.Collections.Generic;
using static Alnolor.Componentes.CheckBanco;
using Alnolor.MIT.Comuns.Delegate;

namespace Alnolor.MIT.Comuns.TO
{
    /// <summary>
    /// Under Serializable every field is serialized, including Tag and both handler fields.
    /// Whatever they hold must be serializable as well.
    /// </summary>
    [Serializable]
    public class LojaTO : AbstractTO
    {
        /// <summary>
        /// Nome da lojaS
        /// </summary>
        private String FNome = String.Empty;

        /// <summary>
        /// Nome da lojaS
        /// </summary>
        public String Nome { get { return FNome; } set { FNome = value; } }

        /// <summary>
        /// Responsável pela lojaS
        /// </summary>
        private String FResponsavel = String.Empty;

        /// <summary>
        /// Responsável pela lojaS
        /// </summary>
        public String Responsavel { get { return FResponsavel; } set { FResponsavel = value; } }

        /// <summary>
        /// Email para contato
        /// </summary>
        private String FEmail = String.Empty;

        /// <summary>
        /// Email para contato
        /// </summary>
        public String Email { get { return FEmail; } set { FEmail = value; } }

        /// <summary>
        /// Ativa/Desativa loja
        /// </summary>
        public bool Ativo { get; set; } = true;

        /// <summary>
        /// Tipo de conexao com banco de dados
        /// </summary>
        private TipoConexaoEnum FTipoConexao = TipoConexaoEnum.SqlServer;

        /// <summary>
        /// Tipo de conexao com banco de dados
        /// </summary>
        public TipoConexaoEnum TipoConexao { get { return FTipoConexao; } set { FTipoConexao = value; } }

        /// <summary>
        /// String de conexao com a senha sem mascarar
        /// </summary>
        private String FStringConexaoSenhaDesmascarada = String.Empty;

        /// <summary>
        /// String de conexao com a senha sem mascarar
        /// </summary>
        public String StringConexaoSenhaDesmascarada { get { return FStringConexaoSenhaDesmascarada; } set { FStringConexaoSenhaDesmascarada = value; } }

        /// <summary>
        /// <see cref="AbstractTO.DescricaoTO"/>
        /// </summary>
        public override string DescricaoTO { get { return FNome; } }

        /// <summary>
        /// Obtém o código em inteiro
        /// </summary>
        public Int32 CodigoInt { get { return Convert.ToInt32(Codigo); } }

        /// <summary>
        /// Sequencial de display
        /// Utilizado pelo DIP
        /// </summary>
        public Int32 DipSequencial { get; set; }

        /// <summary>
        /// Data e hora última falha de conexão
        /// </summary>
        private DateTime? FFalhaUltimaConexao = null;

        /// <summary>
        /// Data e hora última falha de conexão
        /// </summary>
        public DateTime? FalhaUltimaConexao { get { return FFalhaUltimaConexao; } set { FFalhaUltimaConexao = value; } }


        /// <summary>
        /// Propriedade que guarda uma informação de objetivo de cada programa que utiliza este TO como lista.
        /// Seu uso deve estar vinculado com a lógica inerente ao programa, pois sua variavelidade de utilização impede de uma utilização generica.
        /// </summary>
        private object tag = null;

        public object Tag
        {
            get
            {
                return this.tag;
            }
            set
            {
                this.tag = value;
            }
        }

        /// <summary>
        /// Código formatado
        /// </summary>
        public String CodigoFormatado
        {
            get
            {
                // The code is zero-padded to four digits: "7" gives "0007", "12345" stays "12345"
                // and -1 gives "-0001". An empty Codigo makes CodigoInt throw.
                return CodigoInt.ToString("0000");
            }
        }

        /// <summary>
        /// Retorna o nome e código da loja no formato: '0001 - Nome',
        /// caso seja a loja principal retorna 'Principal'
        /// </summary>
        public string NomeECodigo => ObtemNomeECodigo();

        /// <summary>
        /// Obtém e formata o nome e código dessa TO 
        /// </summary>
        /// <returns></returns>
        public string ObtemNomeECodigo()
        {
            // Code -1 marks the main store and returns "Principal" without the name. Any other
            // code gives a form like "0007 - Centro".
            return CodigoInt == -1 ? "Principal" : $"{CodigoFormatado} - {Nome}";
        }

        private bool? _EstaMarcadaComoPrincipal = null;

        /// <summary>
        /// Indica se essa loja está marcada como principal 
        /// </summary>
        public bool? EstaMarcadaComoPrincipal
        {
            get
            {
                // The handler runs only while the cached value is null. A null answer or a missing
                // handler means it is asked again on the next read. A non-null answer is kept
                // until the setter overwrites it.
                this._EstaMarcadaComoPrincipal = this._EstaMarcadaComoPrincipal ??
                    this.EstaMarcadaComoPrincipalHandler?.Invoke(Convert.ToInt32(Codigo), -1);
                return this._EstaMarcadaComoPrincipal;
            }

            set
            {
                // Assigning null clears the cache, so the next read asks the handler again.
                this._EstaMarcadaComoPrincipal = value;
            }
        }

        /// <summary>
        /// Delegate para verificar se a loja está definida como principal por alguma constante 
        /// </summary>
        public VerificaTOHandler EstaMarcadaComoPrincipalHandler = null;

        private IEnumerable<LojaTO> _lojasSecundarias = null;

        /// <summary>
        /// Atributo com as lojas secundarias.
        /// </summary>
        public IEnumerable<LojaTO> LojasSecundarias
        {
            get
            {
                // This uses the same caching as EstaMarcadaComoPrincipal. Without a handler it
                // returns whatever was set, and a null result is requested again on the next read.
                if (this.SelecionaLojasSecundariasTO != null)
                    this._lojasSecundarias = this._lojasSecundarias ??
                        this.SelecionaLojasSecundariasTO.Invoke(Convert.ToInt32(Codigo), -1);
                return this._lojasSecundarias;
            }
            set
            {
                this._lojasSecundarias = value;
            }
        }

        /// <summary>
        /// Delegate Para selecionar lojas secundárias
        /// </summary>
        public SelecionaTOsPorIdHandler<LojaTO> SelecionaLojasSecundariasTO = null;
    }
}
