// Type: Alnolor.MGV6.Comuns.TOs.ResultadoOperacaoTO


using System;
using System.Collections;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.Enums;


namespace Alnolor.MGV6.Comuns.TOs
{
  /// <summary>
  /// TO para encapsular operações
  /// </summary>
  public class ResultadoOperacaoTO : AbstractTO
  {
    /// <summary>
    /// The constructor gives every field below a fresh collection. Each setter stores whatever it
    /// receives, null included, so code that replaces a collection through a property decides
    /// whether later readers can index it.
    /// </summary>
    private List<AbstractTO> FListaAssociacao;
    /// <summary>
    /// The constructor seeds this map with eleven type keys, each mapped to an empty list. Reading
    /// any other key with the indexer throws KeyNotFoundException.
    /// </summary>
    private Dictionary<TipoDadoEnum, List<string>> FMapaEntidadesAssociadas;
    private List<object> FListaErros;
    /// <summary>
    /// Both capacity maps start empty and are keyed by string. LimiteDados and LimiteDadosMGV3 are
    /// separate instances, so filling one leaves the other untouched.
    /// </summary>
    private Dictionary<string, CapacidadeTO> FLimiteDados;
    private Dictionary<string, CapacidadeTO> FLimiteDadosMGV3;
    /// <summary>
    /// This map starts empty and is keyed by string. BalancaTO values are stored by reference, so a
    /// later change to a stored BalancaTO shows through this map.
    /// </summary>
    private Dictionary<string, BalancaTO> FListaBalancasAtualizadas;
    /// <summary>
    /// This map pairs with FCacheEntidades. Both get the same ten keys, Item excluded, and each
    /// flag starts false.
    /// </summary>
    private Dictionary<TipoDadoEnum, bool> FStatusCacheEntidades;
    /// <summary>
    /// The Hashtable values are non-generic, so entries come back as object and must be cast by the
    /// reader. Item is not seeded here, so CacheEntidades[TipoDadoEnum.Item] throws unless that key
    /// is added first.
    /// </summary>
    private Dictionary<TipoDadoEnum, Hashtable> FCacheEntidades;
    /// <summary>
    /// This map pairs with FCacheAssociacoes over the same eleven keys, which, unlike the entity
    /// caches, include Item.
    /// </summary>
    private Dictionary<TipoDadoEnum, bool> FStatusCacheAssociacoes;
    private Dictionary<TipoDadoEnum, Hashtable> FCacheAssociacoes;
    /// <summary>
    /// The MGV3 association status and cache hold only Item and InformacaoExtra, so any other type
    /// key must be added before it is read.
    /// </summary>
    private Dictionary<TipoDadoEnum, bool> FStatusCacheAssociacoesMGV3;
    private Dictionary<TipoDadoEnum, Hashtable> FCacheAssociacoesMGV3;
    /// <summary>
    /// This map starts with no int keys and no inner maps. An inner map exists for a key only once
    /// something adds it, so a lookup of an absent key by indexer throws; ContainsKey or
    /// TryGetValue avoid that.
    /// </summary>
    private Dictionary<int, Dictionary<TipoDadoEnum, bool>> FCacheBalancaTipoDado;
    /// <summary>
    /// This map starts empty. String keys use the default comparer, which is ordinal and
    /// case-sensitive.
    /// </summary>
    private Dictionary<string, string> FCacheTextoIdioma;

    /// <summary>
    /// Lista à ser associada ao serviço
    /// </summary>
    public List<AbstractTO> ListaAssociacao
    {
      // Returns the stored list itself, not a copy, so adding to or clearing the result changes
      // this object.
      get
      {
        return this.FListaAssociacao;
      }
      set
      {
        this.FListaAssociacao = value;
      }
    }

    /// <summary>
    /// Lista das entidades que estão associadas a outra comprometendo sua exclusão
    /// </summary>
    public Dictionary<TipoDadoEnum, List<string>> MapaEntidadesAssociadas
    {
      get
      {
        return this.FMapaEntidadesAssociadas;
      }
      // Replacing the map drops the eleven seeded keys unless the new map also has them.
      set
      {
        this.FMapaEntidadesAssociadas = value;
      }
    }

