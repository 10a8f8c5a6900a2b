/*
 * Describes a loja with contact data, connection settings and service endpoint values, plus two
 * values loaded lazily through caller-supplied delegates. EstaMarcadaComoPrincipal and
 * LojasSecundarias call their handler on first read and cache the result, so a handler must be
 * assigned before that read to take effect. Codigo, a string in the base type, is converted to an
 * int for formatting and for the handler calls. ValidaConfiguracoesDoServico checks the endpoint
 * fields and returns translated messages joined by ';'.
 */
using System;
using System.Collections.Generic;
using Alnolor.Componentes;
using static Alnolor.Componentes.CheckBanco;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    [Serializable]
    public class LojaTO: AbstractTO
    {
        /// <summary>
        /// These are tag ids passed to TraducaoAlnolor.TraduzTagCache. Each resolved text is used
        /// as a format string whose {0} receives Codigo.
        /// </summary>
        public struct CONSTANTES
        {
            public const int PROTOCOLO_OBRIGATORIO = 119714;
            public const int IP_OBRIGATORIO = 119715;
            public const int PALAVRA_CHAVE_OBRIGATORIA = 119716;
            public const int PORTA_OBRIGATORIA = 119717;
        }

        /// <summary>
        /// These delegates are assigned by the caller. While one is null, its matching property
        /// returns only what was stored through the setter.
        /// </summary>
        public VerificaTOHandler EstaMarcadaComoPrincipalHandler;
        public SelecionaTOsPorIdHandler<LojaTO> SelecionaLojasSecundariasTO;

        private Boolean? _EstaMarcadaComoPrincipal;
        private IEnumerable<LojaTO> _lojasSecundarias;
        
        private String FNome = String.Empty;
        public String Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }


        private String FEndereco = String.Empty;
        public String Endereco
        {
            get { return FEndereco; }
            set { FEndereco = value; }
        }

        private String FResponsavel = String.Empty;
        public String Responsavel
        {
            get { return FResponsavel; }
            set { FResponsavel = value; }
        }

        private TipoConexaoEnum FTipoConexao = TipoConexaoEnum.BDE;
        public TipoConexaoEnum TipoConexao
        {
            get { return FTipoConexao; }
            set { FTipoConexao = value; }
        }

        private String FStringConexaoSenhaDesmascarada = String.Empty;
        public String StringConexaoSenhaDesmascarada 
        {
            get { return FStringConexaoSenhaDesmascarada; }
            set { FStringConexaoSenhaDesmascarada = value; }
        }


        private String FCEP = String.Empty;
        public String CEP
        {
            get { return FCEP; }
            set { FCEP = value; }
        }

        private String FTelefone = String.Empty;
        public String Telefone
        {
            get { return FTelefone; }
            set { FTelefone = value; }
        }

        private String FEmail = String.Empty;
        public String Email
        {
            get { return FEmail; }
            set { FEmail = value; }
        }

        public String EnderecoIP { get; set; }

        public String PalavraChave { get; set; }

        public String UrlDoWebService { get; set; }

        public Int32? Porta { get; set; }

        public Int32? Protocolo { get; set; }

        public override String DescricaoTO
        {
            get { return FNome; }
        }

        /// <summary>
        /// Convert.ToInt32 returns 0 for a null Codigo and throws FormatException for non-numeric
        /// text. CodigoFormatado, NomeECodigo and ValidaConfiguracoesDoServico's callers through
        /// these members all inherit that behaviour.
        /// </summary>
        public Int32 CodigoInt { get { return Convert.ToInt32(Codigo); } }

        public String SharedKey { get; set; }

        public String DeviceId { get; set; }

        private DateTime? FFalhaUltimaConexao = null;
        public DateTime? FalhaUltimaConexao
        {
            get { return FFalhaUltimaConexao; }
            set { FFalhaUltimaConexao = value; }
        }

        private object tag = null;
        public object Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        public String CodigoFormatado 
        {
            get
            {
                // Pads to at least four digits: 7 gives "0007", while 12345 stays "12345".
                return CodigoInt.ToString("0000");
            }
        }

        public String NomeECodigo
        {
            get
            {
                return ObtemNomeECodigo();
            }
        }

        public String ObtemNomeECodigo()
        {
            // A code of -1 returns the text of translated tag 80 instead of code and name.
            // Otherwise code 7 with Nome "Centro" gives "0007 - Centro".
            if (CodigoInt == -1)
                return TraducaoAlnolor.TraduzTagCache(80);
            else
                return String.Format("{0} - {1}", CodigoFormatado, Nome);
        }

        public Boolean? EstaMarcadaComoPrincipal
        {
            // The handler is called only while the cached value is null, so a handler that returns
            // null is called again on every read. Assigning through the setter replaces the cache
            // and skips the handler until the value is set back to null.
            get
            {
                if (EstaMarcadaComoPrincipalHandler != null)
                    _EstaMarcadaComoPrincipal = _EstaMarcadaComoPrincipal ?? EstaMarcadaComoPrincipalHandler(Convert.ToInt32(Codigo), -1);
                
                return _EstaMarcadaComoPrincipal;
            }
            set { _EstaMarcadaComoPrincipal = value; }
        }

        public IEnumerable<LojaTO> LojasSecundarias  
        { 
            get 
            {
                // Uses the same caching as EstaMarcadaComoPrincipal. The list is loaded once and
                // reused, so changes are seen only after the setter clears it to null.
                if (SelecionaLojasSecundariasTO != null) 
                    _lojasSecundarias = _lojasSecundarias ?? SelecionaLojasSecundariasTO(Convert.ToInt32(Codigo), -1);
                                
                return _lojasSecundarias;
            }
            set { _lojasSecundarias = value; } 
        }

        /// <summary>
        /// Each missing setting appends one message, so all problems are reported in a single pass,
        /// and the method returns true only when no message was added. For example, Protocolo null
        /// and Porta 0 with the rest filled yields two messages joined as "first;second", and the
        /// method returns false.
        /// </summary>
        public Boolean ValidaConfiguracoesDoServico(out String mensagem)
        {
            mensagem = String.Empty;
            
            var resultados = new List<String>();
            if (Protocolo == null)
                resultados.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PROTOCOLO_OBRIGATORIO), Codigo));
            // A null or empty UrlDoWebService reports the IP_OBRIGATORIO message; EnderecoIP
            // itself is not checked here.
            if (UrlDoWebService == null || UrlDoWebService.Length <= 0)
                resultados.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.IP_OBRIGATORIO), Codigo));
            if (PalavraChave == null || PalavraChave.Length <= 0)
                resultados.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PALAVRA_CHAVE_OBRIGATORIA), Codigo));
            // This is a lifted comparison on Int32?, so a null Porta compares as false and is
            // checked separately.
            if (Porta == null || Porta <= 0)
                resultados.Add(String.Format(TraducaoAlnolor.TraduzTagCache(CONSTANTES.PORTA_OBRIGATORIA), Codigo));

            mensagem = String.Join(";", resultados.ToArray());

            return resultados.Count <= 0;
        }
    }
}
