namespace Alnolor.MGV7.Negocio
{
    public partial class ConstantesNegocio
    {
        public static string STR_BAL_SELECIONAR_IDIOMA_TIPO_BALANCA = "selecionaridiomaTipoBalanca";

        public const decimal DECIMAL_RD429_VALOR_MAXIMO_VALOR_DIARIO_ACEITO_PELA_BALANCA = 2.55M;

        /// <summary>
        /// With the worked number 100 kcal → 420 kJ. DECIMAL_CONST_CONVERSAO_KCAL_KJ below holds
        /// the same 4.2 factor.
        /// </summary>
        public const decimal DECIMAL_VALOR_CONVERSAO_KCAL_KJ = 4.2M;                              // fator de conversão de kcal para kJ
        /// <summary>
        /// Each nutrient limit below may have a separate RDC429 twin, and their values differ
        /// (sodium 2400 vs 2000, trans fat 33 vs 2). Changing one constant leaves its twin as it
        /// was.
        /// </summary>
        public const decimal DECIMAL_VALOR_MAX_CARBOIDRATO_INFORMACAO_NUTRICIONAL = 300.0M;         // Maximo valor esperado dos registros de carboidratos válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_ACUCAR_ADICIONADO_RDC429_INFORMACAO_NUTRICIONAL = 50M;               // Maximo valor esperado dos registros de açúcares adicionados válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_ACUCAR_TOTAL_RDC429_INFORMACAO_NUTRICIONAL = 999.9M;               // Maximo valor esperado dos registros de açúcares totais válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_PROTEINA_INFORMACAO_NUTRICIONAL = 75.0M;           // Maximo valor esperado dos registros de proteínas válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_PROTEINA_RDC429_INFORMACAO_NUTRICIONAL = 50.0M;           // Maximo valor esperado dos registros de proteínas válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_TOTAL_INFORMACAO_NUTRICIONAL = 55.0M;        // Maximo valor esperado dos registros de gorduras totais válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_TOTAL_RDC429_INFORMACAO_NUTRICIONAL = 65.0M;        // Maximo valor esperado dos registros de gorduras totais válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_SATURADA_INFORMACAO_NUTRICIONAL = 22.0M;    // Maximo valor esperado dos registros de gorduras saturadas válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_SATURADA_RDC429_INFORMACAO_NUTRICIONAL = 20.0M;    // Maximo valor esperado dos registros de gorduras saturadas válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_TRANS_INFORMACAO_NUTRICIONAL = 33.0M;       // Maximo valor esperado dos registros de gorduras trans válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_GORDURA_TRANS_RDC429_INFORMACAO_NUTRICIONAL = 2.0M;       // Maximo valor esperado dos registros de gorduras trans válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_FIBRA_ALIMENTAR_INFORMACAO_NUTRICIONAL = 25.0M;  // Maximo valor esperado dos registros de fibra alimentar válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_SODIO_INFORMACAO_NUTRICIONAL = 2400.0M;             // Maximo valor esperado dos registros de sódio válido para informação ANVISA.
        public const decimal DECIMAL_VALOR_MAX_SODIO_RDC429_INFORMACAO_NUTRICIONAL = 2000.0M;             // Maximo valor esperado dos registros de sódio válido para informação ANVISA.

        //Valores para Cálculo INFORMAÇÃO NUTRICIONAL
        public const decimal DECIMAL_CONST_CONVERSAO_KCAL_KJ = 4.2M;                                  // fator de conversão de kcal para kJ
        public const decimal DECIMAL_CONST_PORCENTAGEM_VALOR_ENERGETICO = 0.05M;                      // 5% - porcentagem valor energetico
        /// <summary>
        /// These factors are kept as given. Several are above 1, so they are multipliers rather
        /// than fractions despite the PORCENTAGEM names.
        /// </summary>
        public const decimal DECIMAL_CONST_PORCENTAGEM_CARBOIDRATO = 0.333M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_PROTEINAS = 1.333M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TOTAL = 1.818M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_SATURADA = 4.545M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TRANS = 3.030M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_FIBRA_ALIMENTAR = 4.000M;
        public const decimal DECIMAL_CONST_PORCENTAGEM_SODIO = 0.0416M;
        /// <summary>
        /// These limits allow one decimal place, unlike the nutrient limits above.
        /// </summary>
        public const decimal DECIMAL_VALOR_MAXIMO_CAMPOS_ADC_INFORMACAO_NUTRICIONAL_RDC429 = 9999.9M;
        public const decimal DECIMAL_VALOR_MAXIMO_LACTOSE_INFORMACAO_NUTRICIONAL_RDC429 = 9999.9M;
        public const decimal DECIMAL_VALOR_MAXIMO_GALACTOSE_INFORMACAO_NUTRICIONAL_RDC429 = 9999.9M;

        /// <summary>
        /// Tare bounds use three decimal places, the same resolution as
        /// DECIMAL_CONST_ARREDONDAMENTO.
        /// </summary>
        public const decimal DECIMAL_VALOR_MINIMO_TARA = 0.002M;
        public const decimal DECIMAL_VALOR_MAXIMO_TARA = 99.995M;
        public const decimal DECIMAL_CONST_ARREDONDAMENTO = 0.001M;
        /// <summary>
        /// Both hold the same six digits: 9999.99 with two decimals times 100 gives the integer
        /// form 999999. Keep the pair in step.
        /// </summary>
        public const decimal DECIMAL_MAXIMO_PRECOS_ITEM = 9999.99M;
        public const decimal INTEIRO_MAXIMO_PRECOS_ITEM = 999999M;

        /// <summary>
        /// A single comma-separated list of SOM_ column names. Each name is separated by ", ".
        /// </summary>
        public static string CAMPOS_SOM_CARREGA_SEMPRE = "SOM_CODIGO, SOM_OBSERVACAO, SOM_TIPO, SOM_SLOTS, SOM_DATA";
    }
}
