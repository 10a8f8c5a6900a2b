using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Values start at 1, and 0 is no standard. PadraoInternacionalIN is false for the four ANVISA
    /// entries and true for Colombia, Uruguay and Chile.
    /// </summary>
    public enum EnumPadraoInfoNutricional
    {
        [PadraoInternacionalIN(false)]
        [Alnolor.Componentes.Atributos.TraducaoTag(5031)] //ANVISA (RDC n° 359/03 e 360/03)
        ANVISA_RDC_359_360 = 1,

        [PadraoInternacionalIN(true)]
        [Alnolor.Componentes.Atributos.TraducaoTag(5032)] //Colombia (Res. 333 2011)
        Colombia_RES_333_2011 = 2,

        /// <summary>
        /// The vertical and linear layouts of one rule are separate members, each with its own
        /// value and tag.
        /// </summary>
        [PadraoInternacionalIN(false)]
        [Alnolor.Componentes.Atributos.TraducaoTag(5033)] // ANVISA (RDC n° 359/03 e 360/03 - Linear)
        ANVISA_RDC_359_360_LINEAR = 3,

        [PadraoInternacionalIN(false)]
        [Alnolor.Componentes.Atributos.TraducaoTag(122045)] // ANVISA (RDC n° 429/20 - Vertical)
        ANVISA_RDC_429_VERTICAL = 4,

        [PadraoInternacionalIN(false)]
        [Alnolor.Componentes.Atributos.TraducaoTag(122046)] // ANVISA (RDC n° 429/20 - Linear)
        ANVISA_RDC_429_LINEAR = 5,

        [PadraoInternacionalIN(true)]
        [Alnolor.Componentes.Atributos.TraducaoTag(123105)]
        URUGUAI_PADRAO_272_018_VERTICAL = 6,

        [PadraoInternacionalIN(true)]
        [Alnolor.Componentes.Atributos.TraducaoTag(123106)]
        URUGUAI_PADRAO_272_018_LINEAR = 7,
        
        [PadraoInternacionalIN(true)]
        [Alnolor.Componentes.Atributos.TraducaoTag(2002304)] // CHILE (PADRAO 20606)
        CHILE_PADRAO_20606 = 8,
        // Names the other versions give (047 ConfiguracaoSistemaNegocio and ItemNegocio, 046's screens): a name for
        // a standard above is that member, with its tag; the others have numbers no other member holds, and the four
        // the settings screen lists carry tag 0, since the tree holds no text for them. The system's Default, which a new
        // store is given, is the settings screen's Mercosul, the entry it lists beside Anvisa.
        [Alnolor.Componentes.Atributos.TraducaoTag(0)]
        Default = 9,
        Utilizada = 10,
        [Alnolor.Componentes.Atributos.TraducaoTag(0)]
        Anvisa = 11,
        AnvisaReforcada = 12,
        Uruguai = 13,
        UruguaiInfoBasico = 14,
        [Alnolor.Componentes.Atributos.TraducaoTag(2002304)]
        Chile = CHILE_PADRAO_20606,
        P_INFORMACAONUTRI_NORMAS_2004 = 16,
        P_INFORMACAONUTRI_NORMAS_2019 = 17,
        Undefined = 0,
        Brasileira = 27,
        [Alnolor.Componentes.Atributos.TraducaoTag(5032)]
        FORMATO_333_2011 = Colombia_RES_333_2011,
        [Alnolor.Componentes.Atributos.TraducaoTag(5031)]
        RDC_360_2003 = ANVISA_RDC_359_360,
        SALVADOR = 28,
        SO_VALOR_ENERGETICO = 29,
        [Alnolor.Componentes.Atributos.TraducaoTag(0)]
        Mercosul = Default,
        [Alnolor.Componentes.Atributos.TraducaoTag(5031)]
        AnvisaRdc359 = ANVISA_RDC_359_360,
        [Alnolor.Componentes.Atributos.TraducaoTag(122045)]
        AnvisaRdc429ARDC556 = ANVISA_RDC_429_VERTICAL,
        [Alnolor.Componentes.Atributos.TraducaoTag(0)]
        MercosulUruguai = 21,
        [Alnolor.Componentes.Atributos.TraducaoTag(0)]
        MercosulPersonalizado1 = 22,
        [Alnolor.Componentes.Atributos.TraducaoTag(5032)]
        Colombia = Colombia_RES_333_2011,
        UtilizaPorcentagens = 23,
        UtilizaValoresAbsolutos = 24,
        UtilizaPorcentagensRDC54 = 25,
        UtilizaValoresAbsolutosRDC54 = 26
    }
}
