/*
 * Validation kinds with consecutive explicit values 130538 to 130545; no member is zero.
 */
namespace Alnolor.Componentes.Enum
{
	public enum EnumAlnolorTipoValidacao
	{
		NaoValida = 130538,
		AceitaDecimal = 130539,
		SomenteNumeros = 130540,
		TamanhoMinimo = 130541,
		TamanhoMaximo = 130542,
		PreenchimentoObrigatorio = 130543,
		Email = 130544,
		ComparaControle = 130545
	}
}
