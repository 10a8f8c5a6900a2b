#region Using...
using System;
using System.Linq;
using static Alnolor.Componentes.CheckBanco;
using Alnolor.MGV7.Comuns.Utils;
using System.Collections.Generic;
#endregion

namespace Alnolor.MGV7.Comuns.TOs
{
    [Serializable]
    public class LojaTO : AbstractTO
    {
        public string DeviceId { get; set; }
        
        public string SharedKey { get; set; }

        #region Construtor...
        public LojaTO() { }

        #endregion

        #region Constantes...
        public struct CONSTANTES
        {
            //Mensagens de erro do cadastro do serviço WCF
            public const Int32 PROTOCOLO_OBRIGATORIO = 119714; //Loja {0} | O protocolo deve ser informado.
            public const Int32 IP_OBRIGATORIO = 119715; //Loja {0} | A propriedade Url do Webservice não foi informada.
            public const Int32 PALAVRA_CHAVE_OBRIGATORIA = 119716; //Loja {0} | O campo de Palavra Chave deve ser preenchido.
            public const Int32 PORTA_OBRIGATORIA = 119717; //Loja {0} | A porta deve ser informada.
        }
        #endregion

        #region Variáveis...
        private String FNome = String.Empty;
        private string FEndereco = String.Empty;
        private string FResponsavel = string.Empty;
        private TipoConexaoEnum FTipoConexao = TipoConexaoEnum.ADVANTAGE;
        private String FStringConexaoSenhaDesmascarada = String.Empty;
        private String FCEP = String.Empty;
        private String FTelefone = String.Empty;
        private String FEmail = string.Empty;
        private String FCnpj = String.Empty;

        /// <summary>
        ///  Armazena a última falha de conexão entre a Loja e o Host.
        ///  - Referente ao TS 37955.
        /// </summary>
        private Nullable<DateTime> FFalhaUltimaConexao;
        #endregion

        #region Propriedades...

        public String Nome { get { return FNome; } set { FNome = value; } }
        public string Endereco { get { return FEndereco; } set { FEndereco = value; } }
        public string Responsavel { get { return FResponsavel; } set { FResponsavel = value; } }
        public TipoConexaoEnum TipoConexao { get { return FTipoConexao; } set { FTipoConexao = value; } }
        public String StringConexaoSenhaDesmascarada { get { return FStringConexaoSenhaDesmascarada; } set { FStringConexaoSenhaDesmascarada = value; } }
        public String CEP { get { return FCEP; } set { FCEP = value; } }
        public String Telefone { get { return FTelefone; } set { FTelefone = value; } }
        public String Email { get { return FEmail; } set { FEmail = value; } }
        public String Cnpj { get { return FCnpj; } set { FCnpj = value; } }
        /// <summary>
        /// *.NET125
        /// </summary>
        public String EnderecoIP { get; set; }
        public String PalavraChave { get; set; }
        public String UrlDoWebService { get; set; }
        public Int32? Porta { get; set; }
        public Int32? Protocolo { get; set; }

        #endregion

        #region REGIÃO Override pois o TO de loja usa o campo codigo como string pesquisar por 'DescricaoTO' (que antes trazia o código da loja) estava chamando o assistente para exibir os dados da loja ([100396] *NERDS43 - CSA) ***...
        ///
        /// Retorna a descrição da loja. .
        ///  - *NERDS43 - CSA Criar classe LojaTO e passar a usar nas pesquisas, chamadas de assistentes e nos campos de pesquisa.
        public override String DescricaoTO
        {
            get
            {
                return FNome;
            }
        }

        #endregion

        /// <summary>
        /// retorna o codigo como inteiro para ser usado no SOM
        /// </summary>
        public Int32 CodigoInt
        {
            get { return Convert.ToInt32(this.Codigo); }
        }

        // FR190720_1 - Comuns ([723679]) - Selecionar balanças por loja no cadastro de usuários .
        public Int32 QuantidadeBalancas { get; set; }

        //FR111023_1 - [651862] - Novas configurações e tratamento para balancas TCP/IP.
        public int DipSequencial { get ; set; }

