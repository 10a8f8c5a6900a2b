/*
 * Reads and writes fixed-width fractionator records of 384 characters: a 4-digit code, a
 * 100-character note and 280 characters of data. LeLinha checks the code, fills a default note and
 * splits the data into five 56-character lines. Any ImportarException it raises becomes a log
 * entry through LogErro and a null result. EscreveLinha rebuilds the same 4 + 100 + 280 layout
 * from the TO.
 */
using cloud.zalvivik.MGV.Shared;
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.IO;
using System.Text.RegularExpressions;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Fracionador
    /// Existem aparas na linha de fracionador
    /// Tamanho total, contando CRLF -> 386
    /// Adotaremos o tamanho padrao de 384
    /// [POSIçÕES 001 a 004] 004 Código
    ///										 Take Inteiro sem sinal zoneado.
    /// [005 a 104] 100 A-N Observação
    /// [105 a 384] 280 A-N Entrada de dados
    /// </summary>
    public class LayoutArquivoFracionador : ILayoutArquivo
    {
        #region Atributos

        /// <summary>
        /// Backing field for LogErro; it stays null until assigned, and LeLinha needs it whenever a
        /// line fails.
        /// </summary>
        LogErroImportacao FLogErro;

        #endregion

        #region Propriedades

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        #endregion

        #region Métodos

        /// <summary>
        /// unidadeNegocio is not used by this layout.
        /// </summary>
        public AbstractTO LeLinha( string linha, int unidadeNegocio )
        {
            Regex regex = new Regex(@"^[0-9]+$");

            FracionadorTO fracionador = new FracionadorTO();
            try
            {
                fracionador.Codigo = linha.PadRight(4).Substring(0, 4).Trim();

                /// Campo vazio, sem o código do fracionador
                if (fracionador.Codigo.Length < 4)
                {
                    // The code is trimmed first, so blanks inside its 4 positions, or a line under
                    // 4 characters, make it shorter than 4 and land here.
                    throw new ImportarException("49502", fracionador.Codigo);
                }

                /// Checagem se o campo é numérico
                if (!regex.IsMatch(fracionador.Codigo))
                {
                    throw new ImportarException("49503", fracionador.Codigo);
                }

                /// Checa se o campo é menor que 1
                if (Convert.ToInt32(fracionador.Codigo) < 1)
                {
                    // Only "0000" gets here after the digit check, because codes start at 1. Past
                    // this point "0012" is stored as "12".
                    throw new ImportarException("49506", fracionador.Codigo);
                }

                /// A partir desse ponto, os zeros foram removidos à esquerda
                fracionador.Codigo = fracionador.Codigo.TrimStart('0');

                // The note is read from index 4 to 103. When it is blank, a label is built from
                // the stripped code, for example "FRA 12".
                fracionador.Observacao = linha.PadRight(104).Substring(4, 100).TrimEnd(' ');
                if (fracionador.Observacao.Trim() == String.Empty)
                    fracionador.Observacao = "FRA " + fracionador.Codigo;

                fracionador.Dados = linha.PadRight(384).Substring(104, 280).TrimEnd(' ');
                // The data field is cut before this check. The check only rejects lines whose
                // text, ignoring trailing spaces, runs past position 384.
                if ( linha.TrimEnd( ' ' ).Length > 384)
                {
                    throw new ImportarException("49508", fracionador.Codigo);
                }

                // Dados is padded to 280, so each of the five slices is exactly 56 characters,
                // trailing spaces included, and together they cover the whole field.
                fracionador.Linha1 = fracionador.Dados.PadRight(56).Substring(0, 56);
                fracionador.Linha2 = fracionador.Dados.PadRight(112).Substring(56, 56);
                fracionador.Linha3 = fracionador.Dados.PadRight(168).Substring(112, 56);
                fracionador.Linha4 = fracionador.Dados.PadRight(224).Substring(168, 56);
                fracionador.Linha5 = fracionador.Dados.PadRight(280).Substring(224, 56);
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, new string[1] { ex.InfoAuxiliar });
                return null;
            }

            return fracionador;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;

            FracionadorTO fracionador = (FracionadorTO)TOParaTransformar;

            // The stripped code is padded back to four digits, for example "12" to "0012".
            string codigo = Convert.ToInt32(fracionador.Codigo).ToString("0000");
            string observacao = string.Empty;
            
            // Line breaks in the note become spaces, so the record stays on one output line. A
            // null note becomes 100 spaces.
            if (fracionador.Observacao != null)
                observacao = fracionador.Observacao.Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ').PadRight(100);
            else
                observacao = observacao.PadRight(100, ' ');

            // Dados is padded to 280, which gives a 384-character line when the note fits in 100.
            string dados = fracionador.Dados.PadRight(280);

            linha = codigo + observacao + dados;

            arquivoExportacao.WriteLine(linha);
        } 

        #endregion
    }
}
