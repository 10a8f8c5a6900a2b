/*
 * Carries pending scale load data between the server and the importer. PendingReport bundles a
 * server id, the application configuration and three maps of pending entries. PendingEntry holds
 * the scale id and latest raw message for one key. Both are plain holders with no checks, and
 * setters store references as given, so a report shares its maps with whoever built them.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

/// <summary>
/// Each getter returns the map passed to its setter, or null if none was set. The maps hold
/// specific items, department/group items and product codes, in that order.
/// </summary>
internal sealed class PendingReport
{
    #region Propriedade Privadas

    public int GetServerId()
    {
        return _idServerId;
    }

    public void SetServerId(int value)
    {
        _idServerId = value;
    }

    public ConfiguracaoAplicacaoTO GetConfig()
    {
        return FConfiguracaoAplicacao;
    }

    public void SetConfig(ConfiguracaoAplicacaoTO value)
    {
        FConfiguracaoAplicacao = value;
    }

    public Dictionary<string, PendingEntry> GetPendingItems()
    {
        return _listaItensEspecifico;
    }

    public void SetPendingItems(Dictionary<string, PendingEntry> value)
    {
        _listaItensEspecifico = value;
    }

    public Dictionary<string, PendingEntry> GetPendingPrices()
    {
        return _listaItensDepartamento;
    }

    public void SetPendingPrices(Dictionary<string, PendingEntry> value)
    {
        _listaItensDepartamento = value;
    }

    public Dictionary<string, PendingEntry> GetPendingCodes()
    {
        return _listaItensProdutoBalanca;
    }

    public void SetPendingCodes(Dictionary<string, PendingEntry> value)
    {
        _listaItensProdutoBalanca = value;
    }

    #endregion Propriedade Privadas

    #region Variaveis Privadas

    private int _idServerId;
    private ConfiguracaoAplicacaoTO FConfiguracaoAplicacao;
    private Dictionary<string, PendingEntry> _listaItensEspecifico;
    private Dictionary<string, PendingEntry> _listaItensDepartamento;
    private Dictionary<string, PendingEntry> _listaItensProdutoBalanca;

    #endregion Variaveis Privadas
}

/// <summary>
/// State of one pending key; both fields are overwritten in place when a newer message for the same
/// key arrives.
/// </summary>
internal sealed class PendingEntry
{
    #region Propriedades

    public int GetBalanceId()
    {
        return _balanca;
    }

    public void SetBalanceId(int value)
    {
        _balanca = value;
    }

    public string GetMessage()
    {
        return _item;
    }

    public void SetMessage(string value)
    {
        _item = value;
    }

    #endregion Propriedades

    #region Construtores e Destrutores

    public PendingEntry(int balanca, string item)
    {
        SetBalanceId(balanca);
        SetMessage(item);
    }

    #endregion Construtores e Destrutores

    #region Variaveis Privadas

    private int _balanca;
    private string _item;

    #endregion Variaveis Privadas
}
