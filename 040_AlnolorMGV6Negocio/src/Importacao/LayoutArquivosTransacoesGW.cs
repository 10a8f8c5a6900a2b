/*
 * Import-only layout that turns one line of scale-transaction data into a TransacaoBalancaTO
 * through GerenciadorWebNegocio. The line's characters are converted to a byte list and parsed
 * into a raw transaction structure. That structure is then mapped together with the original line.
 * An ImportarException is logged to LogErro and yields null, and EscreveLinha always throws
 * NotSupportedException.
 */
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Negocio.GerenciadorWeb;
using Alnolor.MGV6.Negocio.Persistencia;
using System;

namespace Alnolor.MGV6.Negocio.Importacao
{
    internal class LayoutArquivosTransacoesGW : ILayoutArquivo
    {
        #region Propriedades

        private LogErroImportacao FLogErro;

        private SqlConnection conexaoBD;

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

        #endregion

        #region ILayoutArquivo implementation

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // A new GerenciadorWebNegocio is built for each line, using the unit passed in rather
            // than a stored one.
            GerenciadorWebNegocio gerenciadorWebNegocio = new GerenciadorWebNegocio(unidadeNegocio);
            TransacaoBalancaTO transacaoBalanca = new TransacaoBalancaTO();

            try
            {
                EstruturasGW.InfoTransacaoRaw infoTransacaoRaw = GerenciadorWebNegocio.MontaEstruturaInfoTransacaoRaw(Componentes.Metodos.ConvertStringToByteList(linha));
                transacaoBalanca = gerenciadorWebNegocio.MontaTransacaoBalancaTO(infoTransacaoRaw, linha);
            }
            catch (ImportarException importarException)
            {
                LogErro.GravaLogErro(importarException.Message, importarException.InfoAuxiliar);
                return null;
            }

            return transacaoBalanca;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
