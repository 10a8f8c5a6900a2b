/*
 * A mutable record describing one device, derived from AbstractTO. It holds identification, a
 * network endpoint, a protocol and a shared key, error thresholds, four send intervals, and a
 * weekly time window. Every property is a plain get/set over a private field with no validation,
 * so callers must enforce ranges and formats themselves. The constructor assigns nothing, so
 * numbers start at 0, bools at false, and strings, DiasSemana and ConfiguradoNoCPSDB at null.
 */
using cloud.zalvivik.comuns.Enums;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class IndicadorTO : AbstractTO
    {
        private string _Descricao;

        private string _NumeroSerie;

        private int _IdSequencialTipoProdutoAlnolor;

        /// <summary>
        /// Uses decimal, unlike the nullable int weights in PesosMinimoMaximoIndicadorTO.
        /// </summary>
        private decimal _PesagemMinima;

        private string _IP;

        /// <summary>
        /// An int with no range check, so values outside valid port numbers are accepted.
        /// </summary>
        private int _Porta;

        private EnumProtocoloComunicacao _ProtocoloComunicacao;

        private string _DeviceId;

        private bool _Ativo;

        private int _IdDepartamento;

        /// <summary>
        /// Has no initializer, so it starts at DateTime.MinValue until set.
        /// </summary>
        private DateTime _DataAlteracao;

        private int _SequencialDispositivo;

        private string _SharedKey;

        private int _QtErroAlerta;

        private int _QtErroFalha;

        private bool _IgnorarAlertasForaFuncionamento;

        private int _IntervaloEnvioPeso;

        private int _IntervaloEnvioPesoEstavel;

        private int _IntervaloEnvioPesoRealTime;

        private int _IntervaloEnvioPesoKeepAlive;

        /// <summary>
        /// Null until assigned, because no list is created here.
        /// </summary>
        private List<string> _DiasSemana;

        /// <summary>
        /// HoraInicial and HoraFinal are plain strings, so nothing here checks their format or that
        /// the start comes before the end.
        /// </summary>
        private string _HoraInicial;

        private string _HoraFinal;

        /// <summary>
        /// Nullable, so an unknown state stays apart from an explicit false.
        /// </summary>
        private bool? _ConfiguradoNoCPSDB;

        public IndicadorTO()
        {
        }

        public string Descricao { get => _Descricao; set => _Descricao = value; }
        public string NumeroSerie { get => _NumeroSerie; set => _NumeroSerie = value; }
        public int IdSequencialTipoProdutoAlnolor { get => _IdSequencialTipoProdutoAlnolor; set => _IdSequencialTipoProdutoAlnolor = value; }
        public decimal PesagemMinima { get => _PesagemMinima; set => _PesagemMinima = value; }
        public string IP { get => _IP; set => _IP = value; }
        public int Porta { get => _Porta; set => _Porta = value; }
        /// <summary>
        /// Exposed as Protocolo, although the field is _ProtocoloComunicacao. An unset enum holds
        /// its zero value.
        /// </summary>
        public EnumProtocoloComunicacao Protocolo { get => _ProtocoloComunicacao; set => _ProtocoloComunicacao = value; }
        public string DeviceId { get => _DeviceId; set => _DeviceId = value; }
        public string SharedKey { get => _SharedKey; set => _SharedKey = value; }
        public bool Ativo { get => _Ativo; set => _Ativo = value; }
        /// <summary>
        /// Exposed as DepartamentoId, over the field _IdDepartamento.
        /// </summary>
        public int DepartamentoId { get => _IdDepartamento; set => _IdDepartamento = value; }
        public DateTime DataAlteracao { get => _DataAlteracao; set => _DataAlteracao = value; }
        public int SequencialDispositivo { get => _SequencialDispositivo; set => _SequencialDispositivo = value; }
        public int QtErroAlerta { get => _QtErroAlerta; set => _QtErroAlerta = value; }
        public int QtErroFalha { get => _QtErroFalha; set => _QtErroFalha = value; }

        public int IntervaloEnvioPeso { get => _IntervaloEnvioPeso; set => _IntervaloEnvioPeso = value; }
        public int IntervaloEnvioPesoEstavel { get => _IntervaloEnvioPesoEstavel; set => _IntervaloEnvioPesoEstavel = value; }
        public int IntervaloEnvioPesoRealTime { get => _IntervaloEnvioPesoRealTime; set => _IntervaloEnvioPesoRealTime = value; }
        public int IntervaloEnvioPesoKeepAlive { get => _IntervaloEnvioPesoKeepAlive; set => _IntervaloEnvioPesoKeepAlive = value; }
        /// <summary>
        /// The property adds "De" to the field's name, IgnorarAlertasForaFuncionamento.
        /// </summary>
        public bool IgnorarAlertasForaDeFuncionamento { get => _IgnorarAlertasForaFuncionamento; set => _IgnorarAlertasForaFuncionamento = value; }
        public List<string> DiasSemana { get => _DiasSemana; set => _DiasSemana = value; }
        public string HoraInicial { get => _HoraInicial; set => _HoraInicial = value; }
        public string HoraFinal { get => _HoraFinal; set => _HoraFinal = value; }
        public bool? ConfiguradoNoCPSDB { get => _ConfiguradoNoCPSDB; set => _ConfiguradoNoCPSDB = value; }
    }
}
