/*
 * Parses promotional-price lines in the same fixed layout as price changes: item code in columns 1
 * to 6 and promotional price in columns 7 to 12, stored in EDadosPrecoPromocional. Errors are
 * raised as ImportarException, written through LogErro (which must be assigned before reading) and
 * reported as a null result. EscreveLinha always throws NotSupportedException.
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
    public class LayoutArquivoPrecoPromocional : ILayoutArquivo
    {
        public LogErroImportacao LogErro { get; set; }

        public void EscreveLinha(AbstractTO TOParaTransformar, System.IO.StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regexInteiro = new Regex("^[0-9]+$");
            EDadosPrecoPromocional objeto = new EDadosPrecoPromocional();

            try
            {
                // A non-digit code gives 58501 and a zero code gives 58508. A valid code loses its
                // leading zeros, so "000045" becomes "45".
                objeto.Codigo = linha.PadRight(6, ' ').Substring(0, 6).Trim();
                if (!regexInteiro.IsMatch(objeto.Codigo))
                    throw new ImportarException("58501", objeto.Codigo);
                else if (Convert.ToInt32(objeto.Codigo) < 1)
                    throw new ImportarException("58508", objeto.Codigo);
                else
                    objeto.Codigo = objeto.Codigo.TrimStart(new char[] { '0' });


                string SPrecoPromocional = linha.PadRight(12, ' ').Substring(6, 6).TrimEnd(' ');

                if (objeto.Codigo.Length == 0)
                    throw new ImportarException("58507", objeto.Codigo);

                // A blank price field means a promotional price of 0. Otherwise the field must be
                // all digits and is stored as the whole number it spells, so "001999" gives 1999.
                if (SPrecoPromocional.Length == 0)
                    objeto.PrecoPromocional = 0;
                else if (!regexInteiro.IsMatch(SPrecoPromocional))
                    throw new ImportarException("58502", objeto.Codigo);
                else
                {
                    objeto.PrecoPromocional = Convert.ToDecimal(SPrecoPromocional);

                    // A line longer than 12 characters is rejected with 58504 once a price has
                    // been read.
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
