/*
 * Holds one snapshot of a device's state: scale status and weights, barriers, traffic lights,
 * sensors, numbered inputs and outputs, and both display texts. Properties have internal setters,
 * so only this assembly fills them; ConexaoMCA creates one per synoptic event and later may set
 * PossivelDesconexao. The class is exposed to COM, and each Get method returns its property
 * unchanged, giving COM clients a method-call form of every value.
 */
using System;
using System.Runtime.InteropServices;
using PRIRALIX.PCLINK7.Enums;
using PRIRALIX.PCLINK7.Interfaces;

namespace PRIRALIX.PCLINK7
{
    /// <summary>
    /// The fixed Guid identifies this class to COM clients. AutoDual builds the class interface
    /// from the public members, so adding, removing or reordering them changes what already-bound
    /// clients see.
    /// </summary>
    [Guid("64298304-E898-443C-AAFF-BF8217E41133")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class DadosMCA : IDadosMCA
    {
        //EstadoBalanca
        public EstadoBalancaMCA EstadoBalanca { get; internal set; }

        //Dados de peso
        public float Bruto { get; internal set; }
        /// <summary>
        /// Bruto, Tara and Liquido are the device's own readings, copied as reported; Liquido is
        /// not computed from the other two here.
        /// </summary>
        public float Tara { get; internal set; }
        public float Liquido { get; internal set; }
        /// <summary>
        /// Copied from the device's PesoProntoParaPesar flag.
        /// </summary>
        public bool ProntoParaPesar { get; internal set; }

        //estados cancela
        public EstadoCancelaMCA EstadoCancelaA { get; internal set; }
        /// <summary>
        /// Both barrier states are raw device numbers cast onto EstadoCancelaMCA.
        /// </summary>
        public EstadoCancelaMCA EstadoCancelaB { get; internal set; }

        //estados semaforos
        public EstadoSemaforoMCA EstadoSemaforoInternoA { get; internal set; }
        /// <summary>
        /// Internal and external lights exist for both sides A and B, each a raw number cast onto
        /// EstadoSemaforoMCA.
        /// </summary>
        public EstadoSemaforoMCA EstadoSemaforoExternoA { get; internal set; }
        public EstadoSemaforoMCA EstadoSemaforoInternoB { get; internal set; }
        public EstadoSemaforoMCA EstadoSemaforoExternoB { get; internal set; }

        //estados sensores
        public EstadoSensorMCA EstadoSensorLongitudinal { get; internal set; }
        /// <summary>
        /// The five sensor states are raw numbers cast onto EstadoSensorMCA, where 0 means
        /// Desligado.
        /// </summary>
        public EstadoSensorMCA EstadoSensorTransversalA { get; internal set; }
        public EstadoSensorMCA EstadoSensorTransversalB { get; internal set; }
        public EstadoSensorMCA EstadoSensorTransversalDoMeioA { get; internal set; }
        public EstadoSensorMCA EstadoSensorTransversalDoMeioB { get; internal set; }

        //estados das IOs
        public EstadoIOMCA EstadoEntrada0 { get; internal set; }
        public EstadoIOMCA EstadoEntrada1 { get; internal set; }
        public EstadoIOMCA EstadoEntrada2 { get; internal set; }
        public EstadoIOMCA EstadoEntrada3 { get; internal set; }
        public EstadoIOMCA EstadoEntrada4 { get; internal set; }
        public EstadoIOMCA EstadoEntrada5 { get; internal set; }
        /// <summary>
        /// Outputs are numbered 0 to 4, against inputs 0 to 5.
        /// </summary>
        public EstadoIOMCA EstadoSaida0 { get; internal set; }
        public EstadoIOMCA EstadoSaida1 { get; internal set; }
        public EstadoIOMCA EstadoSaida2 { get; internal set; }
        public EstadoIOMCA EstadoSaida3 { get; internal set; }
        public EstadoIOMCA EstadoSaida4 { get; internal set; }

        //estados do display
        public string DisplayA { get; internal set; }
        /// <summary>
        /// Display texts as the device reports them for sides A and B.
        /// </summary>
        public string DisplayB { get; internal set; }

        /// <summary>
        /// Local time at which ConexaoMCA built this snapshot from an event; RealizaLeitura
        /// compares it with DateTime.Now.
        /// </summary>
        public DateTime UltimaLeitura { get; internal set; }
        /// <summary>
        /// False when the snapshot is built; RealizaLeitura sets it to true once a read finds more
        /// than 10 seconds since UltimaLeitura.
        /// </summary>
        public bool PossivelDesconexao { get; internal set; }

        /// <summary>
        /// This and every Get method below return their property with no added logic.
        /// </summary>
        public float GetBruto()
        {
            return Bruto;
        }

        public string GetDisplayA()
        {
            return DisplayA;
        }

        public string GetDisplayB()
        {
            return DisplayB;
        }

        public EstadoBalancaMCA GetEstadoBalanca()
        {
            return EstadoBalanca;
        }

        public EstadoCancelaMCA GetEstadoCancelaA()
        {
            return EstadoCancelaA;
        }

        public EstadoCancelaMCA GetEstadoCancelaB()
        {
            return EstadoCancelaB;
        }

        public EstadoIOMCA GetEstadoEntrada0()
        {
            return EstadoEntrada0;
        }

        public EstadoIOMCA GetEstadoEntrada1()
        {
            return EstadoEntrada1;
        }

        public EstadoIOMCA GetEstadoEntrada2()
        {
            return EstadoEntrada2;
        }

        public EstadoIOMCA GetEstadoEntrada3()
        {
            return EstadoEntrada3;
        }

        public EstadoIOMCA GetEstadoEntrada4()
        {
            return EstadoEntrada4;
        }

        public EstadoIOMCA GetEstadoEntrada5()
        {
            return EstadoEntrada5;
        }

        public EstadoIOMCA GetEstadoSaida0()
        {
            return EstadoSaida0;
        }

        public EstadoIOMCA GetEstadoSaida1()
        {
            return EstadoSaida1;
        }

        public EstadoIOMCA GetEstadoSaida2()
        {
            return EstadoSaida2;
        }

        public EstadoIOMCA GetEstadoSaida3()
        {
            return EstadoSaida3;
        }

        public EstadoIOMCA GetEstadoSaida4()
        {
            return EstadoSaida4;
        }

        public EstadoSemaforoMCA GetEstadoSemaforoExternoA()
        {
            return EstadoSemaforoExternoA;
        }

        public EstadoSemaforoMCA GetEstadoSemaforoExternoB()
        {
            return EstadoSemaforoExternoB;
        }

        public EstadoSemaforoMCA GetEstadoSemaforoInternoA()
        {
            return EstadoSemaforoInternoA;
        }

        public EstadoSemaforoMCA GetEstadoSemaforoInternoB()
        {
            return EstadoSemaforoInternoB;
        }

        public EstadoSensorMCA GetEstadoSensorLongitudinal()
        {
            return EstadoSensorLongitudinal;
        }

        public EstadoSensorMCA GetEstadoSensorTransversalA()
        {
            return EstadoSensorTransversalA;
        }

        public EstadoSensorMCA GetEstadoSensorTransversalB()
        {
            return EstadoSensorTransversalB;
        }

        public EstadoSensorMCA GetEstadoSensorTransversalDoMeioA()
        {
            return EstadoSensorTransversalDoMeioA;
        }

        public EstadoSensorMCA GetEstadoSensorTransversalDoMeioB()
        {
            return EstadoSensorTransversalDoMeioB;
        }

        public float GetLiquido()
        {
            return Liquido;
        }

        public bool GetPossivelDesconexao()
        {
            return PossivelDesconexao;
        }

        public bool GetProntoParaPesar()
        {
            return ProntoParaPesar;
        }

        public float GetTara()
        {
            return Tara;
        }

        /// <summary>
        /// Returns local time, as taken by DateTime.Now in ConexaoMCA.
        /// </summary>
        public DateTime GetUltimaLeitura()
        {
            return UltimaLeitura;
        }
    }
}
