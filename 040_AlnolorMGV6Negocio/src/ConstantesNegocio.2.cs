using System;

namespace Alnolor.MGV6.Negocio
{
    public partial class ConstantesNegocio
    {
        public ConstantesNegocio()
        {

        }
        // Referência da Agência Nacional de Vigilância Sanitária através do Guia para Análise da Rotulagem Nutricional.
        public static readonly decimal DECIMAL_VALOR_CONVERSAO_KCAL_KJ = 4.2m;
        /// <summary>
        /// Each maximum matches a percentage factor below that equals 100 divided by it. For
        /// example, 100 / 300 ≈ 0.333, so 60 g of carbohydrate × 0.333 ≈ 20 %. Change a maximum and
        /// its factor together.
        /// </summary>
        public static readonly decimal DECIMAL_VALOR_MAX_CARBOIDRATO_INFORMACAO_NUTRICIONAL = 300.0m;
        public static readonly decimal DECIMAL_VALOR_MAX_PROTEINA_INFORMACAO_NUTRICIONAL = 75.0m;
        public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_TOTAL_INFORMACAO_NUTRICIONAL = 55.0m;
        public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_SATURADA_INFORMACAO_NUTRICIONAL = 22.0m;
        public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_TRANS_INFORMACAO_NUTRICIONAL = 33.0m;
        public static readonly decimal DECIMAL_VALOR_MAX_FIBRA_ALIMENTAR_INFORMACAO_NUTRICIONAL = 25.0m;
        /// <summary>
        /// Its factor 0.0416 is 100 / 2400 truncated. The energy factor 0.05 = 100 / 2000 has no
        /// maximum here.
        /// </summary>
        public static readonly decimal DECIMAL_VALOR_MAX_SODIO_INFORMACAO_NUTRICIONAL = 2400.0m;
        // Cálculos fornecidos pela ANVISA referência Fontes da Análise:
        //    CONSELHO FEDERAL DE NUTRICIONISTAS. Cálculos de conversão de rótulos. São Paulo: CFN, 2003. Disponível em: <www.cfn.org.br/ftb/cfn/imagens/imagens_biblioteca/publicacoes/ fundacao_tecnica_br.pdf>.
        // Referência da Agência Nacional de Vigilância Sanitária através do MEMORANDO-CIRCULAR Nº 024/2012/GPTB/GGALI/DIFLAV/ANVISA.
        public static readonly decimal DECIMAL_CONST_CONVERSAO_KCAL_KJ = 4.2m;
        // Valor Energético: 5%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_VALOR_ENERGETICO = 0.05m;
        // Carboidrato: 33,3%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_CARBOIDRATO = 0.333m;
        // Proteínas: 133,3%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_PROTEINAS = 1.333m;
        // Gordura Total: 181,8%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TOTAL = 1.818m;
        // Gordura Saturada: 454,5%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_SATURADA = 4.545m;
        // Gordura Trans: 303%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TRANS = 3.030m;
        // Fibra Alimentar: 400%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_FIBRA_ALIMENTAR = 4.000m;
        // Sódio: 4,16%
        public static readonly decimal DECIMAL_CONST_PORCENTAGEM_SODIO = 0.0416m;

      //tara
       public static readonly decimal DECIMAL_VALOR_MINIMO_TARA = 0.002m;
       /// <summary>
       /// This bound and DECIMAL_VALOR_MINIMO_TARA form the tare range. Both use three decimals,
       /// matching the 0.001 rounding step.
       /// </summary>
       public static readonly decimal DECIMAL_VALOR_MAXIMO_TARA = 99.995m;
      //formatação de pesagem
       public static readonly decimal DECIMAL_CONST_ARREDONDAMENTO = 0.001m;


      //Valores constantes para validação de campos
        //preços de itens
       public static readonly decimal DECIMAL_MAXIMO_PRECOS_ITEM = 9999.99m;
       /// <summary>
       /// This is the same price limit as DECIMAL_MAXIMO_PRECOS_ITEM without the decimal point:
       /// 9999.99 × 100 = 999999. It is declared decimal despite its name.
       /// </summary>
       public static readonly decimal INTEIRO_MAXIMO_PRECOS_ITEM = 999999;

       public static string STR_BAL_SELECIONAR_IDIOMA_TIPO_BALANCA = "selecionaridiomaTipoBalanca";

       /// <summary>
       /// This produces "SOM_CODIGO, SOM_OBSERVACAO, SOM_TIPO, SOM_SLOTS, SOM_DATA". A new column
       /// needs both a placeholder and an argument.
       /// </summary>
       public static string CAMPOS_SOM_CARREGA_SEMPRE = String.Format("{0}, {1}, {2}, {3}, {4}",
                             "SOM_CODIGO",
                             "SOM_OBSERVACAO",
                             "SOM_TIPO",
                             "SOM_SLOTS",
                             "SOM_DATA");
    }
}
