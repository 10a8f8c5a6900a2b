/*
 * Alert types. Fila is 1, so zero matches no member.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoAlerta
{
	Fila = 1
}
