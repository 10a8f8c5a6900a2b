/*
 * Gathers what an operation produces and what it can reuse: associated objects, per-type lists of
 * associated keys, errors, capacity maps, updated BalancaTO entries, and several per-type
 * Hashtable caches with matching boolean status flags. The constructor builds every collection up
 * front, so callers can index or add into them without null checks, although any setter can still
 * replace a collection. Key sets differ by collection: entity caches omit Item, association caches
 * include it, and the MGV3 association caches hold only Item and InformacaoExtra. Reading a type
 * that was not seeded through a dictionary indexer throws KeyNotFoundException.
 */
using System.Collections;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ResultadoOperacaoTO: AbstractTO
    {
        /// <summary>
        /// The null initializers here are replaced in the constructor, so after construction every
        /// collection property is non-null unless a caller assigns null through its setter.
        /// </summary>
        private List<AbstractTO> FListaAssociacao = null;
        /// <summary>
        /// Maps a data type to the string keys associated with it; the constructor seeds eleven
        /// types, each with its own empty list.
        /// </summary>
        private Dictionary<TipoDadoEnum, List<string>> FMapaEntidadesAssociadas;
        /// <summary>
        /// Holds errors as plain objects, so entries may be of any type and readers must cast them.
        /// </summary>
        private List<object> FListaErros = null;
        /// <summary>
        /// Capacity data keyed by string. LimiteDados and LimiteDadosMGV3 are separate maps that
        /// both start empty and are filled only by callers.
        /// </summary>
        private Dictionary<string, CapacidadeTO> FLimiteDados = null;        
        private Dictionary<string, CapacidadeTO> FLimiteDadosMGV3 = null;
        private Dictionary<string, BalancaTO> FListaBalancasAtualizadas = null;
        /// <summary>
        /// Each status dictionary pairs with the cache dictionary of the same name and has the same
        /// key set, and every flag starts false. No code here changes a flag when its cache table
        /// is filled, so the caller must keep the two in step.
        /// </summary>
        private Dictionary<TipoDadoEnum, bool> FStatusCacheEntidades = null;
        /// <summary>
        /// Hashtable values are untyped, so stored entries need a cast on read, and reading a
        /// missing key returns null instead of throwing.
        /// </summary>
        private Dictionary<TipoDadoEnum, Hashtable> FCacheEntidades = null;
        private Dictionary<TipoDadoEnum, bool> FStatusCacheAssociacoes = null;
        private Dictionary<TipoDadoEnum, Hashtable> FCacheAssociacoes = null;
        private Dictionary<TipoDadoEnum, bool> FStatusCacheAssociacoesMGV3 = null;
        private Dictionary<TipoDadoEnum, Hashtable> FCacheAssociacoesMGV3 = null;
        /// <summary>
        /// The outer key is an int and the inner map holds one flag per data type. It starts empty,
        /// so a caller must add the inner dictionary for an int key before setting flags under it.
        /// </summary>
        private Dictionary<int, Dictionary<TipoDadoEnum, bool>> FCacheBalancaTipoDado = null;
        /// <summary>
        /// String-to-string text cache that starts empty.
        /// </summary>
        private Dictionary<string, string> FCacheTextoIdioma = null;

        public List<AbstractTO> ListaAssociacao
        {
            get
            {
                return FListaAssociacao;
            }
            set
            {
                FListaAssociacao = value;
            }
        }

        public Dictionary<TipoDadoEnum, List<string>> MapaEntidadesAssociadas
        {
            get
            {
                return FMapaEntidadesAssociadas;
            }
            set
            {
                FMapaEntidadesAssociadas = value;
            }
        }
      

        public List<object> ListaErros
        {
            get
            {
                return FListaErros;
            }
            set
            {
                FListaErros = value;
            }
        }

        public Dictionary<string, CapacidadeTO> LimiteDados
        {
            get
            {
                return FLimiteDados;
            }
            set
            {
                FLimiteDados = value;
            }
        }

        public Dictionary<string, CapacidadeTO> LimiteDadosMGV3
        {
            get
            {
                return FLimiteDadosMGV3;
            }
            set
            {
                FLimiteDadosMGV3 = value;
            }
        }

        public Dictionary<string, BalancaTO> ListaBalancasAtualizadas 
        {
            get
            {
                return FListaBalancasAtualizadas;
            }
            set
            {
                FListaBalancasAtualizadas = value;
            }
        }

        public Dictionary<TipoDadoEnum, bool> StatusCacheEntidades
        {
            get 
            {
                return FStatusCacheEntidades;
            }
            set 
            { 
                FStatusCacheEntidades = value; 
            }
        }

        public Dictionary<TipoDadoEnum, Hashtable> CacheEntidades
        {
            get 
            { 
                return FCacheEntidades; 
            }
            set 
            {
                FCacheEntidades = value; 
            }
        }

        public Dictionary<TipoDadoEnum, bool> StatusCacheAssociacoes
        {
            get 
            {
                return FStatusCacheAssociacoes; 
            }
            set 
            { 
                FStatusCacheAssociacoes = value; 
            }
        }

        public Dictionary<TipoDadoEnum, Hashtable> CacheAssociacoes 
        {
            get 
            { 
                return FCacheAssociacoes; 
            }
            set 
            { 
                FCacheAssociacoes = value; 
            }
        }

        public Dictionary<TipoDadoEnum, bool> StatusCacheAssociacoesMGV3
        {
            get
            {
                return FStatusCacheAssociacoesMGV3;
            }
            set
            {
                FStatusCacheAssociacoesMGV3 = value;
            }
        }

        public Dictionary<TipoDadoEnum, Hashtable> CacheAssociacoesMGV3
        {
            get
            {
                return FCacheAssociacoesMGV3;
            }
            set
            {
                FCacheAssociacoesMGV3 = value;
            }
        }

        public Dictionary<int, Dictionary<TipoDadoEnum, bool>> CacheBalancaTipoDado 
        {
            get 
            {
                return FCacheBalancaTipoDado; 
            }
            set 
            { 
                FCacheBalancaTipoDado = value; 
            } 
        }

        public Dictionary<string, string> CacheTextoIdioma
        {
            get
            {
                return FCacheTextoIdioma;
            }
            set
            {
                FCacheTextoIdioma = value;
            }
        }

        public override string DescricaoTO
        {
            get { return Codigo; }
        }
        
        /// <summary>
        /// Seeds every collection. Dictionary.Add throws ArgumentException on a duplicate key, so
        /// each type is added at most once per map.
        /// </summary>
        public ResultadoOperacaoTO()
            : base()
        {
            ListaAssociacao = new List<AbstractTO>();
            MapaEntidadesAssociadas = new Dictionary<TipoDadoEnum, List<string>>();
            // Eleven types are seeded, Item first, and the same eleven are keys of
            // StatusCacheAssociacoes and CacheAssociacoes, so a type found here also has an
            // association cache slot.
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Item, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.InformacaoExtra, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.InformacaoNutricional, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Fornecedor, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Fracionador, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Conservacao, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.CampoExtra1, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.CampoExtra2, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Tara, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Imagem, new List<string>());
            MapaEntidadesAssociadas.Add(TipoDadoEnum.Som, new List<string>());
            ListaErros = new List<object>();

            LimiteDados = new Dictionary<string, CapacidadeTO>();
            LimiteDadosMGV3 = new Dictionary<string, CapacidadeTO>();
            
            ListaBalancasAtualizadas = new Dictionary<string, BalancaTO>();
            
            // Ten types are seeded, which is the association key set minus Item. So
            // StatusCacheEntidades[TipoDadoEnum.Item] or CacheEntidades[TipoDadoEnum.Item] throws
            // KeyNotFoundException; use TryGetValue or ContainsKey when the type may be Item.
            StatusCacheEntidades = new Dictionary<TipoDadoEnum, bool>();
            StatusCacheEntidades.Add(TipoDadoEnum.CampoExtra1, false);
            StatusCacheEntidades.Add(TipoDadoEnum.CampoExtra2, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Conservacao, false);
            StatusCacheEntidades.Add(TipoDadoEnum.InformacaoExtra, false);
            StatusCacheEntidades.Add(TipoDadoEnum.InformacaoNutricional, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Fornecedor, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Fracionador, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Tara, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Imagem, false);
            StatusCacheEntidades.Add(TipoDadoEnum.Som, false);
            
            // Mirrors the ten keys of StatusCacheEntidades, and each key gets its own empty
            // Hashtable, so no two types share a table.
            CacheEntidades = new Dictionary<TipoDadoEnum, Hashtable>();
            CacheEntidades.Add(TipoDadoEnum.CampoExtra1, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.CampoExtra2, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Conservacao, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.InformacaoNutricional, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Fornecedor, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Fracionador, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Tara, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Imagem, new Hashtable());
            CacheEntidades.Add(TipoDadoEnum.Som, new Hashtable());
            
            // Eleven flags including Item, all false at the start.
            StatusCacheAssociacoes = new Dictionary<TipoDadoEnum, bool>();
            StatusCacheAssociacoes.Add(TipoDadoEnum.Item, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.CampoExtra1, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.CampoExtra2, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Conservacao, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.InformacaoExtra, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.InformacaoNutricional, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Fornecedor, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Fracionador, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Tara, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Imagem, false);
            StatusCacheAssociacoes.Add(TipoDadoEnum.Som, false);
            
            // One new empty Hashtable for each key of StatusCacheAssociacoes.
            CacheAssociacoes = new Dictionary<TipoDadoEnum, Hashtable>();
            CacheAssociacoes.Add(TipoDadoEnum.Item, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.CampoExtra1, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.CampoExtra2, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Conservacao, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.InformacaoNutricional, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Fornecedor, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Fracionador, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Tara, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Imagem, new Hashtable());
            CacheAssociacoes.Add(TipoDadoEnum.Som, new Hashtable());
            
            // Only Item and InformacaoExtra are seeded for MGV3, so every other type is missing
            // from both MGV3 dictionaries. For example, CacheAssociacoesMGV3[TipoDadoEnum.Som]
            // throws KeyNotFoundException.
            StatusCacheAssociacoesMGV3 = new Dictionary<TipoDadoEnum, bool>();
            StatusCacheAssociacoesMGV3.Add(TipoDadoEnum.Item, false);
            StatusCacheAssociacoesMGV3.Add(TipoDadoEnum.InformacaoExtra, false);
            
            CacheAssociacoesMGV3 = new Dictionary<TipoDadoEnum, Hashtable>();
            CacheAssociacoesMGV3.Add(TipoDadoEnum.Item, new Hashtable());
            CacheAssociacoesMGV3.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
            
            // Starts with no int entries at all.
            CacheBalancaTipoDado = new Dictionary<int, Dictionary<TipoDadoEnum, bool>>();

            CacheTextoIdioma = new Dictionary<string, string>();
        }
    }
}
