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
        // Standards group as 047 ConfiguracaoSistemaNegocio / ItemNegocio name it (members their callers use).
        Default,
        Utilizada,
        Anvisa,
        AnvisaReforcada,
        Uruguai,
        UruguaiInfoBasico,
        Chile,
        P_INFORMACAONUTRI_NORMAS_2004,
        P_INFORMACAONUTRI_NORMAS_2019,
        Undefined = 0,
        Brasileira,
        FORMATO_333_2011,
        RDC_360_2003,
        SALVADOR,
        SO_VALOR_ENERGETICO,
        // Standards and store-value patterns the settings screen (046 frCadConfigurarAplicacao) offers; numbers guessed (next free), Colombia is the stored Colombian standard.
        Mercosul = 18,
        AnvisaRdc359 = 19,
        AnvisaRdc429ARDC556 = 20,
        MercosulUruguai = 21,
        MercosulPersonalizado1 = 22,
        Colombia = Colombia_RES_333_2011,
        UtilizaPorcentagens = 23,
        UtilizaValoresAbsolutos = 24,
        UtilizaPorcentagensRDC54 = 25,
        UtilizaValoresAbsolutosRDC54 = 26
    }
}
