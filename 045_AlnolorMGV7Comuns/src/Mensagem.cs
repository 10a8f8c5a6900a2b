using System;
using System.Windows.Forms;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns
{
	/// <summary>
	/// Classe auxiliar para apresentar mensagens customizadas em Forms do MGV.
	/// </summary>
	public class Mensagem
	{
		#region Métodos Públicos

		/// <summary>
		/// Apresenta uma mensagem customizada. 
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem do diálogo.</param>
		/// <param name="titulo">Título da janela.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <param name="tipoMensagem">Tipo da mensagem (Erro, Alerta, Confirmação e etc).</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Custom(Form form, string mensagem, string titulo, MessageBoxButtons botoes, MessageBoxIcon tipoMensagem)
		{
			// Every other overload in this class ends here, so all dialogs are modal to the given
			// form and return the button the user chose.
			return MessageBox.Show(form, mensagem, titulo, botoes, tipoMensagem);
		}


		/// <summary>
		/// Apresenta uma mensagem customizada.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tagMensagem">Tag de mensagem para traduzir.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <param name="icone">Icone da mensagem.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Custom(Form form, int tagMensagem, MessageBoxButtons botoes, MessageBoxIcon icone)
		{
			// The text comes from the translation cache. An empty default is passed, so the lookup
			// result is shown as returned.
			string mensagem = TraducaoAlnolor.TraduzTagCache(tagMensagem, "");
			// Tag 1040 is the title used for every dialog built from a message tag through this
			// overload.
			string titulo = TraducaoAlnolor.TraduzTagCache(1040, "");
			return Custom(form, mensagem, titulo, botoes, icone);
		}

		/// <summary>
		/// Apresenta uma mensagem de alerta
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Alerta(Form form, string mensagem, MessageBoxButtons botoes)
		{
			string titulo = "MGV 7";

			// A message that holds only an integer is treated as a translation tag, not as literal
			// text. So "123" shows the translation of tag 123, not the digits.
			if (Funcoes.IsIntegerNumber(mensagem))
			{
				// Convert.ToInt32 can throw for integer text above Int32.MaxValue if
				// IsIntegerNumber accepts it.
				mensagem = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(mensagem), "");
			}

			if (titulo.Equals(string.Format("Não foi possível traduzir a tag {0}.", 44)))
				titulo = "Mensagem de erro";

			// Alerta shows the Asterisk (information) icon. Erro uses Hand, Exclamacao uses
			// Exclamation and Confirmacao uses Question.
			return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Apresenta uma mensagem de alerta.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Alerta(Form form, string mensagem)
		{
			return Alerta(form, mensagem, MessageBoxButtons.OK);
		}

		/// <summary>
		/// Apresenta uma mensagem de alerta.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Alerta(Form form, int tag, MessageBoxButtons botoes)
		{
			// The tag is translated before the call. The string overload then checks whether the
			// translated text is itself an integer and, if so, translates it again.
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");
			return Alerta(form, mensagem, botoes);
		}

		/// <summary>
		/// Apresenta uma mensagem de alerta.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Alerta(Form form, int tag)
		{
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");

			return Alerta(form, mensagem);
		}

		/// <summary>
		/// Apresenta uma mensagem de Erro.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Erro(Form form, string mensagem, MessageBoxButtons botoes)
		{

			// The error title is the translation of tag 45.
			string titulo = TraducaoAlnolor.TraduzTagCache(45, "");
			// Same rule as in Alerta: integer-only text is looked up as a tag before it is shown.
			if (Funcoes.IsIntegerNumber(mensagem))
			{
				mensagem = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(mensagem), "");
			}

			// When the lookup for tag 45 fails, it returns this failure text. Matching that exact
			// wording puts a readable fixed title in its place. If the failure wording of
			// TraducaoAlnolor changes, this fallback stops matching.
			if (titulo.Equals(string.Format("Não foi possível traduzir a tag {0}.", 45)))
				titulo = "Mensagem de erro";

			return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Hand);
		}

		/// <summary>
		/// Apresenta uma mensagem de Erro.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Erro(Form form, string mensagem)
		{
			return Erro(form, mensagem, MessageBoxButtons.OK);
		}

		/// <summary>
		/// Apresenta uma mensagem de Erro.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Erro(Form form, int tag, MessageBoxButtons botoes)
		{
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");
			return Erro(form, mensagem, botoes);
		}

		/// <summary>
		/// Apresenta uma mensagem de Erro.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Erro(Form form, int tag)
		{
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");
			return Erro(form, mensagem);
		}

		/// <summary>
		/// Apresenta uma mensagem de Exclamação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Exclamacao(Form form, string mensagem, MessageBoxButtons botoes)
		{
			
			// The exclamation title is the translation of tag 48. If it fails, the fallback title
			// below is the same error title used by Erro.
			string titulo = TraducaoAlnolor.TraduzTagCache(48, "");
			if (Funcoes.IsIntegerNumber(mensagem))
			{
				mensagem = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(mensagem), "");
			}
			if (titulo.Equals(string.Format("Não foi possível traduzir a tag {0}.", 48)))
				titulo = "Mensagem de erro";

			return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// Apresenta uma mensagem de Exclamação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Exclamacao(Form form, string mensagem)
		{
			return Exclamacao(form, mensagem, MessageBoxButtons.OK);
		}

		/// <summary>
		/// Apresenta uma mensagem de Exclamação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Exclamacao(Form form, int tag, MessageBoxButtons botoes)
		{
			// The tag overloads of Exclamacao use the instance TraduzTag instead of
			// TraduzTagCache, unlike the other dialog kinds.
			string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
			return Exclamacao(form, mensagem, botoes);
		}

		/// <summary>
		/// Apresenta uma mensagem de Exclamação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Exclamacao(Form form, int tag)
		{
			string mensagem = TraducaoAlnolor.ObtemInstancia().TraduzTag(tag);
			return Exclamacao(form, mensagem);
		}

		/// <summary>
		/// Apresenta uma mensagem de Confirmação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Confirmacao(Form form, string mensagem, MessageBoxButtons botoes)
		{
			// The confirmation title is the translation of tag 49, with the same fallback on a
			// failed lookup.
			string titulo = TraducaoAlnolor.TraduzTagCache(49, "");
			if (Funcoes.IsIntegerNumber(mensagem))
			{
				mensagem = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(mensagem), "");
			}

			if (titulo.Equals(string.Format("Não foi possível traduzir a tag {0}.", 49)))
				titulo = "Mensagem de erro";

			return Custom(form, mensagem, titulo, botoes, MessageBoxIcon.Question);
		}

		/// <summary>
		/// Apresenta uma mensagem de Confirmação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="mensagem">Mensagem a ser exibida.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Confirmacao(Form form, string mensagem)
		{
			// With no buttons given, confirmations default to Yes/No, while the other dialog kinds
			// default to OK.
			return Confirmacao(form, mensagem, MessageBoxButtons.YesNo);
		}

		/// <summary>
		/// Apresenta uma mensagem de Confirmação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <param name="botoes">Botões presentes na janela.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Confirmacao(Form form, int tag, MessageBoxButtons botoes)
		{
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");
			return Confirmacao(form, mensagem, botoes);
		}

		/// <summary>
		/// Apresenta uma mensagem de Confirmação.
		/// </summary>
		/// <param name="form">Formulário utilizado para identificar o pai da mensagem.</param>
		/// <param name="tag">Tag de mensagem para traduzir.</param>
		/// <returns>Resultado do dialog.</returns>
		public static DialogResult Confirmacao(Form form, int tag)
		{
			string mensagem = TraducaoAlnolor.TraduzTagCache(tag, "");
			return Confirmacao(form, mensagem);
		}

		#endregion

		#region Construtor

		/// <summary>
		/// Construtor da classe.
		/// </summary>
		public Mensagem()
		{
		}

		#endregion
	}
}
