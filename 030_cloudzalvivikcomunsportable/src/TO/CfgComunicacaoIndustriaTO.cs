using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Communication settings with an industry endpoint; it is a plain carrier whose integer codes
    /// are not checked here.
    /// </summary>
    public class CfgComunicacaoIndustriaTO
    {
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public CfgComunicacaoIndustriaTO(){}

        /// <summary>
        /// Data defaults to DateTime.MinValue when it is never set, and its Kind is left to whoever
        /// assigns it.
        /// </summary>
        private DateTime _data;
        private long _id;
        private int _tipocomunicacao;
        private int _tipotransmissao;
        private int _situacao;        
        private bool _forcarAmbienteProducao;
        /// <summary>
        /// This list stays null until assigned, so callers should not assume an empty list.
        /// </summary>
        private List<ComunicacaoTerminalTO> _dispositivossolicitantes;

        /// <summary>
        /// Data do registro
        /// </summary>
        public DateTime Data {get => _data; set => _data = value; }

        /// <summary>
        /// Identificador do registro
        /// </summary>
        public long Id { get => _id; set => _id = value; }

        /// <summary>
        /// Indicador do  tipo de comunicação de dados
        /// </summary>
        public int TipoComunicacao { get => _tipocomunicacao; set => _tipocomunicacao = value; }

        /// <summary>
        /// Indicador do tipo de transmissão de dados 
        /// </summary>
        public int TipoTransmissao { get => _tipotransmissao; set => _tipotransmissao = value; }

        /// <summary>
        /// Indicador do tipo de situação de comunicação 
        /// </summary>
        public int Situacao { get => _situacao; set => _situacao = value; }

        /// <summary>
        /// Indicador de ambiente de produção que deve ser usado para comunicação
        /// </summary>
        public bool ForcarAmbienteProducao { get => _forcarAmbienteProducao; set => _forcarAmbienteProducao = value; }

        /// <summary>
        /// Lista de dispositivos solicitantes.
        /// </summary>
        public List<ComunicacaoTerminalTO> DispositivosSolicitantes { get => _dispositivossolicitantes; set => _dispositivossolicitantes = value; }
    }
}
