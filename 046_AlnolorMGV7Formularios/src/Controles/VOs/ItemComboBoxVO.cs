/*
 * Pairs display text with a value for combo box items; the text is stored as object though the
 * constructor takes a string.
 */
namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	public class ItemComboBoxVO
	{
		private object FTexto;
		private object FValor;

		public ItemComboBoxVO(string texto, object valor)
		{
			this.Texto = texto;
			this.Valor = valor;
		}


		public object Texto
		{
			get { return FTexto; }
			set { FTexto = value; }
		}

		public object Valor
		{
			get { return FValor; }
			set { FValor = value; }
		}
	}
}
