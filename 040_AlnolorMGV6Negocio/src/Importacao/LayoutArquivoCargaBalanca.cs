/*
 * Reads a two-line scale load request file into one ConfiguracaoComunicacaoTO that lives in the
 * instance and is filled across calls. The first line is a row of '0'/'1' characters: each
 * position, or pair of positions, selects whether a data type is sent, and by table, file or
 * command. The second line is a run of two-digit scale codes. LeLinha counts its calls to know
 * which line it has, and returns the same shared object every time. Lines after the second change
 * nothing but still return that object. The count and the object carry over between calls, so one
 * instance covers one file. EscreveLinha writes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data.SqlClient;
using System.Resources;
using Alnolor.MGV6.Comuns.TOs;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Exceptions;
using Alnolor.MGV6.Comuns.Utils;
using Alnolor.MGV6.Negocio.Persistencia;

namespace Alnolor.MGV6.Negocio.Importacao
{
    /// <summary>
    /// classe responsavel por ler as linhas do arquivo de solicitação de carga das balanças.
    /// </summary>
    class LayoutArquivoCargaBalanca : ILayoutArquivo 
     {
        private LogErroImportacao FLogErro;
        private SqlConnection conexaoBD;
        /// <summary>
        /// The single TO that every LeLinha call fills in and returns. Its dictionary and list are
        /// created in the constructor.
        /// </summary>
        private ConfiguracaoComunicacaoTO objeto = new ConfiguracaoComunicacaoTO();
        /// <summary>
        /// The number of LeLinha calls so far. Call 1 is read as the flag line and call 2 as the
        /// scale code line.
        /// </summary>
        private int linhaCorrente = 0;

        public LayoutArquivoCargaBalanca()
        {
            // Both collections are created up front because LeLinha calls Add on them without
            // checking for null.
            objeto.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            objeto.ListaCodigosBalancas = new List<int>();            
        }

      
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
       

        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // The line is trimmed before the counter moves. Leading spaces therefore shift the
            // flag positions, and a blank line still counts as a line.
            linha = linha.Trim();
            linhaCorrente++;
            try
            {
                string valor = "";

                if (linhaCorrente == 1)
                {
                    if (linha.Length >= 1)
                    {
                        // Each flag character becomes "false" or "true" through Replace and then
                        // Boolean.Parse. Any other character, such as 'X', makes Parse throw a
                        // FormatException, which the general catch logs. Flags added before that
                        // point stay in the shared TO.
                        valor = linha.Substring(0, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.DadosRFID, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            // Position 1 is read only when position 0 is '0'. Table takes
                            // precedence over file, so "11" gives Tabela and "01" gives Arquivo
                            // for DadosRFID.
                            if (linha.Length >= 2)
                            {
                                valor = linha.Substring(1, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.DadosRFID, OpcoesComunicacaoEnum.Arquivo);
                            }
                        }
                    }
                    // Positions 2 through 6 are single flags, each meaning "send as table". Each
                    // is read only if the trimmed line reaches that length, so a 5-character line
                    // stops after Pesagem_Veiculos.
                    if (linha.Length >= 3)
                    {
                        valor = linha.Substring(2, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Formulas, OpcoesComunicacaoEnum.Tabela);
                    }
                    if (linha.Length >= 4)
                    {
                        valor = linha.Substring(3, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Verificacao_Balanca, OpcoesComunicacaoEnum.Tabela);
                    }
                    if (linha.Length >= 5)
                    {
                        valor = linha.Substring(4, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Pesagem_Veiculos, OpcoesComunicacaoEnum.Tabela);
                    }
                    if (linha.Length >= 6)
                    {
                        valor = linha.Substring(5, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Parametros_Balanca, OpcoesComunicacaoEnum.Tabela);
                    }
                    if (linha.Length >= 7)
                    {
                        valor = linha.Substring(6, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Idioma, OpcoesComunicacaoEnum.Tabela);
                    }
                    if (linha.Length >= 8)
                    {
                        valor = linha.Substring(7, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Saidas, OpcoesComunicacaoEnum.Tabela);
                    }
                    // Positions 8 and 9 form a pair for Sons: '1' at 8 gives Tabela. Otherwise '1'
                    // at 9 gives Comando, and "00" leaves Sons out. The pairs that follow work the
                    // same way.
                    if (linha.Length >= 9)
                    {
                        valor = linha.Substring(8, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Sons, OpcoesComunicacaoEnum.Tabela);
                        else if (linha.Length >= 10)
                        {
                            valor = linha.Substring(9, 1).Replace("0", "false").Replace("1", "true");
                            if (Boolean.Parse(valor))
                                objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Sons, OpcoesComunicacaoEnum.Comando);
                        }
                    }
                    // Positions 10/11 are the table/command pair for Entradas_Digitais.
                    if (linha.Length >= 11)
                    {
                        valor = linha.Substring(10, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Entradas_Digitais, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 12)
                            {
                                valor = linha.Substring(11, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Entradas_Digitais, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 12/13 are the table/command pair for Entradas_Teclado.
                    if (linha.Length >= 13)
                    {
                        valor = linha.Substring(12, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Entradas_Teclado, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 14)
                            {
                                valor = linha.Substring(13, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Entradas_Teclado, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Position 14 is a single table flag with no command alternative.
                    if (linha.Length >= 15)
                    {
                        valor = linha.Substring(14, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.TiposOperacoes, OpcoesComunicacaoEnum.Tabela);
                    }
                    // Positions 15/16 are the table/command pair for Visor_Mensagem.
                    if (linha.Length >= 16)
                    {
                        valor = linha.Substring(15, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Visor_Mensagem, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 17)
                            {
                                valor = linha.Substring(16, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Visor_Mensagem, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 17/18 are the table/command pair for Limites_Balanca.
                    if (linha.Length >= 18)
                    {
                        valor = linha.Substring(17, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Limites_Balanca, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 19)
                            {
                                valor = linha.Substring(18, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Limites_Balanca, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 19/20 are the table/command pair for Acumuladores_Veiculo.
                    if (linha.Length >= 20)
                    {
                        valor = linha.Substring(19, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Acumuladores_Veiculo, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 21)
                            {
                                valor = linha.Substring(20, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Acumuladores_Veiculo, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 21/22 are the table/command pair for Configuracoes_Bluetooth.
                    if (linha.Length >= 22)
                    {
                        valor = linha.Substring(21, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Configuracoes_Bluetooth, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 23)
                            {
                                valor = linha.Substring(22, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Configuracoes_Bluetooth, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 23/24 are the table/command pair for Volume_Programado.
                    if (linha.Length >= 24)
                    {
                        valor = linha.Substring(23, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Volume_Programado, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 25)
                            {
                                valor = linha.Substring(24, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Volume_Programado, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Positions 25/26 are the table/command pair for Contadores_Visor1.
                    if (linha.Length >= 26)
                    {
                        valor = linha.Substring(25, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Contadores_Visor1, OpcoesComunicacaoEnum.Tabela);
                        else
                        {
                            if (linha.Length >= 27)
                            {
                                valor = linha.Substring(26, 1).Replace("0", "false").Replace("1", "true");
                                if (Boolean.Parse(valor))
                                    objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Contadores_Visor1, OpcoesComunicacaoEnum.Comando);
                            }
                        }
                    }
                    // Position 27 is a single table flag for the USB device configuration.
                    if (linha.Length >= 28)
                    {
                        valor = linha.Substring(27, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.ListaOpcoesComunicacao.Add(TipoDadoEnum.Configuracao_Dispositivos_Port_USB, OpcoesComunicacaoEnum.Tabela);
                    }
                    // Position 28 only ever sets Simultaneidade to true. A '0' leaves it at
                    // whatever value the new TO started with.
                    if (linha.Length >= 29)
                    {
                        valor = linha.Substring(28, 1).Replace("0", "false").Replace("1", "true");
                        if (Boolean.Parse(valor))
                            objeto.Simultaneidade = true;
                    }
                }
                else if (linhaCorrente == 2)
                {
                    // Codes are read as consecutive two-character pieces, and an odd final
                    // character is ignored. For example, "0102053" gives [1, 2, 5], and "00" gives
                    // [0], which ImportacaoCargaBalanca expands to every scale.
                    for (int i = 0; i <= linha.Length - 2; i += 2)
                    {
                        // A non-numeric pair makes Int32.Parse throw. The codes already added
                        // remain in the list, and the general catch logs the error.
                        objeto.ListaCodigosBalancas.Add(Int32.Parse(linha.Substring(i, 2)));
                    }
                }
            }
            catch (ImportarException ex)
            {
                LogErro.GravaLogErro(ex.Message, ex.InfoAuxiliar);
                return null;
            }
            catch (Exception ex)
            {
                // Any other exception, such as a bad flag character or code pair, is logged with
                // its message in both arguments, and null is returned for that line. The shared TO
                // keeps whatever was set before the failure.
                LogErro.GravaLogErro(ex.Message, ex.Message);
                return null;
            }

            // The same instance is returned on every call, so the changes made by the second line
            // are also visible through the reference returned for the first.
            return objeto;
        }

        /// <summary>
        /// Export is not supported for this layout; the method writes nothing to the stream.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {

        }
    }
}
