/*
 * Defines a dual COM interface for the results of one reading, as returned by RealizaLeitura in
 * IMCAConnector. It exposes the gross, tare and net weights, gate, traffic-light and sensor
 * states, six inputs, five outputs, two display texts, the last reading time and a
 * possible-disconnection flag.
 */
using System;
using System.Runtime.InteropServices;
using PRIRALIX.PCLINK7.Enums;

namespace PRIRALIX.PCLINK7.Interfaces
{
    /// <summary>
    /// COM clients bind to this fixed identifier, so changing it breaks existing registrations.
    /// </summary>
    [Guid("817C9430-BA23-4634-BFCD-6C20EE3FCAE6")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDadosMCA
    {
        /// <summary>
        /// Early-bound clients rely on member order for the vtable layout, so reorder or insert
        /// members only at the end.
        /// </summary>
        EstadoBalancaMCA GetEstadoBalanca();
        float GetBruto();
        float GetTara();
        float GetLiquido();
        bool GetProntoParaPesar();
        EstadoCancelaMCA GetEstadoCancelaA();
        EstadoCancelaMCA GetEstadoCancelaB();
        EstadoSemaforoMCA GetEstadoSemaforoInternoA();
        EstadoSemaforoMCA GetEstadoSemaforoExternoA();
        EstadoSemaforoMCA GetEstadoSemaforoInternoB();
        EstadoSemaforoMCA GetEstadoSemaforoExternoB();
        EstadoSensorMCA GetEstadoSensorLongitudinal();
        EstadoSensorMCA GetEstadoSensorTransversalA();
        EstadoSensorMCA GetEstadoSensorTransversalB();
        EstadoSensorMCA GetEstadoSensorTransversalDoMeioA();
        EstadoSensorMCA GetEstadoSensorTransversalDoMeioB();
        EstadoIOMCA GetEstadoEntrada0();
        EstadoIOMCA GetEstadoEntrada1();
        EstadoIOMCA GetEstadoEntrada2();
        EstadoIOMCA GetEstadoEntrada3();
        EstadoIOMCA GetEstadoEntrada4();
        EstadoIOMCA GetEstadoEntrada5();
        EstadoIOMCA GetEstadoSaida0();
        EstadoIOMCA GetEstadoSaida1();
        EstadoIOMCA GetEstadoSaida2();
        EstadoIOMCA GetEstadoSaida3();
        EstadoIOMCA GetEstadoSaida4();
        string GetDisplayA();
        string GetDisplayB();
        DateTime GetUltimaLeitura();
        bool GetPossivelDesconexao();
    }
}
