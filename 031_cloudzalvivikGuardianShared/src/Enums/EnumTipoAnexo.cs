/*
 * Attachment kinds. PDF is 0, so it is the default value.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums;

public enum EnumTipoAnexo
{
	PDF = 0,
	Html = 1,
	Imagem =2
}
