/*
 * Imports transaction lines for the web manager; export is not implemented and throws. LeLinha
 * turns the text into a byte list and builds the raw transaction structure through
 * GerenciadorWebNegocio. It then maps that structure, together with the original line, into a
 * TransacaoBalancaTO.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Alnolor.Componentes;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.GerenciadorWeb;
using Alnolor.MGV7.Negocio.GerenciadorWeb.Estrutura;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivosTransacoesGW : ILayoutArquivo
    {
        #region Campos & Property

        private LogErroImportacao FLogErro;
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }

        #endregion

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // A new GerenciadorWebNegocio is created for every line, using that call's unit
            // number.
            var gerenciadorWebNegocio = new GerenciadorWebNegocio(unidadeNegocio);
            var transacaoBalancaTO = new TransacaoBalancaTO();
            try
            {
                var demostracaoEstruturaInfoTransacaoRaw = GerenciadorWebNegocio.MontaEstruturaInfoTransacaoRaw(linha.ConvertStringToByteList());
                transacaoBalancaTO = gerenciadorWebNegocio.MontaTransacaoBalancaTO(demostracaoEstruturaInfoTransacaoRaw, linha);
            }
            catch (ImportarException err)
            {
                // Only ImportarException is logged and turned into null, which needs LogErro to be
                // set. Other exceptions reach the caller.
                LogErro.GravaLogErro(err.Message, err.InfoAuxiliar);
                return null;
            }
            return transacaoBalancaTO;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            throw new NotImplementedException();
        }
    }
}
