/*
 * Lists the synchronization import steps with numeric codes that rise in the order they are
 * declared. Most codes are spaced ten apart, which leaves room for new steps between them. 70 is
 * skipped, and some steps sit in the gaps.
 */
namespace CargaRemota
{
    public enum OrdemDeSincronizacaoEnum
    {
        ImportaConfiguracaoMGV = 10,
        ImportaDepartamento = 20,
        ImportaParametrosBalanca = 30,
        ImportaMensagensPromocionais = 40,
        ImportaExclusaoMidias = 50,
        ImportaMidia = 60,
        ImportaCampoExtra1 = 80,
        ImportaCampoExtra2 = 90,
        ImportaCampoExtra3 = 100,
        ImportaCampoExtra4 = 110,
        ImportaInformacaoExtra = 120,
        ImportaConservacao = 130,
        ImportaFornecedor = 140,
        ImportaFracionador = 150,
        ImportaTaraPre = 160,
        ImportaInformacaoNutricional = 170,
        ImportaPercentualGlaciamento = 180,
        /// <summary>
        /// 185 places images after glazing percentage (180) and before items (190).
        /// </summary>
        ImportaImagem = 185,
        ImportaItem = 190,
        ImportaPrecoPromocional = 200,
        ImportaTeclado = 210,
        /// <summary>
        /// 215 falls between keyboard (210) and scale (220).
        /// </summary>
        ImportaTextoGenerico = 215,
        ImportaBalanca = 220,
        ImportaTransacoesComercializadas = 230,
        ImportaWizardGlobal = 240,
        ImportaOperador = 250
    }
}
