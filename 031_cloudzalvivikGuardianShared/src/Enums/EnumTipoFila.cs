/*
 * Queue type, either simple or dynamic, numbered 1 and 2, so zero matches neither.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoFila
{
	FilaSimples = 1,
	FilaDinamica = 2
}
