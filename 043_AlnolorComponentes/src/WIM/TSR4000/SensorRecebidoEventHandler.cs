/*
 * Callback that delivers a wheel sensor trigger as a TSR4000SensorRodaEventArgs.
 */
using Alnolor.Componentes.WIM.TSR4000.Dados;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void SensorRecebidoEventHandler(TSR4000SensorRodaEventArgs disparoSensor);
}
