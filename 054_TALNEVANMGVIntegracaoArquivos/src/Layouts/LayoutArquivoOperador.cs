using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Resources;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using cloud.zalvivik.MGV.Shared.TO;
using System.IO;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Maps one operator record: code 3 (or 2 when reading), login 12, type 1, blocked 1, password
    /// 4, logoff 1, logoff time 3, name 40.
    /// </summary>
    public class LayoutArquivoOperador : Interfaces.ILayoutArquivo
    {

        private LogErroImportacao FLogErro;

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string lsLinha = String.Empty;

            OperadorTO loOperadorExp = (OperadorTO)TOParaTransformar;

            //Coloca o codigo do operador com preenchimento a esquerda
            string lsCodigo = Convert.ToInt32(loOperadorExp.Codigo).ToString("000");

            //Preenche o campo do nome do operador com espaco a direita.
            string lsOperador = loOperadorExp.Operador.PadRight(12, ' ').ToString();

            //Coloca o caracter '0' ou '1' para indicar se o operador é administrador ou não
            string lsTipoUsuario = loOperadorExp.TipoUsuario.ToString();

            //lsBloqueado campo Bloqueado, o sinalizador
            string lsBloqueado = Convert.ToInt16(loOperadorExp.Bloqueado).ToString();

            //Preenche o campo senha com espacos a direita.
            string lsSenha = loOperadorExp.Senha.PadRight(4, ' ').ToString();

            //Coloca o caracter '0' ou '1' para indicar se o operador é obrigatorio fazer o logoff apos vendas
            string lsObrigaLogoff = Convert.ToInt16(loOperadorExp.Logoff).ToString();

            //Preenche o campo tempo de logoff o sinalizador com preenchimento a esquerda.
            string lsTempoLogoff = loOperadorExp.TempoLogoff.ToString("000");

            //Preenche o campo nome do vendedor com espacos a direita.
            string lsNome = loOperadorExp.Nome.PadRight(40, ' ').ToString();

            //Monta a string que será exportada para o arquivo de operadores
            lsLinha = lsCodigo + lsOperador + lsTipoUsuario + lsBloqueado + lsSenha + lsObrigaLogoff + lsTempoLogoff + lsNome;

            //Escreve a linha exportada.
            arquivoExportacao.WriteLine(lsLinha);
        }

        /// <summary>
        /// Fields are removed from the front of the line one by one, and each cut pads first, so a
        /// short line gives blank fields instead of an exception.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            Regex regex = new Regex("^[0-9]+$");

            try
            {
                //Verifica se a linha nao esta em branco
                if (String.IsNullOrEmpty(linha.Trim()))
                {
                    throw new ImportarException("50509", "");
                }

                // A 64-character line has a 2-digit code; any other length is read with a 3-digit
                // code, for example 65 characters.
                int secondChar = 1;
                
                if(linha.Length == 64)
                    secondChar = 0;
                
                //Lê os 2 primeiros bytes como codigo do operador
                string lsCodigo = linha.PadRight(2+secondChar, ' ').Substring(0, 2+secondChar);
                linha = linha.PadRight(2+secondChar, ' ').Remove(0, 2+secondChar);

                //Lê os proximos 12 bytes como operador
                string lsOperador = linha.PadRight(12, ' ').Substring(0, 12);
                linha = linha.PadRight(12, ' ').Remove(0, 12);

                //Lê o proximo byte como tipo do operador
                string lsTipoOperador = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);

                //Lê o proximo byte como Bloqueio do operador
                string lsBloqueado = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);

                //Lê os proximos 4 bytes como a senha do operador
                string lsSenha = linha.PadRight(4, ' ').Substring(0, 4);
                linha = linha.PadRight(4, ' ').Remove(0, 4);

                //Lê o proximo byte como se pode sair do sistema
                string lsLogOff = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);

                //Lê os proximos 3 bytes como o tempo de logoff
                string lsTempoLogOff = linha.PadRight(3, ' ').Substring(0, 3);
                linha = linha.PadRight(3, ' ').Remove(0, 3);

                //Lê os 40 bytes restantes como nome do operador
                string lsNome = linha.PadRight(40, ' ').Substring(0, 40);

                //Verifica se o codigo nao contem um caracter.
                if (!regex.IsMatch(lsCodigo))
                {
                    // Also rejects codes with spaces, such as a 2-digit code followed by a space.
                    throw new ImportarException("116800", lsCodigo);
                }

                //Verifica se o codigo nao contem um numero maior que 500
                if (Convert.ToInt32(lsCodigo) > 500 ||
                    Convert.ToInt32(lsCodigo) < 1)
                {
                    throw new ImportarException("1500", lsCodigo);
                }              
                OperadorTO loOperadorTO = new OperadorTO();

                //Retira os zeros a esquerda do codigo do operador
                loOperadorTO.Codigo = Convert.ToInt16(lsCodigo).ToString();
                loOperadorTO.Nome = lsNome.Trim();
                loOperadorTO.Operador = lsOperador.Trim();
                // Type, blocked, logoff and logoff time are converted without validation, so a blank
                // or non-numeric character throws FormatException, which is caught and logged below.
                loOperadorTO.TipoUsuario = Convert.ToInt16(lsTipoOperador);
                loOperadorTO.Bloqueado = Convert.ToBoolean(Convert.ToInt16(lsBloqueado));
                loOperadorTO.Logoff = Convert.ToBoolean(Convert.ToInt16(lsLogOff));
                loOperadorTO.Senha = lsSenha.Trim();
                loOperadorTO.TempoLogoff = Convert.ToInt16(lsTempoLogOff);

                return (loOperadorTO);

            }
            catch (ImportarException loException)
            {
                LogErro.GravaLogErro(loException.Message, (new string[] { loException.InfoAuxiliar }));
                return null;
            }
            catch (FormatException loFormatException)
            {
                LogErro.GravaLogErro(loFormatException.Message, (new string[] { String.Empty }));
                return null;
            }
        }
    }
}
