/*
 * Reads price-change lines: a six-digit item code in columns 1 to 6 and a six-digit price in
 * columns 7 to 12, filling a PrecoItemTO. Every validation failure is thrown as an
 * ImportarException, logged through LogErro and turned into a null return. Export is not
 * supported.
 */
using System;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    public class LayoutArquivoPrecoAlterado : ILayoutArquivo
    {
        public LogErroImportacao LogErro { get; set; }

        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            PrecoItemTO objeto = new PrecoItemTO();

            try
            {
                // The code must be all digits and at least 1. Leading zeros are then removed, so
                // "000123" becomes "123".
                objeto.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (!regexInteiro.IsMatch(objeto.Codigo))
                    throw new ImportarException("58501", objeto.Codigo);
                else if (Convert.ToInt32(objeto.Codigo) < 1)
                    throw new ImportarException("58508", objeto.Codigo);
                else
                    objeto.Codigo = objeto.Codigo.TrimStart(new char[] { '0' });

                // Only trailing blanks are trimmed, so a price with leading blanks fails the digit
                // check. The digits are taken as a whole number with no decimal point inserted, so
                // "004590" becomes 4590.
                string SPreco = linha.PadRight(12, ' ').Substring(6, 6).TrimEnd(' ');

                if (objeto.Codigo.Length == 0)
                    throw new ImportarException("58507", objeto.Codigo);

                if (SPreco.Length == 0)
                    objeto.Preco = 0;
                else if (!regexInteiro.IsMatch(SPreco))
                    throw new ImportarException("58502", objeto.Codigo);
                else
                {
                    objeto.Preco = Convert.ToDecimal(SPreco);

                    // Characters after column 12 give 58504. This check runs only on a line whose
                    // price field is filled.
                    if (linha.Length > 12)
                        throw new ImportarException("58504", objeto.Codigo);
                }
            }
            catch (ImportarException iexp)
            {
                LogErro.GravaLogErro(iexp.Message, iexp.InfoAuxiliar);
                return null;
            }

            return objeto;
        }
    }
}
