/*
 * Keeps an indicator configuration as one mutable object with no behaviour of its own: each public
 * property reads and writes exactly one private field, and nothing validates, converts or links
 * values. Scalar settings are typed string or int, and the nested parts are a list of
 * CelulaIndicadorTO, three SerialIndicadorTO references and lists of SecoesIndicadorTO and
 * VaosIndicadorTO. No call order is required, but a new instance starts with every reference null.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Setters accept any value, including null strings, null lists and negative ints; range
    /// checks, if any, belong to the code that fills or reads this object.
    /// </summary>
    public class CfgComunicacaoIndicadorTO
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public CfgComunicacaoIndicadorTO(){}

        /// <summary>
        /// The list is never created here; reading Celulas on a new instance gives null, so calling
        /// Add through it before assigning a list throws NullReferenceException.
        /// </summary>
        private List<CelulaIndicadorTO> _celula;
        /// <summary>
        /// String settings are stored exactly as assigned, without trimming or parsing; a caller
        /// that needs a number from one of them must convert it itself.
        /// </summary>
        private string _pcoma;
        private string _tppomoa;
        private string _pcomb;
        private string _tppcomb;
        private string _piot;
        private string _pcrp;
        private string _tpcel;
        private string _numcel;
        private string _filtdig;
        /// <summary>
        /// Int settings default to 0, so a 0 read back cannot tell an explicit zero from a value
        /// that was never set.
        /// </summary>
        private int _taratv;
        private int _tarman;
        private int _tarsuc;
        private int _limptarauto;
        private int _tarinlock;
        private int _nomserial;
        private int _maz;
        private int _fxmaz;
        private int _mdnm;
        private int _tolmot;
        /// <summary>
        /// _maxpesbtz is a string although the neighbouring fields are ints, so its property
        /// MaxPesBtZ takes and returns text.
        /// </summary>
        private string _maxpesbtz;
        private int _sensdpos;
        private int _sensdali;
        private string _minsens;
        private int _peseixo;
        private int _tppesoeixo;
        private string _mincargcapeixo;
        private string _mindifentreeixos;
        private string _pesbrtjanoncapeixo;
        private int _minamostreixo;
        private int _maxamostreixo;
        private int _tpajuste;
        private int _maxrcdesvpin;
        private int _tsc;
        private string _tplcd;
        private string _horlcd;
        private string _verlcd;
        private int _idtickt;
        private int _mintickt;
        private string _codigo;
        private int _vfrsen;
        private int _deslsen;
        private int _msgdr500;
        private int _atcrp;
        private int _comcreep;
        private int _cspan;
        private int _mdmgdlc;
        private int _ensnmi;
        private int _retrycom;
        private string _calib;
        private string _catpbal;
        private int _cadec;
        private string _ctinc;
        private string _cninc;
        private int _calok;
        private int _catpcal;
        private int _cap0;
        private int _capint;
        private int _capspan;
        /// <summary>
        /// _cspani and _cspan2 are strings behind CaSpanI and CaSpan, while the int _cspan above
        /// backs CorSpan; the close names are easy to mix up when editing.
        /// </summary>
        private string _cspani;
        private string _cspan2;
        private string _cctot;
        private string _cpesapl;
        private string _cpesfin3p;
        private int _ccapzicc;
        /// <summary>
        /// _dtajtind/_hrajtind and _dtajtsec/_hrajtsec are paired strings; the class enforces no
        /// format and does not keep either pair in step.
        /// </summary>
        private string _grplat;
        private string _dtajtind;
        private string _hrajtind;
        private string _dtajtsec;
        private string _hrajtsec;
        /// <summary>
        /// _npontcal is independent of the point fields that follow: nothing limits it to the
        /// number of Fx, X or Fat entries, and setting it changes none of them.
        /// </summary>
        private int _npontcal;
        /// <summary>
        /// Fx1 to Fx5 and Fat1 to Fat5 have five slots each, but X0 to X5 have six, starting at
        /// zero; they are separate fields, not arrays, so indexed access must map each index by
        /// name.
        /// </summary>
        private int _fx1;
        private int _fx2;
        private int _fx3;
        private int _fx4;
        private int _fx5;
        private int _x0;
        private int _x1;
        private int _x2;
        private int _x3;
        private int _x4;
        private int _x5;
        private string _fat1;
        private string _fat2;
        private string _fat3;
        private string _fat4;
        private string _fat5;
        /// <summary>
        /// Serial settings are held by reference: assigning one SerialIndicadorTO instance to two
        /// of SerialA, SerialB and SerialC makes changes through one visible through the other.
        /// </summary>
        private SerialIndicadorTO _seriala;
        private SerialIndicadorTO _serialb;
        private SerialIndicadorTO _serialc;
        private List<SecoesIndicadorTO> _secoes;
        private List<VaosIndicadorTO> _vaos;

        /// <summary>
        /// The setter stores the caller's list reference, so items added to or removed from that
        /// list afterwards also show up here.
        /// </summary>
        public List<CelulaIndicadorTO> Celulas { get => _celula; set => _celula = value; }
        public string PComA { get => _pcoma; set => _pcoma = value; }
        /// <summary>
        /// TpPtComA reads and writes _tppomoa; the field name does not follow the property name, so
        /// search by property when tracing it.
        /// </summary>
        public string TpPtComA { get => _tppomoa; set => _tppomoa = value; }
        public string PComB { get => _pcomb; set => _pcomb = value; }
        public string TpPtComB { get => _tppcomb; set => _tppcomb = value; }
        public string PIOT { get => _piot; set => _piot = value; }
        public string PCRP { get => _pcrp; set => _pcrp = value; }
        public string TpCel { get => _tpcel; set => _tpcel = value; }
        public string NumCel { get => _numcel; set => _numcel = value; }
        public string FiltDig { get => _filtdig; set => _filtdig = value; }
        public int TarAtiva { get => _taratv; set => _taratv = value; }
        public int TarMan { get => _tarman; set => _tarman = value; }
        public int TarSuc { get => _tarsuc; set => _tarsuc = value; }
        public int LimpTarAuto { get => _limptarauto; set => _limptarauto = value; }
        public int TarInLock { get => _tarinlock; set => _tarinlock = value; }
        public int NomSerial { get => _nomserial; set => _nomserial = value; }
        public int MAZ { get => _maz; set => _maz = value; }
        public int FxMAZ { get => _fxmaz; set => _fxmaz = value; }
        /// <summary>
        /// MdExp is backed by _mdnm and DrabevioMot by _tolmot, unlike most properties whose field
        /// repeats their name in lowercase.
        /// </summary>
        public int MdExp { get => _mdnm; set => _mdnm = value; }
        public int DrabevioMot { get => _tolmot; set => _tolmot = value; }
        public string MaxPesBtZ { get => _maxpesbtz; set => _maxpesbtz = value; }
        public int SensPos { get => _sensdpos; set => _sensdpos = value; }
        public int SensAli { get => _sensdali; set => _sensdali = value; }
        public string MinSens { get => _minsens; set => _minsens = value; }
        public int PesEixo { get => _peseixo; set => _peseixo = value; }
        public int TpPesEixo { get => _tppesoeixo; set => _tppesoeixo = value; }
        public string MinCargCapEixo { get => _mincargcapeixo; set => _mincargcapeixo = value; }
        public string MinDifEntreEixo { get => _mindifentreeixos; set => _mindifentreeixos = value; }
        public string PesoJanCapEixo { get => _pesbrtjanoncapeixo; set => _pesbrtjanoncapeixo = value; }
        public int MinAmostEixo { get => _minamostreixo; set => _minamostreixo = value; }
        public int MaxAmostEixo { get => _maxamostreixo; set => _maxamostreixo = value; }
        public int TpAjuste { get => _tpajuste; set => _tpajuste = value; }
        public int MaxRCDesvPin { get => _maxrcdesvpin; set => _maxrcdesvpin = value; }
        public int Tsc { get => _tsc; set => _tsc = value; }
        public string TpLcd { get => _tplcd; set => _tplcd = value; }
        public string HorLcd { get => _horlcd; set => _horlcd = value; }
        public string VerLcd { get => _verlcd; set => _verlcd = value; }
        public int IdTickt { get => _idtickt; set => _idtickt = value; }
        public int MinTickt { get => _mintickt; set => _mintickt = value; }
        public string Codigo { get => _codigo; set => _codigo = value; }
        /// <summary>
        /// VerFraudSen and DesblSen map to _vfrsen and _deslsen; both are plain ints with no range
        /// kept here.
        /// </summary>
        public int VerFraudSen { get => _vfrsen; set => _vfrsen = value; }
        public int DesblSen { get => _deslsen; set => _deslsen = value; }
        public int MsgDr500 { get => _msgdr500; set => _msgdr500 = value; }
        public int AtualCrp { get => _atcrp; set => _atcrp = value; }
        public int ComCreep { get => _comcreep; set => _comcreep = value; }
        /// <summary>
        /// CorSpan is the int backed by _cspan; the string CaSpan further down uses _cspan2, so
        /// these are two different settings.
        /// </summary>
        public int CorSpan { get => _cspan; set => _cspan = value; }
        public int MdMgdlc { get => _mdmgdlc; set => _mdmgdlc = value; }
        public int EnsNMI { get => _ensnmi; set => _ensnmi = value; }
        public int RetryCom { get => _retrycom; set => _retrycom = value; }
        public string Calib { get => _calib; set => _calib = value; }
        public string CaTpBal { get => _catpbal; set => _catpbal = value; }
        public int CaDec { get => _cadec; set => _cadec = value; }
        public string CaTinc { get => _ctinc; set => _ctinc = value; }
        public string CaNinc { get => _cninc; set => _cninc = value; }
        public int Calok { get => _calok; set => _calok = value; }
        public int CatpCal { get => _catpcal; set => _catpcal = value; }
        public int CaP0 { get => _cap0; set => _cap0 = value; }
        public int CaPint { get => _capint; set => _capint = value; }
        public int CaPspan { get => _capspan; set => _capspan = value; }
        public string CaSpanI { get => _cspani; set => _cspani = value; }
        public string CaSpan { get => _cspan2; set => _cspan2 = value; }
        public string CaCapTot { get => _cctot; set => _cctot = value; }
        public string CaPesApl { get => _cpesapl; set => _cpesapl = value; }
        public string CaPesFin3P { get => _cpesfin3p; set => _cpesfin3p = value; }
        public int CaCapZICC { get => _ccapzicc; set => _ccapzicc = value; }
        public string GrPlat { get => _grplat; set => _grplat = value; }
        public string DtAjtInd { get => _dtajtind; set => _dtajtind = value; }
        public string HrAjtInd { get => _hrajtind; set => _hrajtind = value; }
        public string DtAjtSec { get => _dtajtsec; set => _dtajtsec = value; }
        public string HrAjtSec { get => _hrajtsec; set => _hrajtsec = value; }
        /// <summary>
        /// NPontosCal never adjusts the point properties below; for example, setting it to 3 leaves
        /// Fx4, Fx5, X4, X5, Fat4 and Fat5 at whatever values they already held.
        /// </summary>
        public int NPontosCal { get => _npontcal; set => _npontcal = value; }
        public int Fx1 { get => _fx1; set => _fx1 = value; }
        public int Fx2 { get => _fx2; set => _fx2 = value; }
        public int Fx3 { get => _fx3; set => _fx3 = value; }
        public int Fx4 { get => _fx4; set => _fx4 = value; }
        public int Fx5 { get => _fx5; set => _fx5 = value; }
        public int X0 { get => _x0; set => _x0 = value; }
        public int X1 { get => _x1; set => _x1 = value; }
        public int X2 { get => _x2; set => _x2 = value; }
        public int X3 { get => _x3; set => _x3 = value; }
        public int X4 { get => _x4; set => _x4 = value; }
        public int X5 { get => _x5; set => _x5 = value; }
        /// <summary>
        /// Fat1 to Fat5 are strings while Fx and X are ints, so a point's values need conversion
        /// before they can be combined.
        /// </summary>
        public string Fat1 { get => _fat1; set => _fat1 = value; }
        public string Fat2 { get => _fat2; set => _fat2 = value; }
        public string Fat3 { get => _fat3; set => _fat3 = value; }
        public string Fat4 { get => _fat4; set => _fat4 = value; }
        public string Fat5 { get => _fat5; set => _fat5 = value; }

        /// <summary>
        /// Parâmetros da serial A
        /// </summary>
        public SerialIndicadorTO SerialA { get => _seriala; set => _seriala = value; }

        /// <summary>
        /// Parâmetros da serial B
        /// </summary>
        public SerialIndicadorTO SerialB { get => _serialb; set => _serialb = value; }

        /// <summary>
        /// Parâmetros da serial C
        /// </summary>
        public SerialIndicadorTO SerialC { get => _serialc; set => _serialc = value; }

        public List<SecoesIndicadorTO> Secoes { get => _secoes; set => _secoes = value; }

        /// <summary>
        /// Vaos is independent of Secoes; the class keeps no count or pairing between the two
        /// lists, and each stores the reference it is given.
        /// </summary>
        public List<VaosIndicadorTO> Vaos { get => _vaos; set => _vaos = value; }
    }
}
