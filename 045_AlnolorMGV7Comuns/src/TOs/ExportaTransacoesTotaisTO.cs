/*
 * Carries sales totals aggregated per operator, item, sale type and day, with the date split into
 * separate day, month and year integers. Most members travel through data-contract serialization.
 * QtdeTransacoes and OperadorNomeCompleto are left out of the contract, and their backing fields
 * are marked NonSerialized, so after either kind of serialization a receiver gets 0 and null for
 * them.
 */
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.Enums;
using System.Runtime.Serialization;

namespace Alnolor.MGV7.Comuns.TOs
{
  [Serializable]
  [DataContract]
  public class ExportaTransacoesTotaisTO : AbstractTO
  {
    [DataMember]
    public int CodigoOperador { get { return codigoOperador; } set { codigoOperador = value; } }
    private int codigoOperador;

    [DataMember]
    public int CodigoItem { get { return codigoItem; } set { codigoItem = value; } }
    private int codigoItem;

    [DataMember]
    public int TipoVendaItem { get { return tipoVendaItem; } set { tipoVendaItem = value; } }
    private int tipoVendaItem;

    [DataMember]
    public int Dia { get { return dia; } set { dia = value; } }
    private int dia;

    [DataMember]
    public int Mes { get { return mes; } set { mes = value; } }
    private int mes;

    [DataMember]
    public int Ano { get { return ano; } set { ano = value; } }
    private int ano;

    /// <summary>
    /// IgnoreDataMember keeps this property out of the data contract, while NonSerialized on the
    /// backing field keeps the value out of Serializable formatting.
    /// </summary>
    [IgnoreDataMember]
    public int QtdeTransacoes { get { return qtdeTransacoes; } set { qtdeTransacoes = value; } }
    [NonSerialized]
    private int qtdeTransacoes;
    
    [IgnoreDataMember]
    public string OperadorNomeCompleto { get { return operadorNomeCompleto; } set { operadorNomeCompleto = value; } }
    [NonSerialized]
    private string operadorNomeCompleto;

    [DataMember]
    public string OperadorNome { get { return operadorNome; } set { operadorNome = value; } }
    private string operadorNome;

    [DataMember]
    public string DescricaoItem { get { return descricaoItem; } set { descricaoItem = value; } }
    private string descricaoItem;

    /// <summary>
    /// The sums are doubles, so added prices, quantities and weights can carry floating-point
    /// rounding.
    /// </summary>
    [DataMember]
    public double PrecoTotalSomado { get { return precoTotalSomado; } set { precoTotalSomado = value; } }
    private double precoTotalSomado;

    [DataMember]
    public double QtdeSomada { get { return qtdeSomada; } set { qtdeSomada = value; } }
    private double qtdeSomada;

    [DataMember]
    public double PesoSomado { get { return pesoSomado; } set { pesoSomado = value; } }
    private double pesoSomado;

    /// <summary>
    /// Returns DescricaoItem, which stays null until it is assigned.
    /// </summary>
    [IgnoreDataMember]
    public override string DescricaoTO
    {
        get { return this.DescricaoItem; }
    }
  }
}
