/*
 * These classes carry TSR4000 event data: system status, train start and end, train weight, wheel,
 * wheel sensor and vehicle readings. None of them has a base type, and they share no state.
 * TSR4000FimTremEventArgs and TSR4000InicioTremEventArgs build themselves by slicing a fixed-width
 * message of at least 20 characters. Every other class starts with default field values and is
 * filled through its public setters, except TSR4000VeiculoEventArgs, whose readonly fields cannot
 * be changed after construction. TSR4000ResumoEstadoSistemasEventArgs adds a ToString that treats
 * unset states specially.
 */
using System;

namespace Alnolor.Componentes.WIM.TSR4000.Dados {
    /// <summary>
    /// Mutable holder whose properties store and return their backing fields unchanged, with no
    /// validation or cross-checks. A new instance holds defaults: DateTime.MinValue for both dates,
    /// enum value 0 (whether or not it names a member), false for flags, 0 for counts and null for
    /// Versao.
    /// </summary>
    public class TSR4000EstadoSistemasEventArgs {

        DateTime _DataInicializacao;
        DateTime _DataPontoVerificacao;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistema _EstadoSistema;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesagem _EstadoPesagem;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoMovimento _EstadoMovimento;
        Boolean _FuncionandoPlacaSinalAnalógicoParaDigital;
        Boolean _FuncionandoSram;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTsr4000EstadoEeprom _EstadoEEPROM;
        Boolean _FuncionandoSwitches;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoFornecimentoEnergia _EstadoFornecimetoEnergia;
        /// <summary>
        /// All three fields use the same enum type, EnumTSR4000EstadoSistemaGeral, so zero
        /// deviation, span and shunt calibration report states from one shared set of values.
        /// </summary>
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral _EstadoDesvioZero;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral _EstadoSpan;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral _ShuntCalibracao;
        Boolean _FuncionamentoCorreto;
        /// <summary>
        /// No unit is fixed here, and the setters accept any Int32, including zero and negatives.
        /// </summary>
        Int32 _TxTimeout;
        Int32 _IntervaloDialogo;
        Boolean _AlteracaoEstado;
        /// <summary>
        /// Stays null until a caller assigns it, so readers must allow for null.
        /// </summary>
        String _Versao;
        Int32 _QuantidadeSalvamentoArquivoTrem;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoQuantidadeEscritaSalvamentoArquivoTrem _EstadoQuantidadeEscritaSalvamento;


        public DateTime DataInicializacao {
            get {
                return _DataInicializacao;
            }
            set {
                _DataInicializacao = value;
            }
        }

