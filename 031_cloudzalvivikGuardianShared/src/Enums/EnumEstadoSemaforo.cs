/*
 * Traffic-light state; Desligado is pinned to 0, so Vermelho is 1 and Verde 2.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumEstadoSemaforo
	{
		Desligado = 0,
		Vermelho,
		Verde
	}
}
