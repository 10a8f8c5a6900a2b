// Stand-in for the missing table of translation tag numbers used by frCadInformacaoNutricional; the two
// numbers the form's other slices use for the same labels are kept, the others are not in the tree (0: no text).
namespace Alnolor.MGV7.Formularios.Comuns.Configuracao
{
    public static class TraducaoEnum
    {
        public const int _Anvisa = 15151;
        public const int _AnvisaRDC429 = 122031;
        public const int _ValoresNecessidadeDiaria = 0;
        public const int _PorcoesPorEmbalagem = 0;
        public const int _PreenchaOsDados = 0;
        public const int _SoEPossivelCriar9CamposAdicionaisRDC429 = 0;
    }
}
