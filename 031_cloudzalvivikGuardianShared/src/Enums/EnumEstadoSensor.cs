/*
 * Sensor state with implicit numbering: Desligado 0, Livre 1, Obstruido 2.
 */
namespace cloud.zalvivik.Guardian.Shared.Enums
{
	public enum EnumEstadoSensor
	{
		Desligado = 0,
		Livre,
		Obstruido
	}
}
