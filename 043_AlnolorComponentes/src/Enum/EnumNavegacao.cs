/*
 * Navigation actions with consecutive explicit values; zero matches no member.
 */
namespace Alnolor.Componentes.Enum
{
	public enum EnumNavegacao
	{
		Primeiro = 130533,
		Anterior = 130534,
		Proximo = 130535,
		Ultimo = 130536
	}
}
