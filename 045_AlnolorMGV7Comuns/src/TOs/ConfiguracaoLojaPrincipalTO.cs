/*
 * Holds the main-store settings that a contingency configuration spreads to a batch of stores,
 * along with helpers that turn data-type selections to and from ";"-separated code strings. The
 * store list, the main store and the alert e-mail are loaded lazily through delegates the caller
 * assigns, each called with a key from this object and NumeroUnidadeNegocio, so delegates and keys
 * must be set before the first read. Adicionar grows the store list while keeping Codigo unique.
 * TipoDeDadosString and the Recupera/ToString method pairs convert between lists or dictionaries
 * of TipoDadoEnum and text such as "3;7".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.Componentes;
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe responsável por representar a informação da loja que será usada para estipular as regras de alteração da contigência que será distribuída no lote para as outras lojas.
    /// </summary>
    [Serializable]
    public class ConfiguracaoLojaPrincipalTO : AbstractTO
    {
        /// <summary>
        /// Loader for the participating stores, called by the Lojas getter with this object's
        /// Codigo converted to int and NumeroUnidadeNegocio; while it is null, Lojas only returns
        /// what was set or added.
        /// </summary>
        public SelecionaTOsPorIdHandler<LojaTO> LojasDaConfiguracao;

        /// <summary>
        /// Loader for the main store, called by the Loja getter with CodigoDaLojaPrincipal and
        /// NumeroUnidadeNegocio.
        /// </summary>
        public SelecionaTOPorIdHandler<LojaTO> LojaPrincipal;

        /// <summary>
        /// Loader for the alert e-mail, called by the Email getter with the e-mail code from
        /// ConfiguracaoBasicaDeContingencia.
        /// </summary>
        public SelecionaTOPorIdHandler<EmailAlertaTO> EmailDeAlerta;

        /// <summary>
        /// Backing list for Lojas; the constructor and the setter keep it non-null, and every
        /// Adicionar overload appends to it directly.
        /// </summary>
        private List<LojaTO> _lojas;

        private LojaTO _loja;

        private EmailAlertaTO _email;

        /// <summary>
        /// Backing list for TipoDeDados and TipoDeDadosString; each setter replaces it with a new
        /// list instead of changing the old one.
        /// </summary>
        private List<AbstractTO> _tipoDeDados;

        private struct CONSTANTES
        {
            public const string LOJAS_NAO_PODEM_SER_NULAS = "Lojas informadas estão nulas.";
            public const string LOJA_NAO_PODE_SER_NULA = "A loja não pode ser nula.";
        }

        /// <summary>
        /// Starts with empty lists so Adicionar and VerificaTipo work at once, and with a basic
        /// configuration so Email can read its e-mail code.
        /// </summary>
        public ConfiguracaoLojaPrincipalTO()
        {
            _lojas = new List<LojaTO>();
            _tipoDeDados = new List<AbstractTO>();
            ConfiguracaoBasicaDeContingencia = new ConfiguracaoBasicaDeContingenciaTO();
        }

        /// <summary>
        /// Entidade usada para ser distribuida entre as lojas participantes do lote de configuração de alteração de contingência.
        /// </summary>
        public ConfiguracaoBasicaDeContingenciaTO ConfiguracaoBasicaDeContingencia { get; set; }

        /// <summary>
        /// Configuração da loja para indicar se terá ou não propagação por rede para as outras lojas participantes da configuração de alteração da contingência.
        /// </summary>
        public bool HabilitaReplicacaoViaLojaPrincipal { get; set; }

        /// <summary>
        /// Key passed to LojaPrincipal the first time Loja is read.
        /// </summary>
        public int CodigoDaLojaPrincipal { get; set; }

        /// <summary>
        /// ";"-separated TipoDadoEnum codes read by RecuperaDicionarioCamposIgnorarItem;
        /// ListaOpcoesIgnorarToString produces this format.
        /// </summary>
        public string CamposParaIgnorarNoItem { get; set; }

        /// <summary>
        /// Same format, read by RecuperaDicionarioCamposParaReplicarConfiguracaoAplicacao and
        /// produced by ListaCamposParaReplicarConfiguracaoAplicacao.
        /// </summary>
        public string CamposParaReplicarConfiguracaoAplicacao { get; set; }

        public override string DescricaoTO
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// Lista de lojas que serão consideradas participantes do lote de alteração de contingência.
        /// </summary>
        public IEnumerable<LojaTO> Lojas
        {
            get
            {
                if (LojasDaConfiguracao != null)
                {
                    // Fetches only while the list is empty, so stores already set or added are
                    // never replaced, and a loader that returns no stores is called again on every
                    // read. Convert.ToInt32 turns a null Codigo into 0 and throws FormatException
                    // for text that is not a number.
                    if (_lojas == null || _lojas.Count == 0)
                    {
                        _lojas = LojasDaConfiguracao(Convert.ToInt32(Codigo), NumeroUnidadeNegocio).ToList();
                    }
                }
                return _lojas;
            }

            set
            {
                if (value != null)
                {
                    // Stores a new list built from the sequence, so later changes to the caller's
                    // collection do not reach this one.
                    _lojas = value.ToList();
                }
                else
                {
                    // Null becomes an empty list, which lets the getter load from
                    // LojasDaConfiguracao again.
                    _lojas = new List<LojaTO>();
                }
            }
        }

        /// <summary>
        /// Loja principal a qual será usada para definir as regras de aplicação da alteração de contingência que será distribuida para as outras lojas.
        /// </summary>
        public LojaTO Loja
        {
            get
            {
                if (LojaPrincipal != null)
                {
                    // Caches the first non-null result; a null result leaves the field null, so
                    // the loader is tried again on the next read. Setting Loja to null also
                    // re-enables loading.
                    _loja = _loja ?? LojaPrincipal(CodigoDaLojaPrincipal, NumeroUnidadeNegocio);
                }

                return _loja;
            }

            set
            {
                _loja = value;
            }
        }

        /// <summary>
        /// Email de alerta a qual é usado caso a configuração de alteração da contingência de rede venha a dar algum problema.
        /// </summary>
        public EmailAlertaTO Email
        {
            get
            {
                if (EmailDeAlerta != null)
                {
                    // A null e-mail code becomes 0 through GetValueOrDefault, so the loader is
                    // then called with code 0; caching works as in Loja.
                    _email = _email ?? EmailDeAlerta(ConfiguracaoBasicaDeContingencia.CodiogDoEMail.GetValueOrDefault(), NumeroUnidadeNegocio);
                }

                return _email;
            }

            set
            {
                _email = value;
            }
        }

        /// <summary>
        /// Routes each store through the single-store overload, so duplicates within the array or
        /// against the list are skipped and a null element throws. A null array throws; an empty
        /// one does nothing.
        /// </summary>
        public void Adicionar(params LojaTO[] lojas)
        {
            if (lojas == null)
            {
                throw new Exception(CONSTANTES.LOJA_NAO_PODE_SER_NULA);
            }

            if (lojas.Any())
            {
                foreach (var loja in lojas)
                {
                    Adicionar(loja);
                }
            }
        }

        public void Adicionar(LojaTO loja)
        {
            if (loja == null)
            {
                // Throws a plain Exception whose message is LOJA_NAO_PODE_SER_NULA.
                throw new Exception(CONSTANTES.LOJA_NAO_PODE_SER_NULA);
            }

            // Adds only when no listed store has the same Codigo; a duplicate is skipped without
            // any error.
            if (VerificaSeALojaEstaMarcadaComoPrincipal(loja))
            {
                _lojas.Add(loja);
            }
        }

        /// <summary>
        /// Creates a new LojaTO, lets the caller fill it, then adds it under the same Codigo
        /// uniqueness rule.
        /// </summary>
        public void Adicionar(Action<LojaTO> actionLoja)
        {
            var loja = new LojaTO();
            actionLoja(loja);

            if (VerificaSeALojaEstaMarcadaComoPrincipal(loja))
            {
                _lojas.Add(loja);
            }
        }

        /// <summary>
        /// Returns true when no store in the list has a Codigo equal to loja's, and true for an
        /// empty list. Example: with stores "5" and "8", checking "5" counts 1 match and gives
        /// false, while "6" counts 0 and gives true.
        /// </summary>
        private bool VerificaSeALojaEstaMarcadaComoPrincipal(LojaTO loja)
        {
            var valida = true;

            if (_lojas != null && _lojas.Any())
            {
                valida = _lojas.Where(p => p.Codigo.Equals(loja.Codigo)).Count() <= 0;
            }

            return valida;
        }

        public int NumeroUnidadeNegocio { get; set; }

        public IEnumerable<AbstractTO> TipoDeDados
        {
            get
            {
                return _tipoDeDados;
            }
            set
            {
                // Null leaves an empty list; any other sequence is copied into a new list.
                _tipoDeDados = new List<AbstractTO>();

                if (value != null)
                {
                    _tipoDeDados = value.ToList();
                }
            }
        }

        /// <summary>
        /// True when any entry's Codigo, converted to int, equals the enum's value; for example,
        /// entries "3" and "7" with a tipo whose value is 7 give true. An empty list gives false.
        /// Each Codigo must be numeric, as the entries built by ConverteStringParaTipoDeDados are.
        /// </summary>
        public bool VerificaTipo(TipoDadoEnum tipo)
        {
            var valida = false;

            if (_tipoDeDados != null && _tipoDeDados.Any())
            {
                valida = _tipoDeDados.Where(p => Convert.ToInt32(p.Codigo) == (int)tipo).Count() > 0;
            }

            return valida;
        }

        /// <summary>
        /// Text form of TipoDeDados: reading joins the codes, and writing rebuilds the whole list
        /// from the text.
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

        /// <summary>
        /// Joins each entry's Codigo with ";" in list order, so entries "3" and "7" give "3;7"; an
        /// empty list gives an empty string.
        /// </summary>
        private string ConverteTipoDeDadosParaString()
        {
            var resultado = string.Empty;

            if (TipoDeDados != null && TipoDeDados.Any())
            {
                var resultadoArray = TipoDeDados.Select(p => p.Codigo).ToArray();
                resultado = string.Join(";", resultadoArray);
            }

            return resultado;
        }

        /// <summary>
        /// Replaces the current list, so an empty string clears it. Tokens that are not numbers,
        /// or not defined in TipoDadoEnum, are silently dropped.
        /// </summary>
        private void ConverteStringParaTipoDeDados(string value)
        {
            _tipoDeDados = new List<AbstractTO>();

            if (!string.IsNullOrEmpty(value))
            {
                var arquivos = value.Split(';');

                if (arquivos != null && arquivos.Any())
                {
                    foreach (var codigo in arquivos)
                    {
                        int tipoDadoEnum;

                        // int.TryParse allows surrounding spaces and leading zeros, and Codigo is
                        // rewritten from the parsed number, so a token " 07" is stored as "7" when
                        // 7 is defined in TipoDadoEnum.
                        if (int.TryParse(codigo, out tipoDadoEnum) && Enum.IsDefined(typeof(TipoDadoEnum), tipoDadoEnum))
                        {
                            TipoDadoEnum arquivoEnumObtido = (TipoDadoEnum)tipoDadoEnum;

                            // Descricao is the translated text of the tag attribute on the enum
                            // value; Codigo keeps the number so ConverteTipoDeDadosParaString can
                            // write it back.
                            var arquivoTO = new TipoDadoTO
                            {
                                Descricao = TraducaoAlnolor.TraduzTagCache(arquivoEnumObtido.RecuperaTraducaoTagAttribute().ToString()),
                                Codigo = tipoDadoEnum.ToString()
                            };

                            _tipoDeDados.Add(arquivoTO);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Starts from RecuperaListaOpcoesIgnorarArqTextoPadrao, where every key is false, and sets
        /// true for each code in CamposParaIgnorarNoItem. The indexer adds a code outside the
        /// default set as a new true key, and the cast does not check that the code is defined.
        /// Every token must be an integer: an empty token, as from a trailing ";", makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaDicionarioCamposIgnorarItem()
        {
            var listaOpcoesIgnorarArqTextoPadrao = RecuperaListaOpcoesIgnorarArqTextoPadrao();

            if (!String.IsNullOrEmpty(CamposParaIgnorarNoItem))
            {
                var listarArquivosMarcados = CamposParaIgnorarNoItem.NullAsString().Split(';');

                foreach (var item in listarArquivosMarcados)
                {
                    listaOpcoesIgnorarArqTextoPadrao[(TipoDadoEnum)Convert.ToInt32(item)] = true;
                }
            }

            return listaOpcoesIgnorarArqTextoPadrao;
        }

        /// <summary>
        /// Same steps as RecuperaDicionarioCamposIgnorarItem, applied to the defaults from
        /// RecuperaListaCamposParaReplicarConfiguracaoAplicacao and the codes in
        /// CamposParaReplicarConfiguracaoAplicacao.
        /// </summary>
        public Dictionary<TipoDadoEnum, bool> RecuperaDicionarioCamposParaReplicarConfiguracaoAplicacao()
        {
            var listaCamposSelecionados = RecuperaListaCamposParaReplicarConfiguracaoAplicacao();

            if (!String.IsNullOrEmpty(CamposParaReplicarConfiguracaoAplicacao))
            {
                var listarCamposSelecionados = CamposParaReplicarConfiguracaoAplicacao.NullAsString().Split(';');

                foreach (var item in listarCamposSelecionados)
                {
                    listaCamposSelecionados[(TipoDadoEnum)Convert.ToInt32(item)] = true;
                }
            }

            return listaCamposSelecionados;
        }

        /// <summary>
        /// Reverses RecuperaDicionarioCamposIgnorarItem by writing the int code of each key whose
        /// value is true, joined with ";" in the dictionary's enumeration order; if every value is
        /// false the result is an empty string.
        /// </summary>
        public static string ListaOpcoesIgnorarToString(Dictionary<TipoDadoEnum, bool> dicionario)
        {
            var listaOpcoesIgnorar = new List<string>();
            foreach (var item in dicionario)
            {
                if (item.Value)
                {
                    listaOpcoesIgnorar.Add(((int)item.Key).ToString());
                }
            }

            return String.Join(";", listaOpcoesIgnorar);
        }

        /// <summary>
        /// Performs the same conversion as ListaOpcoesIgnorarToString; only the name differs.
        /// </summary>
        public static string ListaCamposParaReplicarConfiguracaoAplicacao(Dictionary<TipoDadoEnum, bool> dicionario)
        {
            var listaOpcoesIgnorar = new List<string>();
            foreach (var item in dicionario)
            {
                if (item.Value)
                {
                    listaOpcoesIgnorar.Add(((int)item.Key).ToString());
                }
            }

            return String.Join(";", listaOpcoesIgnorar);
        }

        /// <summary>
        /// Builds a new dictionary on each call with 22 keys, all false, so callers can change it
        /// without affecting others; Dictionary.Add would throw if a key were listed twice.
        /// </summary>
        public static Dictionary<TipoDadoEnum, bool> RecuperaListaOpcoesIgnorarArqTextoPadrao()
        {
            var tipoarquivoIgnorar = new TipoDadoEnum[]
                                         {
                                             TipoDadoEnum.ECF26,
                                             TipoDadoEnum.ECFIIA,
                                             TipoDadoEnum.ECF27,
                                             TipoDadoEnum.ECFX,
                                             TipoDadoEnum.ECF18,
                                             TipoDadoEnum.PMVAIRON,
                                             TipoDadoEnum.ECF7,

                                             TipoDadoEnum.CodigoDeBarrasMGVIII,
                                             TipoDadoEnum.Identificacao,
                                             TipoDadoEnum.IdC1,
                                             TipoDadoEnum.IdC2,
                                             TipoDadoEnum.IdC3,
                                             TipoDadoEnum.IdC4,
                                             TipoDadoEnum.IdC5,
                                             TipoDadoEnum.InformacoesWEB,
                                             TipoDadoEnum.LinksDaBalanca,
                                             TipoDadoEnum.Depto,
                                             TipoDadoEnum.TabelaPLUMIX,
                                             TipoDadoEnum.TaraNF,
                                             TipoDadoEnum.Grupo,
                                             TipoDadoEnum.Fornecedor,
                                             TipoDadoEnum.ListaDeCompra
                                         };

            var ignorarCampos = new Dictionary<TipoDadoEnum, bool>();
            foreach (var p in tipoarquivoIgnorar)
            {
                ignorarCampos.Add(p, false);
            }

            return ignorarCampos;
        }

        /// <summary>
        /// Builds a new dictionary on each call with 10 keys, all false, which serves as the
        /// default set for replicating application settings.
        /// </summary>
        public static Dictionary<TipoDadoEnum, bool> RecuperaListaCamposParaReplicarConfiguracaoAplicacao()
        {
            var tipoarquivoIgnorar = new TipoDadoEnum[]
                                         {
                                             TipoDadoEnum.AplicacaoScanner,
                                             TipoDadoEnum.ConfiguracaoVerificador,
                                             TipoDadoEnum.ConfiguracaoDoIOT,
                                             TipoDadoEnum.ConfiguracaoBasicaDeContingencia,
                                             TipoDadoEnum.CargaIP,
                                             TipoDadoEnum.IdiomaIMES,
                                             TipoDadoEnum.MensagensIOT,
                                             TipoDadoEnum.ListaDeCompras2,
                                             TipoDadoEnum.PropagacaoCargaContaXLoja,
                                             TipoDadoEnum.Indicadores
                                         };

            var ignorarCampos = new Dictionary<TipoDadoEnum, bool>();
            foreach (var p in tipoarquivoIgnorar)
            {
                ignorarCampos.Add(p, false);
            }

            return ignorarCampos;
        }
    }
}
