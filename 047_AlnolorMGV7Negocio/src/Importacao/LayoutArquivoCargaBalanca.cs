/*
 * Parses a two-line file that describes one load request into a single ConfiguracaoComunicacaoTO.
 * The first line is a string of '0'/'1' flags. Each position chooses whether a kind of data is
 * sent or requested, and the last position sets Simultaneidade. The second line is a run of
 * two-digit scale codes. Every call to LeLinha fills the same instance and returns it, and a
 * counter of calls decides which line is being parsed. Any exception is logged and yields null for
 * that line.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Persistencia;
using Alnolor.MGV7.Comuns.Exceptions;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns;

namespace Alnolor.MGV7.Negocio.Importacao
{
	internal class LayoutArquivoCargaBalanca : ILayoutArquivo
	{
		/// <summary>
		/// Counts LeLinha calls since construction and is never reset, so one instance handles one
		/// file; calls after the second change nothing and return the object unchanged.
		/// </summary>
		private int linhaCorrente;
		private LogErroImportacao FLogErro;
		private SqlConnection conexaoBD;
		
		/// <summary>
		/// The one TO shared by every call; the constructor creates its dictionary and list before
		/// any line is read.
		/// </summary>
		ConfiguracaoComunicacaoTO objeto = new ConfiguracaoComunicacaoTO();

		#region ILayoutArquivo Members

        /// <summary>
        /// Obtem ou define a referência para o objeto de log de importação
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }

        /// <summary>
        /// Obtém e define o objeto de conexão com o banco de dados
        /// </summary>
        public SqlConnection ConexaoBD
        {
            get { return conexaoBD; }
            set { conexaoBD = value; }
        }      

		public AbstractTO LeLinha(string linha, int unidadeNegocio)
		{
            // Trimming before the flags are read means leading spaces do not shift flag positions.
            linha = linha.Trim();

			// The counter advances before parsing, so a line that fails still counts as its line.
			this.linhaCorrente ++;
			
		    try
		    {
                // Every flag test also checks the line length, so a shorter first line leaves the
                // missing positions unset instead of throwing.
                if (this.linhaCorrente == 1)
                {
                    if (linha.Length >= 1)
                    {
                        // Each flag character is turned into "false"/"true" and given to
                        // bool.Parse. Any character other than '0' or '1' throws a
                        // FormatException, which is logged by the general catch; flags added
                        // before that position stay in the object.
                        if (bool.Parse(linha.Substring(0, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPesos, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 2 && bool.Parse(linha.Substring(1, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPesos, OpcoesComunicacaoEnum.OCSolicitar);
                    }
                    // Single positions such as this one can only add a send option; a '0' adds
                    // nothing.
                    if (linha.Length >= 3 && bool.Parse(linha.Substring(2, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPLUs, OpcoesComunicacaoEnum.OCEnviar);

                    if (linha.Length >= 4 && bool.Parse(linha.Substring(3, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDAlarmes, OpcoesComunicacaoEnum.OCEnviar);

                    if (linha.Length >= 5 && bool.Parse(linha.Substring(4, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPessoas, OpcoesComunicacaoEnum.OCEnviar);

                    if (linha.Length >= 6 && bool.Parse(linha.Substring(5, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDProdutos, OpcoesComunicacaoEnum.OCEnviar);

                    if (linha.Length >= 7 && bool.Parse(linha.Substring(6, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPermissoesAplicacao, OpcoesComunicacaoEnum.OCEnviar);

                    if (linha.Length >= 8 && bool.Parse(linha.Substring(7, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampos, OpcoesComunicacaoEnum.OCEnviar);

                    // Positions 8 and 9 are a send/request pair for TDNiveis, following the same
                    // send-before-request rule.
                    if (linha.Length >= 9)
                    {
                        if (bool.Parse(linha.Substring(8, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDNiveis, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 10 && bool.Parse(linha.Substring(9, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDNiveis, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    // Positions 10/11 pair for TDSetores, 12/13 for TDHistoricos, with 14 a
                    // send-only flag for TDPerfis.
                    if (linha.Length >= 11)
                    {
                        if (bool.Parse(linha.Substring(10, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDSetores, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 12 && bool.Parse(linha.Substring(11, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDSetores, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 13)
                    {
                        if (bool.Parse(linha.Substring(12, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDHistoricos, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 14 && bool.Parse(linha.Substring(13, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDHistoricos, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 15 && bool.Parse(linha.Substring(14, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPerfis, OpcoesComunicacaoEnum.OCEnviar);

                    // Positions 15 through 26 continue in pairs for TDFaixas, TDFormulas, TDPaths,
                    // TDMPLUs, TDCampoExtra3 and TDCampoExtra1.
                    if (linha.Length >= 16)
                    {
                        if (bool.Parse(linha.Substring(15, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDFaixas, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 17 && bool.Parse(linha.Substring(16, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDFaixas, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 18)
                    {
                        if (bool.Parse(linha.Substring(17, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDFormulas, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 19 && bool.Parse(linha.Substring(18, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDFormulas, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 20)
                    {
                        if (bool.Parse(linha.Substring(19, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPaths, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 21 && bool.Parse(linha.Substring(20, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDPaths, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 22)
                    {
                        if (bool.Parse(linha.Substring(21, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDMPLUs, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 23 && bool.Parse(linha.Substring(22, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDMPLUs, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 24)
                    {
                        if (bool.Parse(linha.Substring(23, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampoExtra3, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 25 && bool.Parse(linha.Substring(24, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampoExtra3, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    if (linha.Length >= 26)
                    {
                        if (bool.Parse(linha.Substring(25, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampoExtra1, OpcoesComunicacaoEnum.OCEnviar);
                        else if (linha.Length >= 27 && bool.Parse(linha.Substring(26, 1).Replace("0", "false").Replace("1", "true")))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampoExtra1, OpcoesComunicacaoEnum.OCSolicitar);
                    }

                    // Position 27 is send-only for TDCampoExtra4.
                    if (linha.Length >= 28 && bool.Parse(linha.Substring(27, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TDCampoExtra4, OpcoesComunicacaoEnum.OCEnviar);

                    // Position 28 is not a data type; a '1' turns on Simultaneidade, so a full
                    // first line is 29 characters.
                    if (linha.Length >= 29 && bool.Parse(linha.Substring(28, 1).Replace("0", "false").Replace("1", "true")))
                        objeto.Simultaneidade = true;
                }
                else if (this.linhaCorrente == 2)
                    for (int i = 0; i <= linha.Length - 2; i += 2)
                        objeto.ListaCodigosBalancas.Add(int.Parse(linha.Substring(i, 2)));
            }
		    catch (ImportarException ie)
		    {
                this.LogErro.GravaLogErro(ie.Message, ie.InfoAuxiliar);
                return null;
			}
		    catch (Exception e)
		    {
                // Other exceptions carry no auxiliary info, so their message is logged in both
                // places.
                this.LogErro.GravaLogErro(e.Message, e.Message);
                return null;
			}

			// Every successful call returns the same instance, so parsing both lines accumulates
			// into one object.
			return objeto;
		}


		public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
		{
		}
		#endregion

        /// <summary>
        /// The collections must exist before LeLinha runs, since it adds to them without checking
        /// for null.
        /// </summary>
        public LayoutArquivoCargaBalanca()
        {
            objeto.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            objeto.ListaCodigosBalancas = new List<int>();
        }
	}
}
