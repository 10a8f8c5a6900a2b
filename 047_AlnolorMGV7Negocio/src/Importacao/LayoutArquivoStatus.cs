/*
 * Writes one status line per scale, turning the scale's communication state into a single letter
 * after its padded scale, version and load numbers. Reading is not supported, and LeLinha returns
 * null for every line.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoStatus : ILayoutArquivo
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
            return null;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string LinhaExportacao = string.Empty;
            var estadoBalanca = (EstadoBalancaComunicacaoTO)TOParaTransformar;
            var codigoBalanca = estadoBalanca.CodigoBalanca;
            var codigoVersao = estadoBalanca.VersaoBalanca;
            var nCarga = estadoBalanca.NCargaBalanca;
            string equaliza = string.Empty;

            // EstadoBalanca must be something Convert.ToInt32 accepts. Desligado and Desconhecido
            // share the letter D, and a value with no case leaves the last field empty.
            switch ((EstadoBalancaControleEnum)Convert.ToInt32(estadoBalanca.EstadoBalanca))
            {
                case EstadoBalancaControleEnum.Ativo:
                    equaliza = "A";
                    break;
                case EstadoBalancaControleEnum.Ligando:
                    equaliza = "I";
                    break;
                case EstadoBalancaControleEnum.Desligado:
                case EstadoBalancaControleEnum.Desconhecido:
                    equaliza = "D";
                    break;
                case EstadoBalancaControleEnum.EmFalha:
                    equaliza = "F";
                    break;
                default:
                    break;
            }

            //B: id - #### - #### - x
            LinhaExportacao = string.Format("B: {0} - {1} - {2} - {3}",
                      codigoBalanca.PadLeft(2, '0'),
                      codigoVersao.PadLeft(4, '0'),
                      nCarga.PadLeft(4, '0'),
                      equaliza);

            // Numbers are left-padded but never cut. Scale 1, version 12 and load 5 in state Ativo
            // give "B: 01 - 0012 - 0005 - A", and a three-digit scale code widens the line.
            arquivoExportacao.WriteLine(LinhaExportacao);
        }
    }
}
