/*
 * Carries the configuration of one indicator device: its identity and key, its parent link and
 * network endpoint, alert rules with a time window, and several timing values. Every member is a
 * plain field behind a pass-through property. Any rule on these values, such as the allowed hours
 * or intervals, is applied by the code that reads them, not here.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    public class EInfoIndicadorIndustria
    {
        int _Endereco;
        string _DeviceId = null;
        /// <summary>
        /// Holds the device key as a plain string, exposed through a public getter like every other
        /// field.
        /// </summary>
        string _SharedKey = null;
        string _DeviceIdPai = null;
        string _IP = null;
        int _Porta;
        int _Assinatura;
        /// <summary>
        /// Kept as a single raw string, with no parsing or format check in this class.
        /// </summary>
        string _ParametrosAtivacaoMsgsIoT = null;
        bool _Ativo;
        /// <summary>
        /// The indicator type and the P03 delivery mode further down are raw ints rather than
        /// enums, so any number is accepted.
        /// </summary>
        int _TipoIndicador;
        int _QuantidadeErrosAlerta;
        string _Descricao = null;
        /// <summary>
        /// The alert window is given by DiasSemana together with HoraInicial and HoraFinal, all as
        /// strings. This class neither parses them nor checks that the start precedes the end, and
        /// DiasSemana is null until assigned.
        /// </summary>
        bool _IgnoraAlertasForaDeHorario;
        List<string> _DiasSemana = null;
        string _HoraInicial = null;
        string _HoraFinal = null;
        /// <summary>
        /// These interval and timeout values are bare ints with no unit recorded here, and each is
        /// zero if never set.
        /// </summary>
        int _IntervaloEntreEnvioPeso;
        int _IntervaloPesoEstavel;
        int _IntervaloPesoRealTime;
        int _MaxTempoKeepalive;
        int _MeioEnvioDadosPesagemP03;

        public int Endereco
        {
            get { return _Endereco; }
            set { _Endereco = value; }
        }
        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }
        public string SharedKey
        {
            get { return _SharedKey; }
            set { _SharedKey = value; }
        }
        public string DeviceIdPai
        {
            get { return _DeviceIdPai; }
            set { _DeviceIdPai = value; }
        }
        public string IP
        {
            get { return _IP; }
            set { _IP = value; }
        }
        public int Porta
        {
            get { return _Porta; }
            set { _Porta = value; }
        }
        public int Assinatura
        {
            get { return _Assinatura; }
            set { _Assinatura = value; }
        }
        public string ParametrosAtivacaoMsgsIoT
        {
            get { return _ParametrosAtivacaoMsgsIoT; }
            set { _ParametrosAtivacaoMsgsIoT = value; }
        }
        public bool Ativo
        {
            get { return _Ativo; }
            set { _Ativo = value; }
        }
        public int TipoIndicador
        {
            get { return _TipoIndicador; }
            set { _TipoIndicador = value; }
        }
        public int QuantidadeErrosAlerta
        {
            get { return _QuantidadeErrosAlerta; }
            set { _QuantidadeErrosAlerta = value; }
        }
        public string Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        public bool IgnoraAlertasForaDeHorario
        {
            get { return _IgnoraAlertasForaDeHorario; }
            set { _IgnoraAlertasForaDeHorario = value; }
        }
        public List<string> DiasSemana
        {
            get { return _DiasSemana; }
            set { _DiasSemana = value; }
        }
        public string HoraInicial
        {
            get { return _HoraInicial; }
            set { _HoraInicial = value; }
        }
        public string HoraFinal
        {
            get { return _HoraFinal; }
            set { _HoraFinal = value; }
        }
        public int IntervaloEntreEnvioPeso
        {
            get { return _IntervaloEntreEnvioPeso; }
            set { _IntervaloEntreEnvioPeso = value; }
        }
        public int IntervaloPesoEstavel
        {
            get { return _IntervaloPesoEstavel; }
            set { _IntervaloPesoEstavel = value; }
        }
        public int IntervaloPesoRealTime
        {
            get { return _IntervaloPesoRealTime; }
            set { _IntervaloPesoRealTime = value; }
        }
        public int MaxTempoKeepalive
        {
            get { return _MaxTempoKeepalive; }
            set { _MaxTempoKeepalive = value; }
        }
        public int MeioEnvioDadosPesagemP03
        {
            get { return _MeioEnvioDadosPesagemP03; }
            set { _MeioEnvioDadosPesagemP03 = value; }
        }
    }
}
