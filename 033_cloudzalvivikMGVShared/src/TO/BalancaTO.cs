using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe de transferência de dados da tabela Balanca
    /// </summary>
    public class BalancaTO : AbstractTO
    {
        /// <summary>
        /// Nullable fields here (labels, message, quick keyboard, device sequence) use null for
        /// "not linked"; plain int fields use 0 instead.
        /// </summary>
        bool _ativa;
        int _meioFisico;
        string _ip;
        int _porta;
        string _chaveCripto;
        int _tipobalanca;
        bool _comunicaopera;
        int? _etiquetaid;
        int? _etiquetaid2;
        int? _etiquetaid3;
        int _departamentoid;
        int _parametroid;
        bool _utilizaMensagemPublicitaria;
        int? _codigoMensagemPublicitaria;
        int? _codigoTecladoRapido;
        int? _sequencialDispositivo;
        string _numeroSerie;
        string _sharedKey;
        string _deviceId;
        /// <summary>
        /// Holds the MD5 of IP plus serial number, so it must be recomputed whenever IP or
        /// NumeroSerie changes or it no longer matches the scale.
        /// </summary>
        string _identificadorUnicoMD5;//MD5 do IP+NS

        public bool GerenciamentoOperadoresAtivado { get; set; } //É o envai do campo Balanca.CodigoOperadorInicialObrigatorio
        public bool BalancaDaBaseDeEdicao { get; set; } //É o envai do campo de TAREFAS;

        List<DeptosBalancaTO> _listaDeptosAssociados;

        /// <summary>
        /// Null until assigned; callers must check before iterating.
        /// </summary>
        public List<DeptosBalancaTO> ListaDeptosAssociados
        {
            get { return _listaDeptosAssociados; }
            set { _listaDeptosAssociados = value; }
        }

        //Novos campos de ETIQUETAS
        string _observacao;
        public string Observacao
        {
            get { return _observacao; }
            set { _observacao = value; }
        }

        int _condImagemCabecalho;
        public int CodImagemCabecalho
        {
            get { return _condImagemCabecalho; }
            set { _condImagemCabecalho = value; }
        }

        int _condImagemRodape;
        public int CodImagemRodape
        {
            get { return _condImagemRodape; }
            set { _condImagemRodape = value; }
        }

        int _codTexto;
        public int CodTexto
        {
            get { return _codTexto; }
            set { _codTexto = value; }
        }

        System.Collections.Generic.List<int> _listaMidias;
        /// <summary>
        /// Null until assigned, the same as ListaDeptosAssociados.
        /// </summary>
        public System.Collections.Generic.List<int> ListaMidias
        {
            get { return _listaMidias; }
            set { _listaMidias = value; }
        }

        /// <summary>
        /// Read by the checks on how many kb are sent; null means no contact with the gateway is
        /// recorded.
        /// </summary>
        DateTime? _dataUltimaComunicacaoComGW;//Influência nas validações de kb que envia
        public DateTime? DataUltimaComunicacaoComGW
        {
            get { return _dataUltimaComunicacaoComGW; }
            set { _dataUltimaComunicacaoComGW = value; }
        }

        /// <summary>
        /// Also read by the kb-sending checks, so changing it alters what is sent to the scale.
        /// </summary>
        bool _informaNumeroDeCargaDesatualizado;//Influência nas validações de kb que envia
        public bool InformaNumeroDeCargaDesatualizado
        {
            get { return _informaNumeroDeCargaDesatualizado; }
            set { _informaNumeroDeCargaDesatualizado = value; }
        }

        /// <summary>
        /// Null means the load information date was never recorded; this feeds the same kb-sending
        /// checks.
        /// </summary>
        DateTime? _dataAtualizacaoInformacaoDeCarga;//Influência nas validações de kb que envia
        public DateTime? DataAtualizacaoInformacaoDeCarga
        {
            get { return _dataAtualizacaoInformacaoDeCarga; }
            set { _dataAtualizacaoInformacaoDeCarga = value; }
        }

        int? _codigoTextoGenerico;
        /// <summary>
        /// Only relevant together with UtilizaTextoGenerico; null means no generic text is linked.
        /// </summary>
        public int? CodigoTextoGenerico
        {
            get { return _codigoTextoGenerico; }
            set { _codigoTextoGenerico = value; }
        }

        bool _utilizaTextoGenerico;
        public bool UtilizaTextoGenerico
        {
            get { return _utilizaTextoGenerico; }
            set { _utilizaTextoGenerico = value; }
        }

        #region []Getters e Setters
        /// <summary>
        /// Representa se uma determinada balança se encontra ativa ou não
        /// </summary>
        public bool Ativa
        {
            get { return _ativa; }
            set { _ativa = value; }
        }

        /// <summary>
        /// Representa o código identificador do tipo de comunicação da balança Alnolor com a rede.        
        /// </summary>
        public int MeioFisico
        {
            get { return _meioFisico; }
            set { _meioFisico = value; }
        }

        /// <summary>
        /// Representa o IP da balança
        /// </summary>
        public string IP
        {
            get { return _ip; }
            set { _ip = value; }
        }

        /// <summary>
        /// Representa a porta de comunicação da balança
        /// </summary>
        public int Porta
        {
            get { return _porta; }
            set { _porta = value; }
        }

        /// <summary>
        /// Chave por onde é realizado a criptografia dos dados da balança
        /// </summary>
        public string ChaveCripto
        {
            get { return _chaveCripto; }
            set { _chaveCripto = value; }
        }

        /// <summary>
        /// Representa o tipo de hardware a qual a balança é pertencente.
        /// </summary>
        public int Tipobalanca
        {
            get { return _tipobalanca; }
            set { _tipobalanca = value; }
        }

        /// <summary>
        /// Verifica se exite operações em execução
        /// </summary>
        public bool ComunicaOpera
        {
            get { return _comunicaopera; }
            set { _comunicaopera = value; }
        }


        /// <summary>
        /// Verifica o identificador da etiqueta
        /// </summary>
        public int? EtiquetaId
        {
            get { return _etiquetaid; }
            set { _etiquetaid = value; }
        }

        /// <summary>
        /// Identificador do departamento que possui alguma ligação com a balança.
        /// </summary>
        public int DepartamentoId
        {
            get { return _departamentoid; }
            set { _departamentoid = value; }
        }

        /// <summary>
        /// Identificador do parâmetro da balança na base.
        /// </summary>
        public int ParametroId
        {
            get { return _parametroid; }
            set { _parametroid = value; }
        }

        /// <summary>
        /// Usado apenas no Taldenia. Define se a balança será vinculada ao processo de mensagem publicitaria ou não.
        /// </summary>
        public bool UtilizaMensagemPublicitaria
        {
            get { return _utilizaMensagemPublicitaria; }
            set { _utilizaMensagemPublicitaria = value; }
        }

        public int? CodigoMensagemPublicitaria
        {
            get { return _codigoMensagemPublicitaria; }
            set { _codigoMensagemPublicitaria = value; }
        }

        public int? CodigoTecladoRapido
        {
            get { return _codigoTecladoRapido; }
            set { _codigoTecladoRapido = value; }
        }

        public int? SequencialDispositivo
        {
            get { return _sequencialDispositivo; }
            set { _sequencialDispositivo = value; }
        }

        public string NumeroSerie
        {
            get { return _numeroSerie; }
            set { _numeroSerie = value; }
        }

        public string SharedKey
        {
            get { return _sharedKey; }
            set { _sharedKey = value; }
        }

        public string DeviceId
        {
            get { return _deviceId; }
            set { _deviceId = value; }
        }

        public string IdentificadorUnico
        {
            get { return _identificadorUnicoMD5; }
            set { _identificadorUnicoMD5 = value; }
        }

        /// <summary>
        /// The program's load number and the scale's load number are kept apart so the two can be
        /// compared to spot an outdated load.
        /// </summary>
        public int NumeroCargaPrograma { get; set; }

        public int NumeroCargaBalanca { get; set; }

        /// <summary>
        /// Second and third labels follow the same rule as EtiquetaId: null means no label in that
        /// slot.
        /// </summary>
        public int? EtiquetaId2
        {
            get { return _etiquetaid2; }
            set { _etiquetaid2 = value; }
        }

        public int? EtiquetaId3
        {
            get { return _etiquetaid3; }
            set { _etiquetaid3 = value; }
        }
        #endregion
    }
}
