/*
 * Models contingency and replication settings for stores. ConfiguracaoBasicaDeContingenciaTO holds
 * the update triggers and the schedule, which is a fixed interval or up to three set times. It
 * compares two instances by schedule only and checks that some trigger is on; both other classes
 * create one in their constructors. ConfiguracaoContingenciaRedeTO adds a flag and lists every
 * TipoDadoEnum value as a data type. ConfiguracaoLojaPrincipalTO fetches its stores, main store
 * and alert email lazily through delegate fields the caller assigns, and converts data types and
 * ignored item fields to and from ';'-joined code strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.Componentes.Atributos;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class ConfiguracaoBasicaDeContingenciaTO
    {
        public ConfiguracaoBasicaDeContingenciaTO() { }

        public Boolean AtualizaAposCargaRemota { get; set; }
        public Boolean AtualizaAposImportacaoManualMt1 { get; set; }
        public Boolean AtualizaPorIntervalo { get; set; }
        /// <summary>
        /// Starts at 30 and is one of the five values that == compares.
        /// </summary>
        private Int16 _IntervaloFixo = 30;
        public Int16 IntervaloFixo
        {
            get { return _IntervaloFixo; }
            set { _IntervaloFixo = value; }
        }
        public DateTime DataDoUltimoAgendamento { get; set; }
        public DateTime? IntervaloVariavel1 { get; set; }
        public DateTime? IntervaloVariavel2 { get; set; }
        public DateTime? IntervaloVariavel3 { get; set; }

        public int QuantidadeAtualizacaoSimultanea { get; set; }
        public bool ExibeNotificacaoMonitor { get; set; }
        public bool EnviarEmailSucesso { get; set; }
        public bool EnviarEmailFalha { get; set; }
        public int? CodiogDoEMail { get; set; }
        private Boolean _IntevaloEstaFixo = true;
        public Boolean IntevaloEstaFixo
        {
            get { return _IntevaloEstaFixo; }
            set { _IntevaloEstaFixo = value; }
        }
        public bool AtualizaDeFormaManual { get; set; }

        public bool Simultaneidade { get; set; }

        public static bool operator ==(ConfiguracaoBasicaDeContingenciaTO x, ConfiguracaoBasicaDeContingenciaTO y)
        {
            // The Object casts make these reference comparisons; without them the operator would
            // call itself. Two nulls are equal; null against an instance is not.
            bool iguais = (Object)x == (Object)y;

            // Members are compared only when both sides are non-null and not already the same
            // reference. The triggers and email settings never affect the result.
            if ((Object)x != null && (Object)y != null)
            {
                if (!iguais)
                {
                    // These are nullable comparisons: two unset times are equal, while an unset
                    // time against a set one is not.
                    iguais = x.IntervaloFixo == y.IntervaloFixo
                        && x.IntervaloVariavel1 == y.IntervaloVariavel1
                        && x.IntervaloVariavel2 == y.IntervaloVariavel2
                        && x.IntervaloVariavel3 == y.IntervaloVariavel3
                        && x.IntevaloEstaFixo == y.IntevaloEstaFixo;
                }
            }

            return iguais;
        }

        /// <summary>
        /// Exact negation of ==, so null != null is false.
        /// </summary>
        public static bool operator !=(ConfiguracaoBasicaDeContingenciaTO x, ConfiguracaoBasicaDeContingenciaTO y)
        {
            bool iguais = x == y;

            return !iguais;
        }

        /// <summary>
        /// Always yields three entries in the order 1, 2, 3, including nulls, so callers must skip
        /// unset times.
        /// </summary>
        public IEnumerable<DateTime?> ObtemInvervalos()
        {
            yield return IntervaloVariavel1;
            yield return IntervaloVariavel2;
            yield return IntervaloVariavel3;
        }

        /// <summary>
        /// Valid when at least one of the four triggers is on. With all four false it returns
        /// false, and mensagem holds the text translated from the tag in CONSTANTES; otherwise
        /// mensagem stays empty.
        /// </summary>
        public bool ValidaEvento(out string mensagem)
        {
            mensagem = string.Empty;

            bool valido = false;

            valido = valido || AtualizaAposCargaRemota;
            valido = valido || AtualizaAposImportacaoManualMt1;
            valido = valido || AtualizaPorIntervalo;
            valido = valido || AtualizaDeFormaManual;

            if (!valido) mensagem = TraducaoAlnolor.TraduzTagCache(CONSTANTES.TAG_MENSAGEM_EVENTO, "");

            return valido;
        }

        private struct CONSTANTES
        {
            public const int TAG_MENSAGEM_EVENTO = 119721;
        }
    }
    
    [Serializable]
    public class ConfiguracaoContingenciaRedeTO : AbstractTO
    {
        /// <summary>
        /// The basic configuration is created here, so it is not null unless a caller sets it so.
        /// </summary>
        public ConfiguracaoContingenciaRedeTO()
        {
            this.ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoBasicaDeContingencia { get; set; }
        public bool HabilitaConfiguracaoDeContingenciaDeRede { get; set; }

        public override string DescricaoTO
        { get { throw new NotImplementedException(); } }


        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// Each read builds new TipoDadoTO objects, one per TipoDadoEnum value, with Codigo set to
        /// the numeric value and an empty Descricao. Nothing is cached, so changes made to the
        /// returned objects are lost on the next read.
        /// </summary>
        public IEnumerable<AbstractTO> TipoDeDados
        {
            get
            {
                return ObtemTiposDeDados();
            }
        }
       public SelecionaTOPorIdHandler<Alnolor.MGV6.Comuns.TOs.EmailAlertaTO> EmailDeAlerta = null;
        
        private IEnumerable<AbstractTO> ObtemTiposDeDados()
        {
            foreach (var item in Enum.GetValues(typeof(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum)))
            {
                var tipoDadoEnum = (Alnolor.MGV7.Comuns.Enums.TipoDadoEnum)item;

                var tipoDeDado = new TipoDadoTO()
                {
                    Descricao = string.Empty,
                    Codigo = ((int)tipoDadoEnum).ToString()
                };

                yield return tipoDeDado;
            }
        }
    }
    [Serializable]
    public class ConfiguracaoLojaPrincipalTO : AbstractTO
    {
        /// <summary>
        /// Backing list shared by Lojas and the Adicionar methods; adds go straight into it.
        /// </summary>
        List<LojaTO> _lojas;
        List<AbstractTO> _tipoDeDados;
        LojaTO _loja;
        EmailAlertaTO _email;

        private struct CONSTANTES
        {
            public const string LOJAS_NAO_PODEM_SER_NULAS = "Lojas informadas estão nulas.";
            public const string LOJA_NAO_PODE_SER_NULA = "A loja não pode ser nula.";
        }
        /// <summary>
        /// Lookups supplied by the caller, keyed by a code and NumeroUnidadeNegocio. While one is
        /// null, its getter returns only what was set or added.
        /// </summary>
        public SelecionaTOsPorIdHandler<LojaTO> LojasDaConfiguracao = null;
        public SelecionaTOPorIdHandler<LojaTO> LojaPrincipal = null;
        public SelecionaTOPorIdHandler<Alnolor.MGV6.Comuns.TOs.EmailAlertaTO> EmailDeAlerta = null;
        
        public ConfiguracaoLojaPrincipalTO()
        {
            _lojas = new List<LojaTO>();
            _tipoDeDados = new List<AbstractTO>();
            this.ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
        }

        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoBasicaDeContingencia { get; set; }
        public bool HabilitaReplicacaoViaLojaPrincipal { get; set; }
        public int CodigoDaLojaPrincipal { get; set; }
        public string CamposParaIgnorarNoItem { get; set; }

        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

        public IEnumerable<LojaTO> Lojas
        {
            get
            {
                // Loads only when the list is empty. Stores added through Adicionar before the
                // first read therefore stop the load, and an empty result makes every later read
                // call the delegate again. Codigo goes through Convert.ToInt32, so a non-numeric
                // Codigo throws FormatException.
                if ( LojasDaConfiguracao != null)
                {
                    if (_lojas == null || _lojas.Count == 0) 
                        _lojas = LojasDaConfiguracao(Convert.ToInt32(this.Codigo), this.NumeroUnidadeNegocio).ToList();
                }

                return _lojas;
            }
            set
            {
                // A null value becomes an empty list; otherwise the sequence is copied into a new
                // list.
                if (value == null) _lojas = new List<LojaTO>();
                else _lojas = value.ToList();
            }
        }

        public LojaTO Loja
        {
            get
            {
                // Once _loja holds a store, whether from the delegate or the setter, the delegate
                // is not called again. A null result is retried on the next read.
                if (LojaPrincipal != null)
                    _loja = _loja ?? LojaPrincipal(this.CodigoDaLojaPrincipal, this.NumeroUnidadeNegocio);

                return _loja;
            }
            set { _loja = value; }
        }

        public EmailAlertaTO Email
        {
            get
            {
                if (EmailDeAlerta != null)
                {
                    // An unset CodiogDoEMail is passed as 0. ConfiguracaoBasicaDeContingencia must
                    // not be null here, or this throws NullReferenceException.
                    _email = _email ?? 
                        EmailDeAlerta(this.ConfiguracaoBasicaDeContingencia.CodiogDoEMail.GetValueOrDefault(),this.NumeroUnidadeNegocio);
                }

                return _email;
            }
            set
            {
                _email = value;
            }
        }

        /// <summary>
        /// A null array throws, and an empty one does nothing. Each element goes through the
        /// single-store overload, so null elements throw and duplicates are skipped.
        /// </summary>
        public void Adicionar(params LojaTO[] lojas)
        {
            if (lojas == null) throw new Exception(CONSTANTES.LOJA_NAO_PODE_SER_NULA);

            if (lojas.Any())
            {
                foreach (var item in lojas) Adicionar(item);
            }
        }

        public void Adicionar(LojaTO loja)
        {
            if (loja == null) throw new Exception(CONSTANTES.LOJA_NAO_PODE_SER_NULA);

            // A store whose Codigo is already in the list is dropped silently; adding Codigo "5"
            // twice keeps one entry.
            if (VerificaSeALojaEstaMarcadaComoPrincipal(loja))
                _lojas.Add(loja);
        }

        public void Adicionar(Action<LojaTO> actionLoja)
        {
            var loja = new LojaTO();
            // The action fills in the new store before the duplicate check, so the Codigo it sets
            // is what the check compares.
            actionLoja(loja);

            if (VerificaSeALojaEstaMarcadaComoPrincipal(loja))
                _lojas.Add(loja);
        }

        /// <summary>
        /// Returns true only when no store in _lojas has the same Codigo as loja; an empty or null
        /// list always allows the add.
        /// </summary>
        private Boolean VerificaSeALojaEstaMarcadaComoPrincipal(LojaTO loja)
        {
            var ok = true;

            if (_lojas != null && _lojas.Any())
            {
                int qt = _lojas.Where(p => p.Codigo.Equals(loja.Codigo)).Count();
                ok = qt <= 0;
            }

            return ok;
        }

        public int NumeroUnidadeNegocio { get; set; }

        /// <summary>
        /// The getter hands out the live list; the setter copies its input and turns null into an
        /// empty list.
        /// </summary>
        public IEnumerable<AbstractTO> TipoDeDados
        {
            get { return _tipoDeDados; }
            set
            {
                _tipoDeDados = new List<AbstractTO>();
                if (value != null)
                    _tipoDeDados = value.ToList();
            }
        }

        /// <summary>
        /// Compares each entry's Codigo as an integer with the enum value. For example, after
        /// TipoDeDadosString = "3;7", the value 7 gives true. A non-numeric Codigo makes
        /// Convert.ToInt32 throw.
        /// </summary>
        public bool VerificaTipo(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum tipo)
        {
            bool existeTipo = false;

            if (_tipoDeDados != null && _tipoDeDados.Any())
                existeTipo = _tipoDeDados.Where(p => Convert.ToInt32(p.Codigo) == ((int)tipo)).Count() > 0;

            return existeTipo;
        }

        /// <summary>
        /// Codes joined by ';', so codes 3 and 7 give "3;7". Setting replaces the current list, so
        /// an empty string clears it.
        /// </summary>
        public string TipoDeDadosString
        {
            get
            {
                return ConverteTipoDeDadosParaString();
            }
            set
            {
                ConverteStringParaTipoDeDados(value);
            }
        }
        
        private string ConverteTipoDeDadosParaString()
        {
            var tipo = string.Empty;

            if (this.TipoDeDados != null && this.TipoDeDados.Any())
            {
                string[] tipodados = TipoDeDados.Select(p => p.Codigo).ToArray();
                tipo = String.Join(";", tipodados);
            }

            return tipo;
        }

        private void ConverteStringParaTipoDeDados(string value)
        {
            _tipoDeDados = new List<AbstractTO>();

            if (!string.IsNullOrEmpty(value))
            {
                var codigos = value.Split(';');

                if (codigos != null && codigos.Any())
                {
                    foreach (var codigo in codigos)
                    {
                        Int32 numero;
                        // Parts that are not integers or are not defined in TipoDadoEnum are
                        // dropped silently, so "3;x;7" keeps 3 and 7 when both are defined.
                        // Descricao gets the translation of the enum value's tag attribute.
                        if (Int32.TryParse(codigo, out numero) 
                            && Enum.IsDefined(typeof(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum), numero))
                        {
                            var tipo = (Alnolor.MGV7.Comuns.Enums.TipoDadoEnum)numero;
                            var tipodado = new TipoDadoTO()
                            {
                                Descricao = TraducaoAlnolor.TraduzTagCache(LeitorAtributo.RecuperaTraducaoTagAttribute(tipo).ToString()),
                                Codigo = numero.ToString()
                            };

                            _tipoDeDados.Add(tipodado);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Faz a recuperação dos campos existentes para ignorar no arquivo texto do item.
        /// </summary>
        /// <returns></returns>
        public Dictionary<TipoDadoEnum, bool> RecuperaDicionarioCamposIgnorarItem() 
        {
            // Starts from the default dictionary, where every entry is false, and sets true for
            // each code in CamposParaIgnorarNoItem; for example, "1;30" marks 1 and 30. A code
            // outside the default list is added as a new true entry. An empty or non-numeric part,
            // such as one left by a trailing ';', makes Convert.ToInt32 throw FormatException.
            var dicSugestao = ConfiguracaoLojaPrincipalTO.RecuperaListaOpcoesIgnorarArqTextoPadrao();

            if (!String.IsNullOrEmpty(CamposParaIgnorarNoItem))
            {
                string[] codigoslinha = Metodos.NullAsString(this.CamposParaIgnorarNoItem).Split(';');
                foreach (string codLinha in codigoslinha)
                    dicSugestao[(Alnolor.MGV7.Comuns.Enums.TipoDadoEnum)Convert.ToInt32(codLinha)] = true;
            }
            
            return dicSugestao;
        }
        /// <summary>
        /// Converte uma lista de itens para ignorar no formato de string para salvar no banco de dados.
        /// </summary>
        /// <param name="dicionario"></param>
        /// <returns></returns>
        public static string ListaOpcoesIgnorarToString(Dictionary<TipoDadoEnum, bool> dicionario) 
        {
            // Inverse of the read above: only true entries are kept, in dictionary order, so {1:
            // true, 4: false, 30: true} gives "1;30" and all false gives an empty string.
            List<string> lsParams = new List<string>();
            foreach (KeyValuePair<TipoDadoEnum, bool> registro in dicionario)
                if (registro.Value)
                {
                    lsParams.Add(((int)registro.Key).ToString());
                }

            return String.Join(";", lsParams);
        }
        /// <summary>
        /// Faz a inicialização dos campos marcados para retirar do arquivo texto.
        /// </summary> 
        /// <returns></returns>
        public static Dictionary<TipoDadoEnum, bool> RecuperaListaOpcoesIgnorarArqTextoPadrao()
        {

            // These 22 codes all start as false. A new dictionary is built on every call, so
            // callers may change it freely, and a repeated code here would make Add throw
            // ArgumentException.
            var listaDefault = new int[]{19,20,21,22,23,24,25,1,4,5,6,7,8,9,
      10,11,16,17,30,34,35,36};

            var sugestao = new Dictionary<TipoDadoEnum, bool>();
            foreach(int campo in listaDefault)
                sugestao.Add((TipoDadoEnum)campo, false);

            return sugestao;
        }

    }
}
