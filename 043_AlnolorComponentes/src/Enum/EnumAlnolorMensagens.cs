namespace Alnolor.Componentes.Enum
{
	/// <summary>
	/// Single member, 130547. The default 0 matches no member.
	/// </summary>
	public enum EnumAlnolorMensagens
	{
		CampoDePreenchimentoObrigatorio = 130547
	}
}
