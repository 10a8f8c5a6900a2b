/*
 * Declares two small transfer types. ItemAtualizadoMITTO exposes public fields, while
 * ItemBalancaTO pairs a scale code with an item code, a state and a manual flag.
 */
using System.Runtime.Serialization;
using cloud.zalvivik.comuns;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO;

/// <summary>
/// Public fields, not properties; a new instance has Dados null and both ints 0.
/// </summary>
public class ItemAtualizadoMITTO
{
	public int Assinatura;

	public string Dados;

	public int Loja;
}
public class ItemBalancaTO : AbstractTO
{
	private int codigoBalanca;

	private int codigoItem;

	private EnumEstadoItemBalanca estado;

	private bool manual;

	/// <summary>
	/// IgnoreDataMember keeps this computed value out of data-contract serialization. It is rebuilt
	/// from CodigoItem on every read, so CodigoItem 42 yields "42".
	/// </summary>
	[IgnoreDataMember]
	public override string DescricaoTO => CodigoItem.ToString();

	public int CodigoBalanca
	{
		get
		{
			return codigoBalanca;
		}
		set
		{
			codigoBalanca = value;
		}
	}

	public int CodigoItem
	{
		get
		{
			return codigoItem;
		}
		set
		{
			codigoItem = value;
		}
	}

	public EnumEstadoItemBalanca Estado
	{
		get
		{
			return estado;
		}
		set
		{
			estado = value;
		}
	}

	public bool Manual
	{
		get
		{
			return manual;
		}
		set
		{
			manual = value;
		}
	}
}