    /// <summary>
    /// Lista de erros
    /// </summary>
    public List<object> ListaErros
    {
      get
      {
        return this.FListaErros;
      }
      // Entries are typed as object, so the list can hold errors of any type and readers must test
      // or cast each one.
      set
      {
        this.FListaErros = value;
      }
    }

    /// <summary>
    /// Mapa de limite de dados
    /// </summary>
    public Dictionary<string, CapacidadeTO> LimiteDados
    {
      get
      {
        return this.FLimiteDados;
      }
      // Assigning null here leaves LimiteDados null, and the next indexer or Add call on it throws
      // NullReferenceException.
      set
      {
        this.FLimiteDados = value;
      }
    }

    /// <summary>
    /// Mapa de limite de dados MGV3
    /// </summary>
    public Dictionary<string, CapacidadeTO> LimiteDadosMGV3
    {
      get
      {
        return this.FLimiteDadosMGV3;
      }
      set
      {
        this.FLimiteDadosMGV3 = value;
      }
    }

    /// <summary>
    /// Lista de balanças atualizadas
    /// </summary>
    public Dictionary<string, BalancaTO> ListaBalancasAtualizadas
    {
      get
      {
        return this.FListaBalancasAtualizadas;
      }
      set
      {
        this.FListaBalancasAtualizadas = value;
      }
    }

    /// <summary>
    /// Lista dos status de cache das entidades
    /// </summary>
    public Dictionary<TipoDadoEnum, bool> StatusCacheEntidades
    {
      get
      {
        return this.FStatusCacheEntidades;
      }
      set
      {
        this.FStatusCacheEntidades = value;
      }
    }

    /// <summary>
    /// Lista do cache de entidades
    /// </summary>
    public Dictionary<TipoDadoEnum, Hashtable> CacheEntidades
    {
      get
      {
        return this.FCacheEntidades;
      }
      set
      {
        this.FCacheEntidades = value;
      }
    }

    /// <summary>
    /// Lista dos status de cache das associações
    /// </summary>
    public Dictionary<TipoDadoEnum, bool> StatusCacheAssociacoes
    {
      get
      {
        return this.FStatusCacheAssociacoes;
      }
      // Assigning a new dictionary here does not update CacheAssociacoes, so a status map and its
      // cache fall out of step if only one of them is replaced.
      set
      {
        this.FStatusCacheAssociacoes = value;
      }
    }

    /// <summary>
    /// Lista do cache de associações
    /// </summary>
    public Dictionary<TipoDadoEnum, Hashtable> CacheAssociacoes
    {
      get
      {
        return this.FCacheAssociacoes;
      }
      set
      {
        this.FCacheAssociacoes = value;
      }
    }

    /// <summary>
    /// Lista dos status de cache das associações da MGV3
    /// </summary>
    public Dictionary<TipoDadoEnum, bool> StatusCacheAssociacoesMGV3
    {
      get
      {
        return this.FStatusCacheAssociacoesMGV3;
      }
      set
      {
        this.FStatusCacheAssociacoesMGV3 = value;
      }
    }

    /// <summary>
    /// Lista do cache de associações da MGV3
    /// </summary>
    public Dictionary<TipoDadoEnum, Hashtable> CacheAssociacoesMGV3
    {
      get
      {
        return this.FCacheAssociacoesMGV3;
      }
      set
      {
        this.FCacheAssociacoesMGV3 = value;
      }
    }

    /// <summary>
    /// Lista do cache de balanca tipo dado
    /// </summary>
    public Dictionary<int, Dictionary<TipoDadoEnum, bool>> CacheBalancaTipoDado
    {
      get
      {
        return this.FCacheBalancaTipoDado;
      }
      set
      {
        this.FCacheBalancaTipoDado = value;
      }
    }

    /// <summary>
    /// Add rejects a duplicate key with ArgumentException, while the indexer overwrites the
    /// existing value.
    /// </summary>
    public Dictionary<string, string> CacheTextoIdioma
    {
      get
      {
        return this.FCacheTextoIdioma;
      }
      set
      {
        this.FCacheTextoIdioma = value;
      }
    }

