using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.Exceptions
{

    /// <summary>
    /// Classe que representa uma exception para dados inválidos
    /// </summary>
    public class DadosInvalidosException : ValidacaoException
    {
        #region Propriedades

        public string MensagemTraduzida { get; private set; }

        #endregion

        public DadosInvalidosException(string codigo)
            : base(codigo)
        {
            // A translation is looked up only for numeric codes. Other codes leave
            // MensagemTraduzida null, so readers must fall back to Message.
            if (Funcoes.IsNumeric(codigo)) MensagemTraduzida = TraducaoAlnolor.TraduzTagCache(int.Parse(codigo), "");
        }

        public DadosInvalidosException(string codigo, params object[] args)
            : base(codigo)
        {
            if (Funcoes.IsNumeric(codigo))
            {
                var mensagem = TraducaoAlnolor.TraduzTagCache(codigo);
                // A text with a {0} placeholder is formatted with args. Otherwise one argument is
                // appended after ': ', and more than one leaves the property null.
                if (mensagem.Contains("{0}"))
                    MensagemTraduzida = string.Format(mensagem, args);
                else if (args.Length == 1)
                    MensagemTraduzida = mensagem + ": " + args[0];
            }
        }

        public DadosInvalidosException(string codigo, System.Exception innerException)
            : base(codigo, innerException)
        {
            // The translated text is stored as is, without formatting, so any braces in it
            // are kept literally.
            if (Funcoes.IsNumeric(codigo)) MensagemTraduzida = TraducaoAlnolor.TraduzTagCache(codigo);
        }
    }
}
