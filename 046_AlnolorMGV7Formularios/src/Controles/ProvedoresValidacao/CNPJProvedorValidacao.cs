using System;
using System.Linq;


namespace Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao
{
    public class CNPJProvedorValidacao : AbstractProvedorValidacao
    {
        private const string MASCARA_ENTRADA = "{0}{1}{2}";

        /// <summary>
        /// Valida o texto do CNPJ, aceitando números e letras.
        /// </summary>
        public override bool Valida(string texto)
        {
            if (string.IsNullOrWhiteSpace(texto))
                return false;

            // Mantém apenas letras e números, converte para maiúsculo
            string cnpj = new string(texto.Where(char.IsLetterOrDigit).ToArray()).ToUpper();

            // Exactly 14 letters or digits are required once separators are stripped.
            if (cnpj.Length != 14)
                return false;

            // A base(12) são os primeiros 12 caracteres; DVs são os 2 últimos
            string baseCnpj = cnpj.Substring(0, 12);
            string dvInformado = cnpj.Substring(12, 2);

            // Calcula os dígitos verificadores com base no algoritmo oficial
            int primeiroDV = CalcularDV(baseCnpj);
            // The second check digit is computed over the base plus the first one. For example,
            // 11222333000181 has base 112223330001, which gives first digit 8.
            int segundoDV = CalcularDV(baseCnpj + primeiroDV.ToString());

            string dvCalculado = string.Format("{0}{1}", primeiroDV, segundoDV);

            return dvInformado == dvCalculado;
        }

        /// <summary>
        /// Apresenta o CNPJ com máscara enquanto o usuário digita,
        /// aceitando números e letras maiúsculas.
        /// </summary>
        public override string ValidaEntrada(string texto, char novoCaractere, int indice)
        {
            // Aceita dígitos e letras maiúsculas (somente até atingir 14 chars)
            if ((char.IsDigit(novoCaractere) || (char.IsLetter(novoCaractere) && char.IsUpper(novoCaractere)))
                && RemoveFormatacao(texto).Length < 14)
            {
                string textoSemFormatacao = RemoveFormatacao(texto);
                // Turns the caret position in the masked text into a position in the raw text.
                // Characters not accepted leave the text unchanged.
                indice = IndiceSemFormatacao(texto, indice);

                string novoTxt1 = textoSemFormatacao.Substring(0, indice);
                string novoTxt2 = textoSemFormatacao.Substring(indice);

                textoSemFormatacao = string.Format(MASCARA_ENTRADA, novoTxt1, char.ToUpper(novoCaractere), novoTxt2);
                texto = FormataCNPJ(textoSemFormatacao);
            }
            else if (char.IsLetter(novoCaractere) && char.IsLower(novoCaractere)
                && RemoveFormatacao(texto).Length < 14)
            {
                // Converte letra minúscula para maiúscula automaticamente
                string textoSemFormatacao = RemoveFormatacao(texto);
                indice = IndiceSemFormatacao(texto, indice);

                string novoTxt1 = textoSemFormatacao.Substring(0, indice);
                string novoTxt2 = textoSemFormatacao.Substring(indice);

                textoSemFormatacao = string.Format(MASCARA_ENTRADA, novoTxt1, char.ToUpper(novoCaractere), novoTxt2);
                texto = FormataCNPJ(textoSemFormatacao);
            }

            return texto;
        }

        /// <summary>
        /// Calcula o dígito verificador do CNPJ usando a base fornecida.
        /// Para caracteres alfanuméricos, utiliza o valor do código ASCII menos 48.
        /// </summary>
        private static int CalcularDV(string baseCnpj)
        {
            // Weights run 2 to 9 from the rightmost character and restart at 2. For base
            // 112223330001 the sum is 102; 102 % 11 = 3, and 11 - 3 = 8.
            int soma = 0;
            int peso = 2;

            for (int i = baseCnpj.Length - 1; i >= 0; i--)
            {
                int valor = ConverterCaractere(baseCnpj[i]);
                soma += valor * peso;
                peso++;
                if (peso > 9)
                    peso = 2;
            }

            int resto = soma % 11;

            if (resto == 0 || resto == 1)
                return 0;

            return 11 - resto;
        }

        /// <summary>
        /// Converte um caractere para seu valor numérico conforme o algoritmo do CNPJ:
        /// - Dígitos: valor = o próprio dígito
        /// - Letras: valor = (código ASCII da letra) - 48
        ///   Ex: A=65-48=17, B=66-48=18 ... Z=90-48=42
        /// </summary>
        private static int ConverterCaractere(char c)
        {
            // Digits '0' to '9' map to 0 to 9. Valida uppercases the text before this is called.
            return c - 48;
        }

        /// <summary>
        /// Formata o texto (apenas dígitos/letras) no padrão XX.XXX.XXX/XXXX-XX.
        /// </summary>
        private string FormataCNPJ(string textoSemFormatacao)
        {
            // Masks progressively while typing. For example, "12345678" becomes "12.345.678" and
            // 14 characters become XX.XXX.XXX/XXXX-XX.
            if (textoSemFormatacao.Length <= 2)
                return textoSemFormatacao;

            if (textoSemFormatacao.Length <= 5)
                return textoSemFormatacao.Substring(0, 2)
                     + "."
                     + textoSemFormatacao.Substring(2);

            if (textoSemFormatacao.Length <= 8)
                return textoSemFormatacao.Substring(0, 2)
                     + "."
                     + textoSemFormatacao.Substring(2, 3)
                     + "."
                     + textoSemFormatacao.Substring(5);

            if (textoSemFormatacao.Length <= 12)
                return textoSemFormatacao.Substring(0, 2)
                     + "."
                     + textoSemFormatacao.Substring(2, 3)
                     + "."
                     + textoSemFormatacao.Substring(5, 3)
                     + "/"
                     + textoSemFormatacao.Substring(8);

            return textoSemFormatacao.Substring(0, 2)
                 + "."
                 + textoSemFormatacao.Substring(2, 3)
                 + "."
                 + textoSemFormatacao.Substring(5, 3)
                 + "/"
                 + textoSemFormatacao.Substring(8, 4)
                 + "-"
                 + textoSemFormatacao.Substring(12);
        }

        /// <summary>
        /// Remove toda a máscara, mantendo apenas letras e números.
        /// </summary>
        private string RemoveFormatacao(string cnpjFormatado)
        {
            return new string(cnpjFormatado.Where(char.IsLetterOrDigit).ToArray());
        }

        /// <summary>
        /// Retorna o índice no texto sem formatação correspondente ao índice no texto formatado.
        /// </summary>
        private int IndiceSemFormatacao(string textoFormatado, int indice)
        {
            // Counts letters and digits before the caret. For example, "12.345" with index 4 gives
            // 3.
            int contadorChars = 0;
            for (int i = 0; i < indice && i < textoFormatado.Length; i++)
            {
                if (char.IsLetterOrDigit(textoFormatado[i]))
                    contadorChars++;
            }
            return contadorChars;
        }

        public override bool TrataBackspace
        {
            // Tells the control that this provider handles backspace itself.
            get { return true; }
        }
    }
}
