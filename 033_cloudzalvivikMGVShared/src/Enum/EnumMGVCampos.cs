/*
 * Lists the data fields available to Code 128 and to QR code layouts as two enums whose members
 * carry metadata attributes instead of logic. Every member has a translation tag for its label and
 * a fixed character count. Code 128 members add a sigla and a display color. QR members add a
 * DataMatrix flag and a PossuiCaractereAdicional flag, and DataMatrix members also add an
 * application identifier code with its own width. Several members share a translation tag with a
 * wider or narrower variant of the same field.
 */
using cloud.zalvivik.comuns.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;
using cloud.zalvivik.MGV.Shared.Attributes;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// Members number implicitly from EAN13 = 1, so EAN13SemDV is 2, DigitoVerificador is 10 and
    /// the last, SequencialPesagem5Digitos, is 27; no member is zero, and inserting or reordering a
    /// member changes the value of every member after it.
    /// </summary>
    public enum EnumMGVCamposCode128
    {
        /// <summary>
        /// EAN13 spans 13 characters and EAN13SemDV below spans 12, the same code without its
        /// single check digit.
        /// </summary>
        [TraducaoTag(123148)]
        [QuantidadeCaracteres(13)]
        [SiglaRepresentacao("EAN13")]
        [CorRepresentacao("#b8a6d5")]
        EAN13 = 1,

        [TraducaoTag(123149)]
        [QuantidadeCaracteres(12)]
        [SiglaRepresentacao("EAN13-SEMDV")]
        [CorRepresentacao("#dad8ea")]
        EAN13SemDV,

        [TraducaoTag(123150)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("DT")]
        [CorRepresentacao("#bcd8c4")]
        Data,

        [TraducaoTag(123151)]
        [QuantidadeCaracteres(4)]
        [SiglaRepresentacao("HR")]
        [CorRepresentacao("#b3d5e4")]
        Hora,

        [TraducaoTag(123152)]
        [QuantidadeCaracteres(2)]
        [SiglaRepresentacao("BAL")]
        [CorRepresentacao("#9ac5a8")]
        Balanca,

        [TraducaoTag(123153)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("SEQ")]
        [CorRepresentacao("#bcbadd")]
        SequencialPesagem,

        [TraducaoTag(123154)]
        [QuantidadeCaracteres(12)]
        [SiglaRepresentacao("LOT")]
        [CorRepresentacao("#bcdbd2")]
        Lote,

        [TraducaoTag(123155)]
        [QuantidadeCaracteres(4)]
        [SiglaRepresentacao("LOJA")]
        [CorRepresentacao("#99d5ff")]
        Loja,

        [TraducaoTag(123156)]
        [QuantidadeCaracteres(3)]
        [SiglaRepresentacao("OP")]
        [CorRepresentacao("#b5e0ff")]
        Operador,

        /// <summary>
        /// DigitoVerificador, Zero and DigitoPersonalizavel are the only one-character fields in
        /// this enum.
        /// </summary>
        [TraducaoTag(123157)]
        [QuantidadeCaracteres(1)]
        [SiglaRepresentacao("DV")]
        [CorRepresentacao("#cfeaff")]
        DigitoVerificador,

        /// <summary>
        /// These are the 6-digit price fields; their 5-digit variants further down reuse the same
        /// translation tags and differ by width, sigla suffix and color.
        /// </summary>
        [TraducaoTag(123158)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("P-UNI-6")]
        [CorRepresentacao("#8ab4d2")]
        PrecoUnitario,

        [TraducaoTag(123159)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("P-TOTAL-6")]
        [CorRepresentacao("#96b0c4")]
        PrecoTotal,

        [TraducaoTag(123160)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("P-PROM-6")]
        [CorRepresentacao("#bea6be")]
        PrecoPromocional,

        /// <summary>
        /// This one member covers weight or quantity: sigla and color each hold two alternatives
        /// split by a pipe and paired by position, so PES-6 goes with the first color and QTD-6
        /// with the second.
        /// </summary>
        [TraducaoTag(123161)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("PES-6|QTD-6")]
        [CorRepresentacao("#91cae1|#b6dfa6")]
        PesoQuantidade6Digitos,

        [TraducaoTag(123162)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("DT-VAL")]
        [CorRepresentacao("#81bde6")]
        DataValidade,

        [TraducaoTag(123163)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("DT-EMB")]
        [CorRepresentacao("#c9d2ff")]
        DataEmbalagem,

        [TraducaoTag(123164)]
        [QuantidadeCaracteres(4)]
        [SiglaRepresentacao("HR-VAL")]
        [CorRepresentacao("#7bccd0")]
        HoraValidade,

        [TraducaoTag(123165)]
        [QuantidadeCaracteres(1)]
        [SiglaRepresentacao("ZERO")]
        [CorRepresentacao("#b0c4de")]
        Zero,

        /// <summary>
        /// The 5-digit counterpart of PesoQuantidade6Digitos reuses its translation tag and keeps
        /// the same two-part pipe layout in sigla and color.
        /// </summary>
        [TraducaoTag(123161)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("PES-5|QTD-5")]
        [CorRepresentacao("#add8e6|#b4eccf")]
        PesoQuantidade5Digitos,

        [TraducaoTag(123198)]
        [QuantidadeCaracteres(1)]
        [SiglaRepresentacao("DP")]
        [CorRepresentacao("#a6bebe")]
        DigitoPersonalizavel,

        [TraducaoTag(123158)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("P-UNI-5")]
        [CorRepresentacao("#9ac4e2")]
        PrecoUnitario5Digitos,

        [TraducaoTag(123159)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("P-TOTAL-5")]
        [CorRepresentacao("#a6c0d4")]
        PrecoTotal5Digitos,

        [TraducaoTag(123160)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("P-PROM-5")]
        [CorRepresentacao("#ceb6ce")]
        PrecoPromocional5Digitos,

        /// <summary>
        /// Both PesoLiquidoUnidade widths share translation tag 2002470, which the QR enum's
        /// PesoLiquidoUnidade also uses.
        /// </summary>
        [TraducaoTag(2002470)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("P-UNI-5")]
        [CorRepresentacao("#ceb6ce")]
        PesoLiquidoUnidade5Digitos,

        [TraducaoTag(2002470)]
        [QuantidadeCaracteres(6)]
        [SiglaRepresentacao("P-UNI-6")]
        [CorRepresentacao("#ceb6ce")]
        PesoLiquidoUnidade6Digitos,

        /// <summary>
        /// The 4- and 5-digit sequencial members reuse the tag of the 6-character
        /// SequencialPesagem, giving three widths of one field under one label.
        /// </summary>
        [TraducaoTag(123153)]
        [QuantidadeCaracteres(4)]
        [SiglaRepresentacao("SEQ-4")]
        [CorRepresentacao("#ceb6ce")]
        SequencialPesagem4Digitos,

        [TraducaoTag(123153)]
        [QuantidadeCaracteres(5)]
        [SiglaRepresentacao("SEQ-5")]
        [CorRepresentacao("#ceb6ce")]
        SequencialPesagem5Digitos
    }

    /// <summary>
    /// Members number from CodigoItem = 0 up to IdentificacaoTransacaoBalanca = 18, then PesoBruto
    /// is fixed at 20, so no member is 19, and the next four run 21 to 24; Quantidade restarts at
    /// 100 for the last three. Inserting a member before PesoBruto shifts only the implicit values
    /// above it.
    /// </summary>
    public enum EnumMGVCamposQRCode
    {
        /// <summary>
        /// The first ten members, CodigoItem to DepartamentoBalanca, are DataMatrix(false) and
        /// carry neither CodigoAI nor QuantidadeCaracteresAI; every member from EAN onward is
        /// DataMatrix(true) and has both.
        /// </summary>
        [TraducaoTag(84807)]
        [QuantidadeCaracteres(6)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        CodigoItem,

        [TraducaoTag(84808)]
        [QuantidadeCaracteres(4)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        HoraValidade,

        [TraducaoTag(84809)]
        [QuantidadeCaracteres(2)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        Balanca,

        [TraducaoTag(84810)]
        [QuantidadeCaracteres(7)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        Sequencial,

        [TraducaoTag(84811)]
        [QuantidadeCaracteres(4)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        Loja,

        [TraducaoTag(84812)]
        [QuantidadeCaracteres(3)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        Operador,

        [TraducaoTag(84813)]
        [QuantidadeCaracteres(1)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        DV,

        [TraducaoTag(84814)]
        [QuantidadeCaracteres(6)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        PrecoPromocional,

        [TraducaoTag(84815)]
        [QuantidadeCaracteres(2)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        DepartamentoItem,

        [TraducaoTag(84816)]
        [QuantidadeCaracteres(2)]
        [DataMatrix(false)]
        [PossuiCaractereAdicional(false)]
        DepartamentoBalanca,

        /// <summary>
        /// In every member here QuantidadeCaracteresAI follows the length of CodigoAI: two-digit
        /// codes such as 01 get 4 and three-digit codes such as 310 get 6.
        /// </summary>
        [TraducaoTag(84799)]
        [QuantidadeCaracteres(14)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("01")]
        [PossuiCaractereAdicional(false)]
        EAN,

        /// <summary>
        /// PossuiCaractereAdicional is true for only seven members: Lote, PrecoUnitario,
        /// PrecoTotal, CodigoReferenciaAI, both IdentificacaoTransacaoBalanca members and
        /// PesoLiquidoUnidade.
        /// </summary>
        [TraducaoTag(84800)]
        [QuantidadeCaracteres(12)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("10")]
        [PossuiCaractereAdicional(true)]
        Lote,

        [TraducaoTag(84801)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("11")]
        [PossuiCaractereAdicional(false)]
        DataEmbalagem,

        [TraducaoTag(84802)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("17")]
        [PossuiCaractereAdicional(false)]
        DataValidade,

        /// <summary>
        /// PesoLiquido shares CodigoAI 310 with PesoLiquidoUnidade, which differs in
        /// PossuiCaractereAdicional and translation tag, so an AI code alone does not identify a
        /// member.
        /// </summary>
        [TraducaoTag(84803)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("310")]
        [PossuiCaractereAdicional(false)]
        PesoLiquido,

        [TraducaoTag(84804)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("395")]
        [PossuiCaractereAdicional(true)]
        PrecoUnitario,

        [TraducaoTag(84805)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("392")]
        [PossuiCaractereAdicional(true)]
        PrecoTotal,

        [TraducaoTag(124091)]
        [QuantidadeCaracteres(12)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("91")]
        [PossuiCaractereAdicional(true)]
        CodigoReferenciaAI,

        [TraducaoTag(85002)]
        [QuantidadeCaracteres(13)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("21")]
        [PossuiCaractereAdicional(true)]
        IdentificacaoTransacaoBalanca,

        [TraducaoTag(123123)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("330")]
        [PossuiCaractereAdicional(false)]
        PesoBruto = 20,

        [TraducaoTag(123126)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("92")]
        [PossuiCaractereAdicional(false)]
        PesoDrenadoOuGlaciado,

        /// <summary>
        /// Repeats EAN's CodigoAI 01 and 14-character width under a different translation tag.
        /// </summary>
        [TraducaoTag(124120)]
        [QuantidadeCaracteres(14)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("01")]
        [PossuiCaractereAdicional(false)]
        CodigoItem14Digitos,

        [TraducaoTag(2002470)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("310")]
        [PossuiCaractereAdicional(true)]
        PesoLiquidoUnidade,

        /// <summary>
        /// Keeps AI 21 and translation tag 85002 of IdentificacaoTransacaoBalanca but allows 16
        /// characters instead of 13.
        /// </summary>
        [TraducaoTag(85002)]
        [QuantidadeCaracteres(16)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("21")]
        [PossuiCaractereAdicional(true)]
        IdentificacaoTransacaoBalancaAlpha,

        [TraducaoTag(85012)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(4)]
        [DataMatrix(true)]
        [CodigoAI("30")]
        [PossuiCaractereAdicional(false)]
        Quantidade = 100,

        [TraducaoTag(123124)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("340")]
        [PossuiCaractereAdicional(false)]
        PesoBrutoEmLb = 101,

        [TraducaoTag(123125)]
        [QuantidadeCaracteres(6)]
        [QuantidadeCaracteresAI(6)]
        [DataMatrix(true)]
        [CodigoAI("320")]
        [PossuiCaractereAdicional(false)]
        PesoLiquidoEmLb = 102
    }
}
