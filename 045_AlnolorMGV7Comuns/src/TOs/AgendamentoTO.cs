/*
 * Holds one schedule entry as a plain data object whose properties each read and write their own
 * backing field with no checks, so any mix of dates, flags and day lists can be stored. No field
 * has an initializer, so a new instance has DateTime.MinValue dates, false flags, zero
 * NumeroTentativas, a TipoAgendamento of the enum's zero value, and null for
 * ConfiguracaoComunicao, the strings and DiasEspecificos until a caller sets them.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs {
    public class AgendamentoTO : AbstractTO {
        private ConfiguracaoComunicacaoTO _ConfiguracaoComunicacao;
        private DateTime _HoraExecucao;
        private bool _PeriodoExecucao;
        private DateTime _DataExecucao;
        private bool _SomenteUmDia;
        private bool _Ativado;
        private int _NumeroTentativas;
        private bool _Simultaneo;
        private string _VersaoAtualizacaoAutomatica;
        private string _Descricao;

        public ConfiguracaoComunicacaoTO ConfiguracaoComunicao {
            get { return _ConfiguracaoComunicacao; }
            set { _ConfiguracaoComunicacao = value; }
        }

        public DateTime HoraExecucao {
            get { return _HoraExecucao; }
            set { _HoraExecucao = value; }
        }

        public bool PeriodoExecucao {
            get { return _PeriodoExecucao; }
            set { _PeriodoExecucao = value; }
        }

        public DateTime DataExecucao {
            get { return _DataExecucao; }
            set { _DataExecucao = value; }
        }

        public bool SomenteUmDia {
            get { return _SomenteUmDia; }
            set { _SomenteUmDia = value; }
        }

        public bool Ativado {
            get { return _Ativado; }
            set { _Ativado = value; }
        }

        public int NumeroTentativas {
            get { return _NumeroTentativas; }
            set { _NumeroTentativas = value; }
        }

        public bool Simultaneo {
            get { return _Simultaneo; }
            set { _Simultaneo = value; }
        }

        public string VersaoAtualizacaoAutomatica {
            get { return _VersaoAtualizacaoAutomatica; }
            set { _VersaoAtualizacaoAutomatica = value; }
        }

        public string Descricao {
            get { return _Descricao; }
            set { _Descricao = value; }
        }
        /// <summary>
        /// DiasEspecificos keeps the list reference it is given, so later changes the caller makes
        /// to that list show through this object as well.
        /// </summary>
        private List<EnumDia> _DiasEspecificos { get; set; }
        public List<EnumDia> DiasEspecificos {
            get { return _DiasEspecificos; }
            set { _DiasEspecificos = value; }
        }
        private DateTime _DataInicial;

        public DateTime DataInicial {
            get { return _DataInicial; }
            set { _DataInicial = value; }
        }
        private DateTime _DataFinal;

        public DateTime DataFinal {
            get { return _DataFinal; }
            set { _DataFinal = value; }
        }

        private EnumTipoAgendamento _TipoAgendamento;

        public EnumTipoAgendamento TipoAgendamento {
            get { return _TipoAgendamento; }
            set { _TipoAgendamento = value; }
        }

        /// <summary>
        /// Reads the same field as Descricao, so it stays null until Descricao is assigned.
        /// </summary>
        public override string DescricaoTO {
            get { return _Descricao; }
        }
    }
}