    /// <summary>
    /// Returns the inherited Codigo unchanged, with no formatting.
    /// </summary>
    public override string DescricaoTO
    {
      get
      {
        return this.Codigo;
      }
    }

    /// <summary>
    /// Builds every collection through its property setter, which only assigns the field. Each
    /// Dictionary is created before its Add calls, and each key is added once, since a second Add
    /// of the same key would throw ArgumentException. After construction StatusCacheEntidades has
    /// 10 false entries, StatusCacheAssociacoes has 11, StatusCacheAssociacoesMGV3 has 2, and
    /// CacheBalancaTipoDado and CacheTextoIdioma have 0.
    /// </summary>
    public ResultadoOperacaoTO()
    {
      this.ListaAssociacao = new List<AbstractTO>();
      this.MapaEntidadesAssociadas = new Dictionary<TipoDadoEnum, List<string>>();
      // The keys here are added in a different order than in the cache blocks below, but
      // Dictionary lookups do not depend on insertion order.
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Item, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.InformacaoExtra, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.InformacaoNutricional, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Fornecedor, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Fracionador, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Conservacao, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.CampoExtra1, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.CampoExtra2, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Tara, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Imagem, new List<string>());
      this.MapaEntidadesAssociadas.Add(TipoDadoEnum.Som, new List<string>());
      this.ListaErros = new List<object>();
      this.LimiteDados = new Dictionary<string, CapacidadeTO>();
      this.LimiteDadosMGV3 = new Dictionary<string, CapacidadeTO>();
      this.ListaBalancasAtualizadas = new Dictionary<string, BalancaTO>();
      this.StatusCacheEntidades = new Dictionary<TipoDadoEnum, bool>();
      this.StatusCacheEntidades.Add(TipoDadoEnum.CampoExtra1, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.CampoExtra2, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Conservacao, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.InformacaoExtra, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.InformacaoNutricional, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Fornecedor, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Fracionador, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Tara, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Imagem, false);
      this.StatusCacheEntidades.Add(TipoDadoEnum.Som, false);
      this.CacheEntidades = new Dictionary<TipoDadoEnum, Hashtable>();
      this.CacheEntidades.Add(TipoDadoEnum.CampoExtra1, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.CampoExtra2, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Conservacao, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.InformacaoNutricional, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Fornecedor, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Fracionador, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Tara, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Imagem, new Hashtable());
      this.CacheEntidades.Add(TipoDadoEnum.Som, new Hashtable());
      this.StatusCacheAssociacoes = new Dictionary<TipoDadoEnum, bool>();
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Item, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.CampoExtra1, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.CampoExtra2, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Conservacao, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.InformacaoExtra, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.InformacaoNutricional, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Fornecedor, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Fracionador, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Tara, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Imagem, false);
      this.StatusCacheAssociacoes.Add(TipoDadoEnum.Som, false);
      this.CacheAssociacoes = new Dictionary<TipoDadoEnum, Hashtable>();
      this.CacheAssociacoes.Add(TipoDadoEnum.Item, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.CampoExtra1, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.CampoExtra2, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Conservacao, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.InformacaoNutricional, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Fornecedor, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Fracionador, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Tara, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Imagem, new Hashtable());
      this.CacheAssociacoes.Add(TipoDadoEnum.Som, new Hashtable());
      this.StatusCacheAssociacoesMGV3 = new Dictionary<TipoDadoEnum, bool>();
      this.StatusCacheAssociacoesMGV3.Add(TipoDadoEnum.Item, false);
      this.StatusCacheAssociacoesMGV3.Add(TipoDadoEnum.InformacaoExtra, false);
      this.CacheAssociacoesMGV3 = new Dictionary<TipoDadoEnum, Hashtable>();
      this.CacheAssociacoesMGV3.Add(TipoDadoEnum.Item, new Hashtable());
      this.CacheAssociacoesMGV3.Add(TipoDadoEnum.InformacaoExtra, new Hashtable());
      // The last two maps are created empty, with no keys seeded.
      this.CacheBalancaTipoDado = new Dictionary<int, Dictionary<TipoDadoEnum, bool>>();
      this.CacheTextoIdioma = new Dictionary<string, string>();
    }
  }
}