        /// <summary>
        /// *.NET39 Armazena o dia a última falha de conexão entre a Loja e o Host.
        /// - Referente ao TS 37955.
        /// </summary>
        public Nullable<DateTime> FalhaUltimaConexao
        {
            get { return FFalhaUltimaConexao; }
            set { FFalhaUltimaConexao = value; }
        }

        private Object tag;

        public Object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        /// <summary>
        /// *.NET9 - Propriedade que armazena se o Ativo do TO.
        /// </summary>
        public Boolean Ativo { get; set; } = true;

        /// <summary>
        /// FR290623-Comuns([776292]) - Exibição do Código da Loja com 4 dígitos.
        /// </summary>
        public String CodigoFormatado 
        {
            get{ return this.CodigoInt.ToString("0000"); }
        }

        /// <summary>
        /// FR290623-Comuns([776292]) - Concatenar Código da Loja e o Nome.
        /// </summary>
        public String NomeECodigo
        {
            get { return ObtemNomeECodigo(); }
        }

        /// <summary>
        /// FR290623-Comuns([776292]) - Retorna o CodigoFormatado - Nome se o CodigoInt for diferente de -1; Se tiver com CodigoInt igual a -1, retornará a tag Todas
        /// </summary>
        /// <returns></returns>
        public String ObtemNomeECodigo()
        {
            if (CodigoInt == -1)
                return TraducaoAlnolor.TraduzTagCache(80);
            else
                return $"{CodigoFormatado} - {Nome}";
        }
        
        /// <summary>
        /// FR190920_1 ([728718]) - Indica se a loja é a loja principal para o usuário a qual a mesma está sendo exibida
        /// </summary>
        public Boolean? EstaMarcadaComoPrincipal 
        {
            get
            {
                if (EstaMarcadaComoPrincipalHandler != null)
                    _EstaMarcadaComoPrincipal = _EstaMarcadaComoPrincipal ?? EstaMarcadaComoPrincipalHandler(Convert.ToInt32(Codigo));
                    
                return _EstaMarcadaComoPrincipal;
            }
            set
            {
                _EstaMarcadaComoPrincipal = value;
            }
        }

        /// <summary>
        /// FR190920_1 ([728718]) - Indica a lista de lojas secundárias para o usuário a qual a mesma está sendo exibida 
        /// </summary>
        public IEnumerable<LojaTO> LojasSecundarias 
        {
            get
            {
                if (SelecionaLojasSecundariasTO != null)
                    _lojasSecundarias = _lojasSecundarias ?? SelecionaLojasSecundariasTO(Convert.ToInt32(Codigo), CodigoInt);

                return _lojasSecundarias;
            }
            set { _lojasSecundarias = value; }
        }

        public Boolean ValidaConfiguracoesDoServico(out String mensagem)
        {
            mensagem = string.Empty;
            List<String> msgErrosList = new List<String>();

            if (Protocolo == null)
                msgErrosList.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PROTOCOLO_OBRIGATORIO), Codigo));

            if (String.IsNullOrEmpty(UrlDoWebService))
                msgErrosList.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.IP_OBRIGATORIO), Codigo));

            if (String.IsNullOrEmpty(PalavraChave))
                msgErrosList.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PALAVRA_CHAVE_OBRIGATORIA), Codigo));

            if (Porta == null || Porta <= 0)
                msgErrosList.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PORTA_OBRIGATORIA), Codigo));

            mensagem = String.Join(";", msgErrosList.ToArray());

            return msgErrosList.Count == 0;
        }

        #region campos para o funcionario
        //FR190920_1 [728718] indica que essa loja é a loja principal do usuario
        public VerificaTOHandler EstaMarcadaComoPrincipalHandler;
                
        private Nullable<Boolean> _EstaMarcadaComoPrincipal;
        //FR190920_1 [728718] indica as lojas seucndarias do usuario
        public SelecionaTOsPorIdHandler<LojaTO> SelecionaLojasSecundariasTO;
        private IEnumerable<LojaTO> _lojasSecundarias;
        #endregion
    }
}
