using System;

namespace Alnolor.MGV6.Negocio
{
    public partial class ConstantesNegocio
    {

        #region Constantes para uso geral

		/// <summary>
		/// Constantes para informações nutricionais
		/// </summary>
		public static readonly decimal DECIMAL_VALOR_CONVERSAO_KCAL_KJ = 4.2M;

		/// <summary>
		/// Each maximum pairs with a PORCENTAGEM factor below; the factor is about 100 divided by
		/// the maximum, e.g. 100 / 300 ≈ 0.333 for carbohydrate.
		/// </summary>
		public static readonly decimal DECIMAL_VALOR_MAX_CARBOIDRATO_INFORMACAO_NUTRICIONAL = 300.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_PROTEINA_INFORMACAO_NUTRICIONAL = 75.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_TOTAL_INFORMACAO_NUTRICIONAL = 55.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_SATURADA_INFORMACAO_NUTRICIONAL = 22.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_GORDURA_TRANS_INFORMACAO_NUTRICIONAL = 33.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_FIBRA_ALIMENTAR_INFORMACAO_NUTRICIONAL = 25.0M;
		public static readonly decimal DECIMAL_VALOR_MAX_SODIO_INFORMACAO_NUTRICIONAL = 2400.0M;
		/// <summary>
		/// Same value as DECIMAL_VALOR_CONVERSAO_KCAL_KJ, so change both together. Example: 100
		/// kcal × 4.2 = 420 kJ.
		/// </summary>
		public static readonly decimal DECIMAL_CONST_CONVERSAO_KCAL_KJ = 4.2M;

		/// <summary>
		/// 0.05 × 2000 = 100, so 2000 maps to 100 percent.
		/// </summary>
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_VALOR_ENERGETICO = 0.05M;
		/// <summary>
		/// Example: 150 × 0.333 ≈ 50, about half of the 300 maximum. The other factors follow the
		/// same rule, e.g. 100 / 55 ≈ 1.818 and 100 / 2400 ≈ 0.0416.
		/// </summary>
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_CARBOIDRATO = 0.333M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_PROTEINAS = 1.333M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TOTAL = 1.818M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_SATURADA = 4.545M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_GORDURA_TRANS = 3.030M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_FIBRA_ALIMENTAR = 4.000M;
		public static readonly decimal DECIMAL_CONST_PORCENTAGEM_SODIO = 0.0416M;
		
		/// <summary>
		/// Variáveis utilizadas para cálculo de tara.
		/// </summary>
		public static readonly decimal DECIMAL_VALOR_MINIMO_TARA = 0.002M;
		public static readonly decimal DECIMAL_VALOR_MAXIMO_TARA = 99.995M; //#54605

		/// <summary>
		/// Define o valor que será subtraido ou somado do maior ou menor
		/// divisão da balança com um peso equivalente de calibração afim
		/// de arredondar o valor para não enviar maior ou menor, para não
		/// dar problemas de constatação.
		/// </summary>
		public static readonly decimal DECIMAL_CONST_ARREDONDAMENTO = 0.001M;

		#endregion

        #region String de banco de dados

        public static string STR_BAL_SELECIONAR_IDIOMA_TIPO_BALANCA = "selecionaridiomaTipoBalanca"; //Método para retorno de idiomas da balança.
        /// <summary>
        /// Built once, when the type is first used, from the Constantes column names. It yields a
        /// comma-separated list in this exact order.
        /// </summary>
        public static string CAMPOS_SOM_CARREGA_SEMPRE = String.Format("{0}, {1}, {2}, {3}, {4}",Constantes.SOM_CODIGO, Constantes.SOM_OBSERVACAO, Constantes.SOM_TIPO, Constantes.SOM_SLOTS, Constantes.SOM_DATA);
        #endregion
        
        #region Integrações SAP #40736
        /// <summary>
        /// 9999.99 with the decimal point removed is 999999, the integer maximum below.
        /// </summary>
        public static readonly decimal DECIMAL_MAXIMO_PRECOS_ITEM = 9999.99M;
        public static readonly decimal INTEIRO_MAXIMO_PRECOS_ITEM = 999999M;
        public ConstantesNegocio()
        {

        }

        #endregion
    }
}
