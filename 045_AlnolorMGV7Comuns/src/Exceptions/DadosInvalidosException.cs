/*
 * Validation exception for invalid data. When Funcoes.IsNumeric accepts the code, it also builds a
 * translated message; otherwise MensagemTraduzida stays null.
 */
using System;
using Alnolor.MGV7.Comuns.Utils;

namespace Alnolor.MGV7.Comuns.Exceptions
{
    public class DadosInvalidosException : ValidacaoException
    {
        public string MensagemTraduzida { get; private set; }

        public DadosInvalidosException(string codigo) : base(codigo) 
        {
            if(Funcoes.IsNumeric(codigo))
                MensagemTraduzida = TraducaoAlnolor.TraduzTagCache(Convert.ToInt32(codigo), "");
        }

        public DadosInvalidosException(string codigo, params Object[] args) : base(codigo)
        {
            if (Funcoes.IsNumeric(codigo))
            {
                // Verifica se tem parametros  para formatar na string:
                string retorno = TraducaoAlnolor.TraduzTagCache(codigo);
                // A {0} placeholder in the translation is filled from args. Without one, a single
                // argument is appended after a colon, so translation T and args {5} give "T: 5".
                // Zero or several arguments leave MensagemTraduzida null.
                if (retorno.Contains("{0}"))
                {
                    MensagemTraduzida = string.Format(retorno, args);
                    return;
                }
                // Verifica se tem parametro adicional:
                if (args.Length == 1)
                {
                    MensagemTraduzida = retorno + ": " + args[0]?.ToString();
                }
            }
        }

        public DadosInvalidosException(string codigo, Exception innerException) : base(codigo, innerException) 
        {
            if (Funcoes.IsNumeric(codigo))
                MensagemTraduzida = TraducaoAlnolor.TraduzTagCache(codigo);
        }
    }
}