        public DateTime DataPontoVerificacao {
            get {
                return _DataPontoVerificacao;
            }
            set {
                _DataPontoVerificacao = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistema EstadoSistema {
            get {
                return _EstadoSistema;
            }
            set {
                _EstadoSistema = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesagem EstadoPesagem {
            get {
                return _EstadoPesagem;
            }
            set {
                _EstadoPesagem = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoMovimento EstadoMovimento {
            get {
                return _EstadoMovimento;
            }
            set {
                _EstadoMovimento = value;
            }
        }

        public Boolean FuncionandoPlacaSinalAnalógicoParaDigital {
            get {
                return _FuncionandoPlacaSinalAnalógicoParaDigital;
            }
            set {
                _FuncionandoPlacaSinalAnalógicoParaDigital = value;
            }
        }

        public Boolean FuncionandoSram {
            get {
                return _FuncionandoSram;
            }
            set {
                _FuncionandoSram = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTsr4000EstadoEeprom EstadoEEPROM {
            get {
                return _EstadoEEPROM;
            }
            set {
                _EstadoEEPROM = value;
            }
        }

        public Boolean FuncionandoSwitches {
            get {
                return _FuncionandoSwitches;
            }
            set {
                _FuncionandoSwitches = value;
            }
        }

        /// <summary>
        /// The property EstadoFornecimentoEnergia reads and writes the field
        /// _EstadoFornecimetoEnergia, so renaming either one means updating both accessors.
        /// </summary>
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoFornecimentoEnergia EstadoFornecimentoEnergia {
            get {
                return _EstadoFornecimetoEnergia;
            }
            set {
                _EstadoFornecimetoEnergia = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral EstadoDesvioZero {
            get {
                return _EstadoDesvioZero;
            }
            set {
                _EstadoDesvioZero = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral EstadoSpan {
            get {
                return _EstadoSpan;
            }
            set {
                _EstadoSpan = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistemaGeral ShuntCalibracao {
            get {
                return _ShuntCalibracao;
            }
            set {
                _ShuntCalibracao = value;
            }
        }

        /// <summary>
        /// Stored on its own and not computed from the Funcionando flags or the EEPROM state, so
        /// code that sets those must also set this flag to match.
        /// </summary>
        public Boolean FuncionamentoCorreto {
            get {
                return _FuncionamentoCorreto;
            }
            set {
                _FuncionamentoCorreto = value;
            }
        }

        public Int32 TxTimeout {
            get {
                return _TxTimeout;
            }
            set {
                _TxTimeout = value;
            }
        }

        public Int32 IntervaloDialogo {
            get {
                return _IntervaloDialogo;
            }
            set {
                _IntervaloDialogo = value;
            }
        }

        /// <summary>
        /// A plain flag; nothing in this class compares old and new values to set it.
        /// </summary>
        public Boolean AlteracaoEstado {
            get {
                return _AlteracaoEstado;
            }
            set {
                _AlteracaoEstado = value;
            }
        }

        public String Versao {
            get {
                return _Versao;
            }
            set {
                _Versao = value;
            }
        }

        /// <summary>
        /// Count and its state enum below are separate properties, and nothing here keeps them
        /// consistent.
        /// </summary>
        public Int32 QuantidadeSalvamentoArquivoTrem {
            get {
                return _QuantidadeSalvamentoArquivoTrem;
            }
            set {
                _QuantidadeSalvamentoArquivoTrem = value;
            }
        }

        /// <summary>
        /// Property name differs from its field, _EstadoQuantidadeEscritaSalvamento; both accessors
        /// use that field.
        /// </summary>
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoQuantidadeEscritaSalvamentoArquivoTrem EstadoQuantidadeEscritaSalvamentoArquivoTrem {
            get {
                return _EstadoQuantidadeEscritaSalvamento;
            }
            set {
                _EstadoQuantidadeEscritaSalvamento = value;
            }
        }

    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// Parsed from a message in the constructor, but the public setters still let later code
    /// overwrite any parsed value.
    /// </summary>
    public class TSR4000FimTremEventArgs {
        System.Int32 _Sequencial;
        System.DateTime _Data;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoFimTrem _Estado;

        /// <summary>
        /// Fixed-width layout: chars 0–4 sequence number, 5–8 year, 9–10 month, 11–12 day, 13–14
        /// hour, 15–16 minute, 17–18 second, 19 state digit. Characters after index 19 are ignored.
        /// A null message throws NullReferenceException, a message shorter than 20 throws
        /// ArgumentOutOfRangeException from Substring, and non-numeric slices throw
        /// FormatException, so no half-built instance is returned.
        /// </summary>
        public TSR4000FimTremEventArgs(String mensagem) {
            // Int32.Parse with default styles accepts leading zeros, surrounding spaces and a
            // sign, so "00042" gives 42 and " -12 " gives -12.
            Sequencial = Int32.Parse(mensagem.Substring(0, 5)); //5
            // The slices are passed in the order year, month, day, hour, minute, second.
            // Out-of-range values, such as month 13, hour 24 or day 31 in a 30-day month, make the
            // DateTime constructor throw ArgumentOutOfRangeException. The result has
            // DateTimeKind.Unspecified.
            Data = new DateTime(Int32.Parse(mensagem.Substring(5, 4)), //4
                           Int32.Parse(mensagem.Substring(9, 2)), //2
                           Int32.Parse(mensagem.Substring(11, 2)), //2
                           Int32.Parse(mensagem.Substring(13, 2)), //2
                           Int32.Parse(mensagem.Substring(15, 2)), //2
                           Int32.Parse(mensagem.Substring(17, 2))); //2
            // Casting an int to an enum is unchecked, so any digit 0–9 is accepted even when the
            // enum defines no member for it.
            Estado = (Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoFimTrem)Int32.Parse(mensagem.Substring(19, 1)); //1
        }

        public Int32 Sequencial {
            get {
                return _Sequencial;
            }
            set {
                _Sequencial = value;
            }
        }

        public DateTime Data {
            get {
                return _Data;
            }
            set {
                _Data = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoFimTrem Estado {
            get {
                return _Estado;
            }
            set {
                _Estado = value;
            }
        }
    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// Same 20-character layout as TSR4000FimTremEventArgs, except that the last character is a
    /// direction instead of an end state. The readonly fields and get-only properties fix all three
    /// values once the constructor returns.
    /// </summary>
    public class TSR4000InicioTremEventArgs {

        readonly Int32 _Sequencial;
        readonly DateTime _Data;
        readonly Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000Sentido _Sentido;

        public TSR4000InicioTremEventArgs(String mensagem) {
            // Convert.ToInt32 on a string parses like Int32.Parse. It throws FormatException on
            // non-digits, and Substring throws on a message shorter than 20 characters.
            _Sequencial = Convert.ToInt32(mensagem.Substring(0, 5)); //5
            _Data = new DateTime(Convert.ToInt32(mensagem.Substring(5, 4)), //4
                            Convert.ToInt32(mensagem.Substring(9, 2)), //2
                            Convert.ToInt32(mensagem.Substring(11, 2)), //2
                            Convert.ToInt32(mensagem.Substring(13, 2)), //2
                            Convert.ToInt32(mensagem.Substring(15, 2)), //2
                            Convert.ToInt32(mensagem.Substring(17, 2))); //2
            // Unchecked cast: a digit with no matching EnumTSR4000Sentido member still becomes a
            // value of that type without error.
            _Sentido = (Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000Sentido)Convert.ToInt32(mensagem.Substring(19, 1)); //1
        }

        public Int32 Sequencial {
            get {
                return _Sequencial;
            }
        }

        public DateTime Data {
            get {
                return _Data;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000Sentido Sentido {
            get {
                return _Sentido;
            }
        }
    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// Has no constructor, so every field stays at its default until the code that raises the event
    /// assigns it through the setters.
    /// </summary>
    public class TSR4000PesoTremEventArgs {

        int _Sequencial;
        /// <summary>
        /// Nullable, so a null weight is distinct from a weight of 0 for anyone reading it.
        /// </summary>
        int? _Peso;
        DateTime _Data;
        /// <summary>
        /// The two speeds are stored independently; nothing enforces VelocidadeMinima &lt;=
        /// VelocidadeMaxima.
        /// </summary>
        int _VelocidadeMaxima;
        int _VelocidadeMinima;
        int _QuantidadeVeiculos;
        /// <summary>
        /// The raw numeric state and the decoded Estados array are set separately, and nothing here
        /// keeps them in agreement.
        /// </summary>
        int _EstadoNumerico;
        /// <summary>
        /// Null until assigned. The getter returns the same array reference, so callers can change
        /// its elements in place.
        /// </summary>
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesoTrem[] _Estados;
        int _QuantidadeAEI;
        /// <summary>
        /// Read and written through the property QuantidadeAXLE, whose name differs from this
        /// field's.
        /// </summary>
        int _QuantdadeAXLE;
        /// <summary>
        /// An independent flag; it is not derived from the vehicle or axle counts.
        /// </summary>
        Boolean _NenhumaLocomotivaEncontrada;

        public int Sequencial {
            get {
                return _Sequencial;
            }
            set {
                _Sequencial = value;
            }
        }

        public int? Peso {
            get {
                return _Peso;
            }
            set {
                _Peso = value;
            }
        }

        public DateTime Data {
            get {
                return _Data;
            }
            set {
                _Data = value;
            }
        }

        public int VelocidadeMaxima {
            get {
                return _VelocidadeMaxima;
            }
            set {
                _VelocidadeMaxima = value;
            }
        }

        public int VelocidadeMinima {
            get {
                return _VelocidadeMinima;
            }
            set {
                _VelocidadeMinima = value;
            }
        }

        public int QuantidadeVeiculos {
            get {
                return _QuantidadeVeiculos;
            }
            set {
                _QuantidadeVeiculos = value;
            }
        }

        public int EstadoNumerico {
            get {
                return _EstadoNumerico;
            }
            set {
                _EstadoNumerico = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesoTrem[] Estados {
            get {
                return _Estados;
            }
            set {
                _Estados = value;
            }
        }

        public int QuantidadeAEI {
            get {
                return _QuantidadeAEI;
            }
            set {
                _QuantidadeAEI = value;
            }
        }

        public int QuantidadeAXLE {
            get {
                return _QuantdadeAXLE;
            }
            set {
                _QuantdadeAXLE = value;
            }
        }

        public Boolean NenhumaLocomotivaEncontrada {
            get {
                return _NenhumaLocomotivaEncontrada;
            }
            set {
                _NenhumaLocomotivaEncontrada = value;
            }
        }

    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// Each of the three states is nullable and starts as null, so a caller can leave any of them
    /// unset.
    /// </summary>
    public class TSR4000ResumoEstadoSistemasEventArgs {
        private Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistema? _EstadoSistema = null;
        private Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesagem? _EstadoPesagem = null;
        private Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoMovimento? _EstadoMovimento = null;

        /// <summary>
        /// The property EstadoSitema reads and writes _EstadoSistema; ToString uses this property
        /// name.
        /// </summary>
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoSistema? EstadoSitema {
            get {
                return _EstadoSistema;
            }
            set {
                _EstadoSistema = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoPesagem? EstadoPesagem {
            get {
                return _EstadoPesagem;
            }
            set {
                _EstadoPesagem = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoMovimento? EstadoMovimento {
            get {
                return _EstadoMovimento;
            }
            set {
                _EstadoMovimento = value;
            }
        }

        /// <summary>
        /// Builds the text in a fixed order (system, weighing, movement) with bt.xx pieces before,
        /// between and after the states. Nullable&lt;T&gt;.ToString returns an empty string when
        /// there is no value, so the null checks put the same bt.xx(-742144061) call in place of
        /// each unset state. A set state prints its enum member name, or its number if it matches
        /// no member.
        /// </summary>
        public override String ToString() {
            return bt.xx(-742144118) + ((EstadoSitema == null) ?
                    bt.xx(-742144061) : EstadoSitema.ToString()) + bt.xx(-742145993) +
                   ((EstadoPesagem == null) ? bt.xx(-742144061) : EstadoPesagem.ToString()) + bt.xx(-742146001) +
                   ((EstadoMovimento == null) ? bt.xx(-742144061) : EstadoMovimento.ToString()) + bt.xx(-742170159);
        }

    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// Mutable holder with no constructor; every value comes from the setters.
    /// </summary>
    public class TSR4000RodaEventArgs {

        int _Sequencial;
        int _NumeroVeiculo;
        /// <summary>
        /// Wheel and vehicle numbers are plain ints with no range or ordering check.
        /// </summary>
        int _NumeroRoda;
        /// <summary>
        /// Unlike the other weight properties in these classes, this one is not nullable, so an
        /// unset weight reads as 0.
        /// </summary>
        int _Peso;
        /// <summary>
        /// The numeric state and Estados are assigned separately and are not synchronised here.
        /// </summary>
        int _EstadoNumerico;
        /// <summary>
        /// Null until set. The getter hands out the field's array reference, not a copy.
        /// </summary>
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoRoda[] _Estados;

        public int Sequencial {
            get {
                return _Sequencial;
            }
            set {
                _Sequencial = value;
            }
        }

        public int NumeroVeiculo {
            get {
                return _NumeroVeiculo;
            }
            set {
                _NumeroVeiculo = value;
            }
        }

        public int NumeroRoda {
            get {
                return _NumeroRoda;
            }
            set {
                _NumeroRoda = value;
            }
        }

        public int Peso {
            get {
                return _Peso;
            }
            set {
                _Peso = value;
            }
        }

        public int EstadoNumerico {
            get {
                return _EstadoNumerico;
            }
            set {
                _EstadoNumerico = value;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoRoda[] Estados {
            get {
                return _Estados;
            }
            set {
                _Estados = value;
            }
        }

    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados{

    /// <summary>
    /// Mutable holder with no constructor. Every property is a plain get/set pair, and the three
    /// enum-typed properties default to value 0.
    /// </summary>
    public class TSR4000SensorRodaEventArgs{
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000ProntoParaPesar _ProntoParaPesar;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000SentidoCAXLE _Sentido;
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000DirecaoEmTempoReal _DirecaoTremTempoReal;
        /// <summary>
        /// Exposed through the property IdentificadorParDeSensoresDeRoda, whose name differs from
        /// this field's.
        /// </summary>
        int _IdentificadorDoParDeSensoresDeRodas;
        int _NumeroEixo;
        /// <summary>
        /// Kept separately from _NumeroEixo; nothing here relates the two counters.
        /// </summary>
        int _NumeroDoEixoVoltando;
        /// <summary>
        /// Nullable, like the vehicle axle number below, so 0 and "not assigned" stay
        /// distinguishable.
        /// </summary>
        int? _NumeroVeiculo;
        int? _NumeroEixoVeiculo;
        /// <summary>
        /// Uses its own enum type, separate from the EnumTSR4000EstadoVeiculo used by
        /// TSR4000VeiculoEventArgs.
        /// </summary>
        Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoVeiculoAposRecebimetoSensorRoda _EstadoVeiculo;

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000ProntoParaPesar ProntoParaPesar{
            get{
                return _ProntoParaPesar;
            }
            set{
                _ProntoParaPesar = value;
            }
        }
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000SentidoCAXLE Sentido{
            get{
                return _Sentido;
            }
            set {
                _Sentido = value;
            }
        }
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000DirecaoEmTempoReal DirecaoTremTempoReal{
            get {
                return _DirecaoTremTempoReal;
            }
            set{
                _DirecaoTremTempoReal = value;
            }
        }
        public int IdentificadorParDeSensoresDeRoda {
            get {
                return _IdentificadorDoParDeSensoresDeRodas;
            }
            set {
                _IdentificadorDoParDeSensoresDeRodas = value;
            }
        }
        public int NumeroEixo {
            get {
                return _NumeroEixo;
            }
            set {
                _NumeroEixo = value;
            }
        }
        public int NumeroEixoVoltando {
            get {
                return _NumeroDoEixoVoltando;
            }
            set {
                _NumeroDoEixoVoltando = value;
            }
        }
        public int? NumeroVeiculo {
            get {
                return _NumeroVeiculo;
            }
            set {
                _NumeroVeiculo = value;
            }
        }
        public int? NumeroEixoVeiculo {
            get {
                return _NumeroEixoVeiculo;
            }
            set {
                _NumeroEixoVeiculo = value;
            }
        }
        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoVeiculoAposRecebimetoSensorRoda EstadoVeiculo {
            get {
                return _EstadoVeiculo;
            }
            set {
                _EstadoVeiculo = value;
            }
        }
    }
}
namespace Alnolor.Componentes.WIM.TSR4000.Dados {

    /// <summary>
    /// All fields are readonly and every property is get-only, so values can be set only inside
    /// this class during construction and stay fixed afterwards.
    /// </summary>
    public class TSR4000VeiculoEventArgs {

        readonly int _Sequencial;
        readonly int _NumeroVeiculo;
        /// <summary>
        /// Nullable weight. The VeiculoNaoPesado flag is a separate field, and nothing here ties it
        /// to Peso being null.
        /// </summary>
        readonly int? _Peso;
        readonly System.DateTime _Data;
        /// <summary>
        /// May be null. ContadorTags is stored independently and is not derived from this string.
        /// </summary>
        readonly String _Tag;
        readonly int _TipoVeiculo;
        readonly Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000PesagemFlag _PesagemFlag;
        readonly Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000VelocidadeFlag _VelocidadeFlag;
        readonly int _Velocidade;
        readonly int _EstadoNumerico;
        /// <summary>
        /// readonly only prevents replacing the array reference. The Estados getter returns that
        /// reference, so its elements can still be changed by callers.
        /// </summary>
        readonly Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoVeiculo[] _Estados;
        readonly int _ContadorTags;
        readonly int _ContadorEixos;
        readonly Boolean _VeiculoNaoPesado;
        /// <summary>
        /// A plain int fixed at construction, like the tag and axle counters above it.
        /// </summary>
        readonly int _TamanhoEstimado;

        public int Sequencial {
            get {
                return _Sequencial;
            }
        }

        public int NumeroVeiculo {
            get {
                return _NumeroVeiculo;
            }
        }

        public int? Peso {
            get {
                return _Peso;
            }
        }

        public System.DateTime Data {
            get {
                return _Data;
            }
        }

        public String Tag {
            get {
                return _Tag;
            }
        }

        public int TipoVeiculo {
            get {
                return _TipoVeiculo;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000PesagemFlag PesagemFlag {
            get {
                return _PesagemFlag;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000VelocidadeFlag VelocidadeFlag {
            get {
                return _VelocidadeFlag;
            }
        }

        public int Velocidade {
            get {
                return _Velocidade;
            }
        }

        public int EstadoNumerico {
            get {
                return _EstadoNumerico;
            }
        }

        public Alnolor.Componentes.WIM.TSR4000.Enum.EnumTSR4000EstadoVeiculo[] Estados {
            get {
                return _Estados;
            }
        }

        public int ContadorTags {
            get {
                return _ContadorTags;
            }
        }

        public int ContadorEixos {
            get {
                return _ContadorEixos;
            }
        }

        public Boolean VeiculoNaoPesado {
            get {
                return _VeiculoNaoPesado;
            }
        }

        public int TamanhoEstimado {
            get {
                return _TamanhoEstimado;
            }
        }

    }
}
