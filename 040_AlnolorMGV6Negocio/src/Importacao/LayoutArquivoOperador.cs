/*
 * Converts operator records between fixed-width text lines and OperadorTO objects. EscreveLinha
 * writes one operator per line with a three-digit code. LeLinha cuts a line into fields, checks
 * the code and, depending on the configured management level, the flag fields, and returns null
 * after logging any ImportarException through LogErro. The configuration is loaded lazily over
 * ConexaoBD, so LogErro and ConexaoBD must both be assigned before lines are read.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Data.SqlClient;
using Alnolor.Componentes;
using Alnolor.MGV6.Negocio.Persistencia;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoOperador : ILayoutArquivo
    {
        LogErroImportacao FLogErro;
        SqlConnection conexaoBD;
        ConfiguracaoAplicacaoNegocio FConfiguracaoAplicacaoNegocio;

        #region Construtores

        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        /// <summary>
        /// The unit number used for the first configuration load. LeLinha overwrites it on every
        /// call, but a configuration already cached is not reloaded.
        /// </summary>
        protected int FNumeroUnidaNegocio = 0;

        /// <summary>
        /// Construtor da classe. Inicializa os parametros necessários para o cadastro
        /// </summary>
        public LayoutArquivoOperador(int numeroUnidadeNegocio)
        {
            FNumeroUnidaNegocio = numeroUnidadeNegocio;
        }
        #endregion

        /// <summary> propriedade para obter a aplicação de configuração </summary>
        private ConfiguracaoAplicacaoNegocio ConfiguracaoAplicacao
        {
            get
            {
                // The first read builds the configuration with the current unit number, attaches
                // ConexaoBD and loads it. Every later read returns the same cached object.
                if (FConfiguracaoAplicacaoNegocio == null)
                {
                    this.FConfiguracaoAplicacaoNegocio = (new ConfiguracaoAplicacaoNegocio(FNumeroUnidaNegocio));
                    this.FConfiguracaoAplicacaoNegocio.Conexao = this.ConexaoBD;
                    this.FConfiguracaoAplicacaoNegocio.CarregaConfiguracaoAtual();
                }

                return FConfiguracaoAplicacaoNegocio;
            }
            set { FConfiguracaoAplicacaoNegocio = value; }
        }

        /// <summary> Escreve a Linha </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string linha = string.Empty;
            OperadorTO operador = (OperadorTO)TOParaTransformar;
            // Codigo holds a numeric string, and "000" zero-pads it, so "7" becomes "007". A
            // non-integer value throws out of this method, because it has no handler.
            string codigo = Convert.ToInt32(operador.Codigo).ToString("000");
            // PadRight only pads, so a name longer than 12 characters is written whole and shifts
            // every later column.
            string nome = operador.Operador.PadRight(12, ' ');
            string tipoOperador = operador.TipoUsuario.ToString();
            string bloqueado = Convert.ToInt16(operador.Bloqueado).ToString();
            string senha = operador.Senha.PadRight(4, ' ');
            string logOff = Convert.ToInt16(operador.Logoff).ToString();
            string tempoLogOff = operador.TempoLogoff.ToString("000");
            string razaoSocial = operador.Nome.PadRight(40, ' ');
            string cpf = Metodos.NullAsString(operador.CodBarras).PadRight(40, ' ');

            // When every value fits its width, the line has 3+12+1+1+4+1+3+40+40 = 105 characters.
            linha = codigo + nome + tipoOperador + bloqueado + senha + logOff + tempoLogOff + razaoSocial + cpf;
            arquivoExportacao.WriteLine(linha);
        }

        /// <summary> Le as linhas do arquivo </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            FNumeroUnidaNegocio = unidadeNegocio;
            Regex integerRegex = new Regex("^[0-9]+$");


            try
            {
                if (string.IsNullOrEmpty(linha.Trim()))
                    throw new ImportarException("50509", string.Empty);

                // A line of exactly 64 characters is read with a two-digit code: 2+12+1+1+4+1+3+40
                // = 64, so it has no final 40-character field and cpf reads as spaces. Any other
                // length, including the 105 characters EscreveLinha produces, is read with a
                // three-digit code.
                int aceitaBarra = (linha.Length == 64) ? 0 : 1;
                // Each field is padded before Substring and Remove, so a short line never throws
                // here and any missing trailing field comes back as spaces.
                string codigo = linha.PadRight(2 + aceitaBarra,
                                               ' ').Substring(0, 2 + aceitaBarra);
                linha = linha.PadRight(2 + aceitaBarra, ' ').Remove(0, 2 + aceitaBarra);
                string nome = linha.PadRight(12, ' ').Substring(0, 12);
                linha = linha.PadRight(12, ' ').Remove(0, 12);
                string tipoOperador = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);
                string bloqueado = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);
                string senha = linha.PadRight(4, ' ').Substring(0, 4);
                linha = linha.PadRight(4, ' ').Remove(0, 4);
                string logOff = linha.PadRight(1, ' ').Substring(0, 1);
                linha = linha.PadRight(1, ' ').Remove(0, 1);
                string tempoLogOff = linha.PadRight(3, ' ').Substring(0, 3);
                linha = linha.PadRight(3, ' ').Remove(0, 3);
                string razaoSocial = linha.PadRight(40, ' ').Substring(0, 40);
                linha = linha.PadRight(40, ' ').Remove(0, 40);
                string cpf = linha.PadRight(40, ' ').Substring(0, 40);
                linha = linha.PadRight(40, ' ').Remove(0, 40);


                // The code must be digits only. A code such as "12 " in a three-character slot
                // fails with 116800.
                if (!integerRegex.IsMatch(codigo))
                {
                    throw new ImportarException("116800", codigo);
                }
                // Accepted codes run from 1 to 500 inclusive, so "000" and "501" are rejected with
                // 1500.
                if (Convert.ToInt32(codigo) > 500 || Convert.ToInt32(codigo) < 1)
                    throw new ImportarException("1500", codigo);

                OperadorTO TOOperador = new OperadorTO();
                // Parsing through Int16 drops leading zeros, so "007" is stored as "7".
                TOOperador.Codigo = Convert.ToInt16(codigo).ToString();
                TOOperador.Nome = razaoSocial.Trim();
                TOOperador.Operador = nome.Trim();
                TOOperador.CodBarras = cpf.Trim();

                // This reduces to: the level is Empresa, Loja or Retaguarda. Only then are the
                // remaining fields checked and assigned. At any other level they are not set on
                // the TO.
                if (!((ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.Empresa)
                     && (ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores != NivelGerencOperadoresEnum.Loja))
                    ||
                    ConfiguracaoAplicacao.FConfiguracaoAplicacaoTO.NivelGerenciamentoOperadores == NivelGerencOperadoresEnum.Retaguarda)
                {
                    if (!integerRegex.IsMatch(tipoOperador))
                        throw new ImportarException("64505", TOOperador.Codigo);

                    // The slot is space-padded before the check, so the password must be exactly
                    // four digits.
                    if (!integerRegex.IsMatch(senha))
                        throw new ImportarException("64509", senha);

                    {
                        // Only the parse is tested. A non-numeric flag makes ToInt16 throw and is
                        // rethrown as an ImportarException. Any integer passes and nonzero means
                        // true, so "2" reads as blocked.
                        try { Convert.ToBoolean(Convert.ToInt16(bloqueado)); }
                        catch { throw new ImportarException("64506", bloqueado); }
                        try { Convert.ToBoolean(Convert.ToInt16(logOff)); }
                        catch { throw new ImportarException("64507", logOff); }
                    }

                    if (!integerRegex.IsMatch(tempoLogOff))
                        throw new ImportarException("64508", tempoLogOff);

                    TOOperador.Bloqueado = Convert.ToBoolean(Convert.ToInt16(bloqueado));
                    TOOperador.Logoff = Convert.ToBoolean(Convert.ToInt16(logOff));
                    TOOperador.Senha = senha.Trim();
                    TOOperador.TempoLogoff = Convert.ToInt16(tempoLogOff);
                    TOOperador.TipoUsuario = Convert.ToInt16(tipoOperador);
                }

                return TOOperador;
            }
            catch (ImportarException ex)
            {
                // Validation errors are logged and the line is skipped by returning null.
                // Exceptions of other types reach the caller.
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
        }

    }
}
