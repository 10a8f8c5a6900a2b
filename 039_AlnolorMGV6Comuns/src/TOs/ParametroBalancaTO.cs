using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Classe que representa o objeto parametros de balanca .<br></br>
    /// Utilizada para realizar transferencia dos dados entre Controller e a classe de negocio .<br></br>
    /// Propriedade:<br></br>
    /// Descricao  -  Descricao dos parametros da balanca<br></br>
    /// Senha  -  Senha da balanca<br></br>
    /// AtivaImprTara  -  Ativa a impressao da tara<br></br>
    /// AtivaImprDataEmbalagem  -  Ativa a impressao da data de embalagem<br></br>
    /// AtivaImprDataValidade  -  Ativa a impressao da data de validade<br></br>
    /// AdiantaDataEmbalagem  -  Ativa o adiantamento do valor da data de embalagem<br></br>
    /// AtivaImprDias  -  Ativa a impresao do valor dos dias<br></br>
    /// AtivaImprInformacaoExtra  -  Ativa a impresao das informacoes extras<br></br>
    /// AtivaImprInformacaoNutricional  -  Ativa a impresao de informacoes nutricionais<br></br>
    /// AtivaImprTextoGenerico  -  Ativa a impressao de texto generico<br></br>
    /// Avancaetiqueta  -  Ativa o avanco da etiqueta<br></br>
    /// AtivaImprImagemCabecalho  -  Ativa a impressao da imagem de cabecalho <br></br>
    /// AtivaImprImagemRodape  -   Ativa a impressao da imagem de rodape<br></br>
    /// AtivaImprLote  -   Ativa a impressao do valor do lote <br></br>
    /// AtivaImprHora  -   Ativa a impressao da hora atual<br></br>
    /// AtivaComandoImpr  -   Ativa a comandos de impressao<br></br>
    /// OtimizaImpr  - Ativa a otimizacao da impressao<br></br>
    /// AtivaSupressao  -   Ativa a supressao da etiqueta <br></br>
    /// AtivaUsoEtiqueta  -  Ativa o uso da etiqueta <br></br>
    /// AtivaApresentacaoRelogio  -  Ativa a apresentacao do relogio <br></br>
    /// AtivaBeeper   -  Ativa o beeper <br></br>
    /// AtivaAcumulados  -  Ativa o uso dos acumulados <br></br>
    /// DigitacaoLote  -  ativa a digitacao do lote<br></br>
    /// AtivaModoCodigo  -  ativa o modo codigo<br></br>
    /// AtivaImprPLU   -  ativa a impressao do PLU<br></br>
    /// ValidaItemExcluido  -  ativa a validacao do item excluido <br></br>
    /// AtivaTaraProgramada(n&#227o eh utilizado na AvT  -  ativa a tara programada<br></br>
    /// AtivaDataRetroativa  -  ativa a data retroativa<br></br>
    /// AtivaModuloSom   -  ativa o modulo som<br></br>
    /// AtivaModuloProducao  -  ativa o modo producao<br></br>
    /// AtivaModoComunicaOpera  -  ativa o modo comunica opera<br></br>
    /// PermiteImpressaoPrecoUnitarioZerado  -  permite impressao do preco unitario zerado<br></br>
    /// AtivaReimpressao  -  ativa a reimpressao<br></br>
    /// TipoLote  -  Tipo do lote: Fixo ou Incrementa<br></br>
    /// TempoVisualizacaoPreco  -  Tempo de visualizacao do preco: curto, medio, longo ate descriarve<br></br>
    /// TempoVisualizacaoDescritivo  -  Tempo de Visualizacao do Descritivo: curto, medio, longo ate ETQ<br></br>
    /// ControleSupervisao  -  Controle do procedimento de Supervisao<br></br>
    /// TipoDescritivo  -  Tipo de descritivo: uma ou duas linhas<br></br>
    /// TipoDescritivoAtual  -  Tipo do descritivo atual: uma ou duas linhas <br></br>
    /// ModoComanda  -  Ativa o Modo de Comanda: Desligado, Comanda, Loja Pesquisa, Hibrido, Scanner, Zoom <br></br>
    /// ContarDia  -  Indica se para data do PLU a balanca possui a data inicial (0) ou a data información (1)<br></br>
    /// AtivaTecaFixaPreco  -  Permite ou a tecla numerica ser representada por uma imagem e chamar um preco fixa do item 1160<br></br>
    /// InverteImprEtiqueta  -  Permite a impressao da etiqueta inverte a primeira metade e segunda metade (Borneo)<br></br>
    /// AtivaGerenciamentoOperadores  -  Indica se o gerenciamento de operadores estao ativos. <br></br>
    /// SolicitaDataValidadeInvesDias  -  Indica se a selecao da data de validade deve ser selecionado por calendario ( 0 = Deve ser substituida pela informacao da data de embalagem + PLU.DIAS (default) 1 = Deve ser informado pelo operador no momento da impressao da etiqueta
    /// A informacao da data de embalagem, quando solicitada, deve ser substituida / preenchida por referencia ao dia atual (ccaaaamdd) <br></br>
    /// ImprimeApenasPrimeiraParteEtq  -  Indica se deve ter impressao apenas da primeira parte da etiqueta (n&#227o tem segunda parte)<br></br>
    /// PreTaraPermanentementeAtiva  -  Indica se a pr&#233;-tara esta permanentemente ativa<br></br>
    /// AtivaModoQuebra  -  Indica se a modo quebra esta ativo<br></br>
    /// </summary>
    [Serializable]
    [DataContract]
    public class ParametroBalancaTO : AbstractTO
    {
        #region Campos

        /// <summary>
        /// Starts empty rather than null, so DescricaoTO returns an empty string for a new instance
        /// until a description is set.
        /// </summary>
        private string FDescricao = string.Empty;
        private string FSenha = string.Empty;
        private bool FAtivaImprTara = true;
        private bool FAtivaImprDataEmbalagem = true;
        private bool FAtivaImprDataValidade = true;
        private bool FAdiantaDataEmbalagem = false;
        private bool FAtivaImprInformacaoExtra = true;
        private bool FAtivaImprInformacaoNutricional = true;
        private bool FAtivaImprTextoGenerico = false;
        private bool FAvancaEtiqueta = false;
        private bool FAtivaImprImagemCabecalho = false;
        private bool FAtivaImprImagemRodape = false;
        private bool FAtivaImprLote = false;
        private bool FAtivaImprHora = true;
        private bool FAtivaComandoImpr = true;
        private bool FOtimizaImpr = false;
        private bool FAtivaSupressao = true;
        private bool FAtivaUsoEtiqueta = false;
        private bool FAtivaApresentacaoRelogio = false;
        private bool FAtivaBeeper = true;
        private bool FAtivaAcumulados = true;
        private bool FAtivaAcumuladosAtual = true;
        private bool FDigitacaoLote = false;
        private bool FAtivaModoCodigo = true;
        private bool FAtivaImprPLU = true;
        private bool FAtivaTaraProgramada = false;
        private bool FAtivaDataRetroativa = false;
        private bool FAtivaModuloSom = false;
        private bool FAtivaModoComunicaOpera = false;
        private bool FAtivaReimpressao = true;
        /// <summary>
        /// Marked NonSerialized so BinaryFormatter skips the enum; the value travels through
        /// TipoLoteInt, and after a binary round trip this field holds the enum default rather than
        /// Fixo.
        /// </summary>
        [NonSerialized()]
        private TipoLoteEnum FTipoLote = TipoLoteEnum.Fixo;
        /// <summary>
        /// Not marked NonSerialized, unlike the other enum fields, so BinaryFormatter carries this
        /// value directly while the data contract carries it through TempoVisualizacaoPrecoInt.
        /// </summary>
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoPreco = TempoVisualizacaoDisplayEnum.Meio;
        private TempoVisualizacaoDisplayEnum FTempoVisualizacaoDescritivo = TempoVisualizacaoDisplayEnum.Meio;
        /// <summary>
        /// Excluded from binary serialization; under the data contract it is exchanged only as
        /// TipoDescritivoInt.
        /// </summary>
        [NonSerialized()]
        private TipoDescritivoItemEnum FTipoDescritivo = TipoDescritivoItemEnum.UmaLinha;
        /// <summary>
        /// Has no integer mirror with DataMember, so under the data contract this value never
        /// leaves the instance and a deserialized copy keeps whatever the runtime leaves in the
        /// field.
        /// </summary>
        [NonSerialized()]
        private TipoDescritivoItemEnum FTipoDescritivoAtual = TipoDescritivoItemEnum.UmaLinha;
        /// <summary>
        /// Excluded from binary serialization; under the data contract it is carried by
        /// ControleSupervisaoInt, which falls back to LiberacaoGeral for undefined numbers.
        /// </summary>
        [NonSerialized()]
        private TipoControleSupervisaoEnum FControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral;
        private bool FContarDia = true;
        /// <summary>
        /// Captured when the instance is built and excluded from both serializers, so a received
        /// copy never carries the sender's timestamp.
        /// </summary>
        [NonSerialized()]
        private DateTime FDataHora = DateTime.Now;
        private bool FAtivaTeclaFixaPreco = false;
        private bool FInverteImprEtiqueta = false;
        /// <summary>
        /// Backs AtivaGerenciamentoOperadores; the field name and the property name differ, so
        /// search for both when tracing this flag.
        /// </summary>
        private bool FAtivaCadOperadores = false;
        private bool FSolicitaDataValidadeInvesDias = false;
        #endregion


        #region Propriedade

        /// <summary>
        /// Descricao  -  Descricao dos parametros da balanca
        /// </summary>
        [DataMember]
        public string Descricao
        {
            get
            {
                return FDescricao;
            }
            set
            {
                FDescricao = value;
            }
        }

        /// <summary>
        ///  Senha  -  Senha da balanca
        /// </summary>
        [DataMember]
        public string Senha
        {
            get
            {
                return FSenha;
            }
            set
            {
                FSenha = value;
            }
        }

        /// <summary>
        ///  AtivaImprTara  -  Ativa a impressao da tara
        /// </summary>
        [DataMember]
        public bool AtivaImprTara
        {
            get { return FAtivaImprTara; }
            set { FAtivaImprTara = value; }
        }

        /// <summary>
        ///  AtivaImprDataEmbalagem  -  Ativa a impressao da data de embalagem
        /// </summary>
        [DataMember]
        public bool AtivaImprDataEmbalagem
        {
            get { return FAtivaImprDataEmbalagem; }
            set { FAtivaImprDataEmbalagem = value; }
        }

        /// <summary>
        ///  AtivaImprDataValidade  -  Ativa a impressao da data de validade
        /// </summary>
        [DataMember]
        public bool AtivaImprDataValidade
        {
            get { return FAtivaImprDataValidade; }
            set { FAtivaImprDataValidade = value; }
        }

        /// <summary>
        ///  AdiantaDataEmbalagem  -  Ativa o adiantamento do valor da data de embalagem
        /// </summary>
        [DataMember]
        public bool AdiantaDataEmbalagem
        {
            get
            {
                // The getter always returns false and ignores the stored field, so callers and
                // serialized output never see the value assigned through the setter.
                return false;
            }
            set
            {
                FAdiantaDataEmbalagem = value;
            }
        }

        /// <summary>
        /// AtivaImprInformacaoExtra  -  Ativa a impresao das informacoes extras
        /// </summary>
        [DataMember]
        public bool AtivaImprInformacaoExtra
        {
            get { return FAtivaImprInformacaoExtra; }
            set { FAtivaImprInformacaoExtra = value; }
        }

        /// <summary>
        ///  AtivaImprInformacaoNutricional  -  Ativa a impresao de informacoes nutricionais
        /// </summary>
        [DataMember]
        public bool AtivaImprInformacaoNutricional
        {
            get { return FAtivaImprInformacaoNutricional; }
            set { FAtivaImprInformacaoNutricional = value; }
        }

        /// <summary>
        /// AtivaImprTextoGenerico  -  Ativa a impressao de texto generico
        /// </summary>
        [DataMember]
        public bool AtivaImprTextoGenerico
        {
            get { return FAtivaImprTextoGenerico; }
            set { FAtivaImprTextoGenerico = value; }
        }

        /// <summary>
        /// AvancaEtiqueta  -  Ativa o avanco da etiqueta
        /// </summary>
        [DataMember]
        public bool AvancaEtiqueta
        {
            get { return FAvancaEtiqueta; }
            set { FAvancaEtiqueta = value; }
        }

        /// <summary>
        /// AtivaImprImagemCabecalho  -  Ativa a impressao da imagem de cabecalho 
        /// </summary>
        [DataMember]
        public bool AtivaImprImagemCabecalho
        {
            get { return FAtivaImprImagemCabecalho; }
            set { FAtivaImprImagemCabecalho = value; }
        }

        /// <summary>
        /// AtivaImprImagemRodape  -   Ativa a impressao da imagem de rodape
        /// </summary>
        [DataMember]
        public bool AtivaImprImagemRodape
        {
            get { return FAtivaImprImagemRodape; }
            set { FAtivaImprImagemRodape = value; }
        }

        /// <summary>
        /// AtivaImprLote  -   Ativa a impressao do valor do lote 
        /// </summary>
        [DataMember]
        public bool AtivaImprLote
        {
            get { return FAtivaImprLote; }
            set { FAtivaImprLote = value; }
        }

        /// <summary>
        /// AtivaImprHora  -   Ativa a impressao da hora atual
        /// </summary>
        [DataMember]
        public bool AtivaImprHora
        {
            get { return FAtivaImprHora; }
            set { FAtivaImprHora = value; }
        }

        /// <summary>
        /// AtivaComandoImpr  -   Ativa a comandos de impressao
        /// </summary>
        [DataMember]
        public bool AtivaComandoImpr
        {
            get { return FAtivaComandoImpr; }
            set { FAtivaComandoImpr = value; }
        }

        /// <summary>
        /// OtimizaImpr  - Ativa a otimizacao da impressao
        /// </summary>
        [DataMember]
        public bool OtimizaImpr
        {
            get { return FOtimizaImpr; }
            set { FOtimizaImpr = value; }
        }

        /// <summary>
        /// AtivaSupressao  -   Ativa a supressao da etiqueta 
        /// </summary>
        [DataMember]
        public bool AtivaSupressao
        {
            get { return FAtivaSupressao; }
            set { FAtivaSupressao = value; }
        }

        /// <summary>
        /// AtivaUsoEtiqueta  -  Ativa o uso da etiqueta 
        /// </summary>
        [DataMember]
        public bool AtivaUsoEtiqueta
        {
            get { return FAtivaUsoEtiqueta; }
            set { FAtivaUsoEtiqueta = value; }
        }

        /// <summary>
        /// AtivaApresentacaoRelogio  -  Ativa a apresentacao do relogio 
        /// </summary>
        [DataMember]
        public bool AtivaApresentacaoRelogio
        {
            get { return FAtivaApresentacaoRelogio; }
            set { FAtivaApresentacaoRelogio = value; }
        }

        /// <summary>
        /// AtivaBeeper   -  Ativa o beeper 
        /// </summary>
        [DataMember]
        public bool AtivaBeeper
        {
            get { return FAtivaBeeper; }
            set { FAtivaBeeper = value; }
        }

        /// <summary>
        /// AtivaAcumulados  -  Ativa o uso dos acumulados 
        /// </summary>
        [DataMember]
        public bool AtivaAcumulados
        {
            get { return FAtivaAcumulados; }
            set { FAtivaAcumulados = value; }
        }

        /// <summary>
        /// Has no DataMember attribute, so under the DataContract serializer this value is not
        /// exchanged; only AtivaAcumulados travels.
        /// </summary>
        public bool AtivaAcumuladosAtual
        {
            get { return FAtivaAcumuladosAtual; }
            set { FAtivaAcumuladosAtual = value; }
        }

        /// <summary>
        /// DigitacaoLote  -  ativa a digitacao do lote
        /// </summary>
        [DataMember]
        public bool DigitacaoLote
        {
            get { return FDigitacaoLote; }
            set { FDigitacaoLote = value; }
        }

        /// <summary>
        /// AtivaModoCodigo  -  ativa o modo codigo
        /// </summary>
        [DataMember]
        public bool AtivaModoCodigo
        {
            get { return FAtivaModoCodigo; }
            set { FAtivaModoCodigo = value; }
        }

        /// <summary>
        /// AtivaImprPLU   -  ativa a impressao do PLU
        /// </summary>
        [DataMember]
        public bool AtivaImprPLU
        {
            get { return FAtivaImprPLU; }
            set { FAtivaImprPLU = value; }
        }

        /// <summary>
        /// AtivaTaraProgramada(não eh utilizado na AvT  -  ativa a tara programada
        /// </summary>
        [DataMember]
        public bool AtivaTaraProgramada
        {
            get { return FAtivaTaraProgramada; }
            set { FAtivaTaraProgramada = value; }
        }

        /// <summary>
        /// AtivaDataRetroativa  -  ativa a data retroativa
        /// </summary>
        [DataMember]
        public bool AtivaDataRetroativa
        {
            get { return FAtivaDataRetroativa; }
            set { FAtivaDataRetroativa = value; }
        }

        /// <summary>
        /// AtivaModuloSom   -  ativa o modulo som
        /// </summary>
        [DataMember]
        public bool AtivaModuloSom
        {
            get { return FAtivaModuloSom; }
            set { FAtivaModuloSom = value; }
        }

        /// <summary>
        /// AtivaModuloProducao   -  ativa o modo producao
        /// </summary>
        [DataMember]
        public bool AtivaModoProducao { get; set; } = false;

        /// <summary>
        /// AtivaModoComunicaOpera  -  ativa o modo comunica opera
        /// </summary>
        [DataMember]
        public bool AtivaModoComunicaOpera
        {
            get { return FAtivaModoComunicaOpera; }
            set { FAtivaModoComunicaOpera = value; }
        }

        /// <summary>
        /// PermiteImpressaoPrecoUnitarioZerado  -  permite impressao do preco unitario zerado
        /// </summary>
        [DataMember]
        public bool PermiteImpressaoPrecoUnitarioZerado { get; set; } = true;

        /// <summary>
        /// AtivaReimpressao  -  ativa a reimpressao
        /// </summary>
        [DataMember]
        public bool AtivaReimpressao
        {
            get { return FAtivaReimpressao; }
            set { FAtivaReimpressao = value; }
        }

        /// <summary>
        /// TipoLote  -  Tipo do lote: Fixo ou Incrementa
        /// </summary>
        [IgnoreDataMember]
        public TipoLoteEnum TipoLote
        {
            get { return FTipoLote; }
            set { FTipoLote = value; }
        }

        /// <summary>
        /// Integer form of TipoLote used on the wire. Any number outside TipoLoteEnum is replaced
        /// with Fixo, so an unknown value from a peer is accepted silently and never raises an
        /// error.
        /// </summary>
        [DataMember]
        public int TipoLoteInt
        {
            get { return (int)FTipoLote; }
            set { if (Enum.IsDefined(typeof(TipoLoteEnum), value)) FTipoLote = (TipoLoteEnum)value; else FTipoLote = TipoLoteEnum.Fixo; }  
        }


        /// <summary>
        /// TempoVisualizacaoPreco  -  Tempo de visualizacao do preco: curto, medio, longo ate descriarve
        /// </summary>
        [IgnoreDataMember]
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoPreco
        {
            get { return FTempoVisualizacaoPreco; }
            set { FTempoVisualizacaoPreco = value; }
        }

        /// <summary>
        /// Integer form of TempoVisualizacaoPreco. The setter casts without checking, so a number
        /// outside the enum is stored as is, unlike TipoLoteInt or TipoDescritivoInt.
        /// </summary>
        [DataMember]
        public int TempoVisualizacaoPrecoInt
        {
            get { return (int)FTempoVisualizacaoPreco; }
            set { FTempoVisualizacaoPreco = (TempoVisualizacaoDisplayEnum)value; }
        }


        /// <summary>
        /// TempoVisualizacaoDescritivo  -  Tempo de Visualizacao do Descritivo: curto, medio, longo ate ETQ
        /// </summary>
        [IgnoreDataMember]
        public TempoVisualizacaoDisplayEnum TempoVisualizacaoDescritivo
        {
            get { return FTempoVisualizacaoDescritivo; }
            set { FTempoVisualizacaoDescritivo = value; }
        }

        /// <summary>
        /// Integer form of TempoVisualizacaoDescritivo. It is cast without range checking, so an
        /// undefined number is kept and later reaches any code that switches on the enum.
        /// </summary>
        [DataMember]
        public int TempoVisualizacaoDescritivoInt
        {
            get { return (int)FTempoVisualizacaoDescritivo; }
            set { FTempoVisualizacaoDescritivo = (TempoVisualizacaoDisplayEnum)value; }
        }

        /// <summary>
        /// TipoDescritivo  -  Tipo de descritivo: uma ou duas linhas
        /// </summary>
        [IgnoreDataMember]
        public TipoDescritivoItemEnum TipoDescritivo
        {
            get { return FTipoDescritivo; }
            set { FTipoDescritivo = value; }
        }

        /// <summary>
        /// Integer form of TipoDescritivo. A number not defined in TipoDescritivoItemEnum becomes
        /// UmaLinha.
        /// </summary>
        [DataMember]
        public int TipoDescritivoInt
        {
            get { return (int)FTipoDescritivo; }
            set { if (Enum.IsDefined(typeof(TipoDescritivoItemEnum), value)) FTipoDescritivo = (TipoDescritivoItemEnum)value; else FTipoDescritivo = TipoDescritivoItemEnum.UmaLinha; }
        }


        /// <summary>
        /// TipoDescritivoAtual  -  Tipo do descritivo atual: uma ou duas linhas 
        /// </summary>
        [IgnoreDataMember]
        public TipoDescritivoItemEnum TipoDescritivoAtual
        {
            get { return FTipoDescritivoAtual; }
            set { FTipoDescritivoAtual = value; }
        }

        /// <summary>
        /// ControleSupervisao  -  Controle do procedimento de Supervisao
        /// </summary>
        [IgnoreDataMember]
        public TipoControleSupervisaoEnum ControleSupervisao
        {
            get { return FControleSupervisao; }
            set { FControleSupervisao = value; }
        }

        /// <summary>
        /// Integer form of ControleSupervisao. An undefined number becomes LiberacaoGeral.
        /// </summary>
        [DataMember]
        public int ControleSupervisaoInt
        {
            get { return (int)FControleSupervisao; }
            set { if (Enum.IsDefined(typeof(TipoControleSupervisaoEnum), value)) FControleSupervisao = (TipoControleSupervisaoEnum)value; else FControleSupervisao = TipoControleSupervisaoEnum.LiberacaoGeral; }
        }

        /// <summary>
        /// ModoComanda  -  Ativa o Modo de Comanda: Desligado, Comanda, Loja Pesquisa, Hibrido, Scanner, Zoom 
        /// </summary>
        [IgnoreDataMember]
        public TipoModoComandaEnum ModoComanda { get; set; }

        /// <summary>
        /// Integer form of ModoComanda. An undefined number becomes Desligado, so an unknown mode
        /// from a peer turns the mode off rather than failing.
        /// </summary>
        [DataMember]
        public int ModoComandaInt
        {
            get { return (int)ModoComanda; }
            set { if (Enum.IsDefined(typeof(TipoModoComandaEnum), value)) ModoComanda = (TipoModoComandaEnum)value; else ModoComanda = TipoModoComandaEnum.Desligado; }
        }

        /// <summary>
        /// ContarDia  -  Indica se para data do PLU a balanca possui a data inicial (0) ou a data información (1)
        /// </summary>
        [DataMember]
        public bool ContarDia
        {
            get { return FContarDia; }
            set { FContarDia = value; }
        }

        /// <summary>
        /// DataHora  -  Indica o valor da data e hora
        /// </summary>
        [IgnoreDataMember]
        public DateTime DataHora
        {
            get { return FDataHora; }
            set { FDataHora = value; }
        }

        /// <summary>
        /// AtivaTecaFixaPreco  -  Permite ou a tecla numerica ser representada por uma imagem e chamar um preco fixa do item 1160
        /// </summary>
        [DataMember]
        public bool AtivaTeclaFixaPreco
        {
            get { return FAtivaTeclaFixaPreco; }
            set { FAtivaTeclaFixaPreco = value; }
        }

        /// <summary>
        /// InverteImprEtiqueta  -  Permite a impressao da etiqueta inverte a primeira metade e segunda metade (Borneo)
        /// </summary>
        [DataMember]
        public bool InverteImprEtiqueta
        {
            get { return FInverteImprEtiqueta; }
            set { FInverteImprEtiqueta = value; }
        }


        /// <summary>
        /// AtivaGerenciamentoOperadores  -  Indica se o gerenciamento de operadores estao ativos. 
        /// </summary>
        [DataMember]
        public bool AtivaGerenciamentoOperadores
        {
            get { return FAtivaCadOperadores; }
            set { FAtivaCadOperadores = value; }
        }

        /// <summary>
        /// SolicitaDataValidadeInvesDias  -  Indica se a selecao da data de validade deve ser selecionado por calendario ( 0 = Deve ser substituida pela informacao da data de embalagem + PLU.DIAS (default) 1 = Deve ser informado pelo operador no momento da impressao da etiqueta
        ///                                                                  A informacao da data de embalagem, quando solicitada, deve ser substituida / preenchida por referencia ao dia atual (ccaaaamdd)
        ///                                                                   
        /// </summary>
        [DataMember]
        public bool SolicitaDataValidadeInvesDias
        {
            get { return FSolicitaDataValidadeInvesDias; }
            set { FSolicitaDataValidadeInvesDias = value; }
        }

        /// <summary>
        /// ImprimeApenasPrimeiraParteEtq  -  Indica se deve ter impressao apenas da primeira parte da etiqueta (não tem segunda parte)
        /// </summary>
        [DataMember]
        public bool ImprimeApenasPrimeiraParteEtq { get; set; }

        /// <summary>
        /// PreTaraPermanentementeAtiva  -  Indica se a pré-tara esta permanentemente ativa
        /// </summary>
        [DataMember]
        public bool PreTaraPermanentementeAtiva { get; set; }

        /// <summary>
        /// Read-only and excluded from the data contract. It mirrors Descricao and has no setter of
        /// its own.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return Descricao; }
        }

        /// <summary>
        /// AtivaModoQuebra  -  Indica se a modo quebra esta ativo
        /// </summary>
        [DataMember]
        public bool AtivaModoQuebra { get; set; }

        /// <summary>
        /// ImprimeDadosFlexiveis  -  indica se impressao de dados flexiveis
        /// </summary>
        [DataMember]
        public bool ImprimeDadosFlexiveis { get; set; }

        /// <summary>
        /// ImprimeEmPapelContinuo  -  indica se imprime em papel continuo(não usa etiqueta)
        /// </summary>
        [DataMember]
        public bool ImprimeEmPapelContinuo { get; set; }

        /// <summary>
        /// AtivaDataSacrificio ativa a utilização da data sacrificio
        /// </summary>
        [DataMember]
        public bool AtivaDataSacrificio { get; set; }

        /// <summary>
        /// ConsideraImgItemParte2aEtq considera as imagens de itens na parte 2 da etiqueta?
        /// </summary>
        [DataMember]
        public bool ConsideraImgItemParte2aEtq { get; set; }

        /// <summary>
        /// Verifica se a balanca opera em modo autosservico
        /// </summary>
        [DataMember]
        public bool ModoAutoServico { get; set; }
        
        /// <summary>
        /// Configura como a tela de venda direta ira operar
        /// </summary>
        [DataMember]
        public bool ExibePrecoTecladoAcessoRapido { get; set; }
        
        /// <summary>
        /// Configura como a tela de venda direta ira operar
        /// </summary>
        [DataMember]
        public bool ExibeCodigoItemTecladoAcessoRapido { get; set; }

        /// <summary>
        /// Guarda em segundos o tempo que a balanca ira ficar na tela de resultado antes de voltar para a tela principal
        /// Esse parametro so faz efeito caso o ModoAutoServico esteja marcado
        /// </summary>
        [DataMember]
        public int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }

        /// <summary>
        /// Se os modos PesoFixo PesoFixoEmbalPorPeso, 
        /// PesoFixoEmbalPorPesoVariavel, 
        /// PesoTara e 
        /// PesoTaraEmbalPorPeso
        /// estiverem ativos, quando a balanca estiver no modo  BeltScale e o peso for igual zero, 
        /// ela não imprimira as etiquetas automaticamente. 
        /// Desta forma, a operadora podera retirar os itens sobre 
        /// a balanca e quando o peso retornar a zero, 
        /// ela fara a impressao da etiqueta. Caso a operadora retire o item 
        /// (peso igual a zero) e queira mudar o codigo ou o preco unitario do produto, 
        /// ela podera utilizar as teclas Look Up PLU e tecla de preco unitario. 
        /// Tambem podera alterar opcoes como data de embalagem, dentre outras
        /// </summary>
        [DataMember]
        public bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }
        #endregion

        #region teclas do teclado
        /// <summary>
        /// Keyboard key switches all start disabled. Each is exchanged under the data contract on
        /// its own.
        /// </summary>
        private  bool FAtivaTeclado = false;
        [DataMember]
        public bool AtivaTeclado
        {
            get { return FAtivaTeclado; }
            set { FAtivaTeclado = value; }
        }
        private  bool FAtivaTecla123 = false;
        [DataMember]
        public bool AtivaTecla123
        {
            get { return FAtivaTecla123; }
            set { FAtivaTecla123 = value; }
        }
        private bool FAtivaTeclaLiga = false;
        [DataMember]
        public bool AtivaTeclaLiga
        {
            get { return FAtivaTeclaLiga; }
            set { FAtivaTeclaLiga = value; }
        }
        private bool FAtivaTeclaTara = false;
        [DataMember]
        public bool AtivaTeclaTara
        {
            get { return FAtivaTeclaTara; }
            set { FAtivaTeclaTara = value; }
        }
        private bool FAtivaTeclaImprimir = false;
        [DataMember]
        public bool AtivaTeclaImprimir
        {
            get { return FAtivaTeclaImprimir; }
            set { FAtivaTeclaImprimir = value; }
        }

        #endregion

        /// <summary>
        /// Declared outside the regions, but it is still a data member with default false.
        /// </summary>
        [DataMember]
        public bool BloqueiaTecladoParaLogin { get; set; }
    }
}
