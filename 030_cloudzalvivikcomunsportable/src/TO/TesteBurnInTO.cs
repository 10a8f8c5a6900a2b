/*
 * Transfer object for a burn-in test. It holds the device address and id, the DLC on/off and
 * restart timings, the positive and negative deviation tolerances, the duration, the UTC start
 * time and a test status.
 */
using cloud.zalvivik.comuns.portable.Enums;
using System;
namespace cloud.zalvivik.comuns.portable.TO
{
    public class TesteBurnInTO
    {
        public int Id { get; set; }
        public string IP { get; set; }
        public string DeviceId { get; set; }
        public int TempoDLCOn { get; set; }
        public int TempoDLCOff { get; set; }
        public int TempoAguardarReligar { get; set; }
        public int ToleranciaDesvioPositivo {get; set;}
        public int ToleranciaDesvioNegativo { get; set; }
        public int Duracao { get; set; }
        public DateTime DataInicioUTC { get; set; }
        /// <summary>
        /// Status defaults to Pendente, the enum's zero member.
        /// </summary>
        public EnumSituacaoTesteManufatura Status { get; set; }
    }
}
