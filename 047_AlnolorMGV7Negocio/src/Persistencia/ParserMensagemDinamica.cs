using System;
using System.Text;
using System.Text.RegularExpressions;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Persistencia
{
    /// <summary>
    /// Dynamic advertising message line: a row of braced blocks, e.g. {0:@var}{str}{0:@ica}.
    /// A block "n:@var" is promotion value n (0 item description, 1 old price, 2 new price,
    /// 3 discount percentage, 4 end date); another "n:@tag" block is handed to the scale as is;
    /// any other block is plain text.
    /// </summary>
    public static class ParserMensagemDinamica
    {
        static readonly Regex Estrutura = new Regex(@"^(\{[^{}]*\})+$");
        static readonly Regex Bloco = new Regex(@"\{([^{}]*)\}");
        static readonly Regex Marcador = new Regex(@"^([0-9]+):@([A-Za-z]+)$");
        const int QuantidadeVariaveis = 5;

        /// <summary>
        /// Checks the block row: blocks only, known variables, and at most maxLength characters
        /// of text. nomeErroTag stays empty (the caller then reports its generic code).
        /// </summary>
        public static void StringMensagemDinamica(string mensagem, int maxLength, ref bool mensagemOK, ref string nomeErroTag)
        {
            mensagemOK = false;
            nomeErroTag = string.Empty;
            if (string.IsNullOrEmpty(mensagem) || !Estrutura.IsMatch(mensagem))
                return;
            int tamanho = 0;
            foreach (Match bloco in Bloco.Matches(mensagem))
            {
                Match marcador = Marcador.Match(bloco.Groups[1].Value);
                if (!marcador.Success)
                    tamanho += bloco.Groups[1].Value.Length;
                else if (marcador.Groups[2].Value == "var" && Convert.ToInt32(marcador.Groups[1].Value) >= QuantidadeVariaveis)
                    return;
            }
            mensagemOK = tamanho <= maxLength;
        }

        /// <summary>
        /// Builds the text sent to the scale from the stored block row and the promotion's item.
        /// </summary>
        public static string CompilarMensagem(string mensagem, ItemTO item, PromocaoInteligenteTO promocao)
        {
            StringBuilder texto = new StringBuilder();
            foreach (Match bloco in Bloco.Matches(mensagem ?? string.Empty))
            {
                Match marcador = Marcador.Match(bloco.Groups[1].Value);
                if (!marcador.Success)
                    texto.Append(bloco.Groups[1].Value);
                else if (marcador.Groups[2].Value != "var")
                    texto.Append(bloco.Value);
                else
                    switch (Convert.ToInt32(marcador.Groups[1].Value))
                    {
                        case 0: texto.Append(item.Descricao.Replace("$#$", " ").Trim()); break;
                        case 1: texto.Append(promocao.PrecoAntigo.ToString("0.00")); break;
                        case 2: texto.Append(promocao.PrecoNovo.ToString("0.00")); break;
                        case 3: texto.Append(promocao.PercentualDesconto.ToString("0.##")); break;
                        case 4: texto.Append(promocao.DataFim.ToString("d")); break;
                    }
            }
            return texto.ToString();
        }
    }
}
