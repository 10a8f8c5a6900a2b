/*
 * Writes one status line per scale communication state, such as "B: 07 - 0012 - 0003 - A". Reading
 * is not supported, and LeLinha always returns null. The line joins the scale code, version,
 * sequential number and a one-letter state code.
 */
using System;
using System.IO;
using System.Data.SqlClient;

using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Exceptions;

namespace Alnolor.MGV6.Negocio.Importacao
{
    class LayoutArquivoStatus : ILayoutArquivo
    {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;

        public LogErroImportacao LogErro
        {
            get
            {
                return FLogErro;
            }
            set
            {
                FLogErro = value;
            }
        }
        public SqlConnection ConexaoBD
        {
            get
            {
                return conexaoBD;
            }
            set
            {
                conexaoBD = value;
            }
        }

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            return null;
        }

        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            string stLinha = string.Empty;

            EstadoBalancaComunicacaoTO estadoBalancaTO = (EstadoBalancaComunicacaoTO)TOParaTransformar;

            string codBalanca = estadoBalancaTO.CodigoBalanca;
            string versBalanca = estadoBalancaTO.VersaoBalanca;
            string ncSequencial = estadoBalancaTO.NCargaBalanca;
            string estadoBalanca = string.Empty;

            // EstadoBalanca is converted to an integer and matched to a letter. Indefinido and
            // Desativado both become "D", and a state not listed here leaves the letter empty.
            switch ((EstadoBalancaControleEnum)Convert.ToInt32(estadoBalancaTO.EstadoBalanca))
            {
                case EstadoBalancaControleEnum.Apologo: estadoBalanca = "A"; break;
                case EstadoBalancaControleEnum.Inativo: estadoBalanca = "I"; break;
                case EstadoBalancaControleEnum.Indefinido:
                case EstadoBalancaControleEnum.Desativado: estadoBalanca = "D"; break;
                case EstadoBalancaControleEnum.FalhaBalanca: estadoBalanca = "F"; break;
            }

            // PadLeft only adds zeros, so longer values are written whole rather than cut.
            stLinha = String.Format("B: {0} - {1} - {2} - {3}", codBalanca.PadLeft(2, '0'), versBalanca.PadLeft(4, '0'), ncSequencial.PadLeft(4, '0'), estadoBalanca);
            
            arquivoExportacao.WriteLine(stLinha);
        }
    }
}
