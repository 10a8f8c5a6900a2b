/*
 * Parses a two-line communication file, with one call to LeLinha per line, and builds a
 * ConfiguracaoComunicacaoTO from each line. The first line is a string of 0/1 flags, where each
 * position or pair of positions enables one TipoDadoEnum with a communication option. The second
 * line is a run of two-digit scale codes. The linhaCorrente counter is kept across calls, so one
 * instance must be fed the lines of a single file in order. ImportacaoReqStatus.SolicitaCarga
 * reads the options from list element 0 and the scale codes from element 1, which matches this
 * order. Writing is a no-op here.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Data.SqlClient;

namespace Alnolor.MGV7.Negocio.Importacao
{
    internal class LayoutArquivoLog : ILayoutArquivo
    {
        /// <summary>
        /// Counts calls to LeLinha on this instance and selects which line layout applies. Nothing
        /// in this class resets it, so a third or later call falls through both branches and
        /// returns a TO whose dictionary and list are both empty.
        /// </summary>
        private int linhaCorrente = 0;

        /// <summary>
        /// Método que lê uma linha do arquivo de comunicação, gerada pela Prix v3.
        /// </summary>
        /// <param name="linha">Linha que contém os dados gerados pela Prix v3</param>
        /// <param name="unidadeNegocio">Unidade de Negócio dos dados que estão sendo importados.</param>
        /// <returns></returns>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Trimming means flag positions count from the first non-blank character. For example,
            // "  101" becomes "101", so position 0 is '1'.
            linha = linha.Trim();
            // A new TO, dictionary and list are built on every call, so each returned object holds
            // only what its own line supplied. The collection the line does not fill stays empty
            // rather than null.
            ConfiguracaoComunicacaoTO dadosConfigComComunicacao = new ConfiguracaoComunicacaoTO();
            dadosConfigComComunicacao.ListaOpcoesComunicacao = new Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum>();
            dadosConfigComComunicacao.ListaCodigosBalancas = new List<int>();

            // The counter is incremented before the try block, so a line that fails to parse still
            // advances it. A malformed first line therefore does not stop the next line from being
            // read as scale codes.
            linhaCorrente++;

            try
            {
                if (linhaCorrente == 1)
                {
                    // Price uses a pair of positions. If position 0 is '1', the type gets
                    // UmParaVarias and position 1 is never examined. Otherwise a '1' at position 1
                    // gives VariasParaUma. For "01...", Preco maps to VariasParaUma. For "00...",
                    // Preco is absent.
                    if (linha.Length >= 1) //preco
                    {
                        // The Replace calls turn '0' into "false" and '1' into "true" so that
                        // bool.Parse can read the character. Any other character, such as 'S' or a
                        // space, makes bool.Parse throw FormatException, and the whole line then
                        // ends up logged and returned as null.
                        if(bool.Parse(linha.Substring(0, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Preco, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 2 && bool.Parse(linha.Substring(1, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Preco, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    // Single-position flags like this one can only add UmParaVarias. A '0' leaves
                    // the type out rather than recording a "none" option.
                    if (linha.Length >= 3) //Codigo Pre-Embalado
                    {
                        if(bool.Parse(linha.Substring(2, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CodigoPreEmbalado, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    if (linha.Length >= 4) //Data Val
                    {
                        if (bool.Parse(linha.Substring(3, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.DataVal, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    if (linha.Length >= 5) //Codigo Especial
                    {
                        if (bool.Parse(linha.Substring(4, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CodigoEspecial, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    if (linha.Length >= 6) //Nome
                    {
                        if (bool.Parse(linha.Substring(5, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Nome, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    if (linha.Length >= 7) //Impressao Percentual Tara
                    {
                        if (bool.Parse(linha.Substring(6, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.ImpressaoPercentualTara, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    if (linha.Length >= 8) //Info Nutricional Produto
                    {
                        if (bool.Parse(linha.Substring(7, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.InfoNutricionalProduto, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    // Same paired pattern as price, using positions 8 and 9. Because each
                    // TipoDadoEnum key is added at most once per line, Dictionary.Add never sees a
                    // duplicate key here.
                    if (linha.Length >= 9) //Mensagem
                    {
                        if(bool.Parse(linha.Substring(8, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Mensagem, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 10 && bool.Parse(linha.Substring(9, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Mensagem, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    // Footer messages use positions 10 and 11. With "...10..." the type gets
                    // UmParaVarias, and with "...01..." it gets VariasParaUma.
                    if (linha.Length >= 11) //Mensagens Rodape
                    {
                        if (bool.Parse(linha.Substring(10, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.MsgRodape, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 12 && bool.Parse(linha.Substring(11, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.MsgRodape, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 13) //Descricao Mensagem
                    {
                        if (bool.Parse(linha.Substring(12, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.DescrMensagem, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 14 && bool.Parse(linha.Substring(13, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.DescrMensagem, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 15) //Fornecedores
                    {
                        if (bool.Parse(linha.Substring(14, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Fornecedores, OpcoesComunicacaoEnum.UmParaVarias);
                    }

                    // Fracionador and each later paired field follow the same rule: the first
                    // position of the pair wins, and the second is checked only when the first is
                    // '0'.
                    if (linha.Length >= 16) //Fracionador
                    {
                        if (bool.Parse(linha.Substring(15, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 17 && bool.Parse(linha.Substring(16, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Fracionador, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 18) //Nutricional
                    {
                        if (bool.Parse(linha.Substring(17, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Nutricional, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 19 && bool.Parse(linha.Substring(18, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.Nutricional, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 20) //CampoExtra1
                    {
                        if (bool.Parse(linha.Substring(19, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.UmParaVarias);
                        else if(linha.Length >= 21 && bool.Parse(linha.Substring(20, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra1, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 22) //CampoExtra2
                    {
                        if(bool.Parse(linha.Substring(21, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 23 && bool.Parse(linha.Substring(22, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra2, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    if (linha.Length >= 24) //CampoExtra3
                    {
                        if (bool.Parse(linha.Substring(23, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 25 && bool.Parse(linha.Substring(24, 1).Replace("0", "false").Replace("1", "true")))
                                dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra3, OpcoesComunicacaoEnum.VariasParaUma);
                        }

                    if (linha.Length >= 26) //CampoExtra4
                    {
                        if (bool.Parse(linha.Substring(25, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.UmParaVarias);
                        else if (linha.Length >= 27 && bool.Parse(linha.Substring(26, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.CampoExtra4, OpcoesComunicacaoEnum.VariasParaUma);
                    }

                    // Position 27 is the last flag read. Any characters after index 27 are ignored
                    // without error.
                    if (linha.Length >= 28) //IndexAnimal
                    {
                        if (bool.Parse(linha.Substring(27, 1).Replace("0", "false").Replace("1", "true")))
                            dadosConfigComComunicacao.ListaOpcoesComunicacao.Add(TipoDadoEnum.IndexAnimal, OpcoesComunicacaoEnum.UmParaVarias);
                    }
                }
                else if (linhaCorrente == 2)
                {
                    // Reads the line in steps of two characters. The condition posInicial <=
                    // Length - 2 guarantees a full pair, so for "01023" the result is [1, 2] and
                    // the trailing '3' is dropped. An empty line gives -2 as the limit, so the
                    // loop never runs and the list stays empty.
                    for (int posInicial = 0; posInicial <= linha.Length - 2; posInicial += 2)
                    {
                        // Each pair is parsed as a decimal number, so "00" yields 0. A line of
                        // just "00" produces the single code 0, which SolicitaCarga in
                        // ImportacaoReqStatus replaces with the codes of all scales returned by
                        // BalancaNegocio. A non-numeric pair throws and the line is discarded.
                        dadosConfigComComunicacao.ListaCodigosBalancas.Add(int.Parse(linha.Substring(posInicial, 2)));
                    }
                }
            }
            catch (ImportarException EImp)
            {
                // ImportarException is logged with its InfoAuxiliar as the detail. LogErro must be
                // assigned before a failing line is read, otherwise this call itself throws.
                LogErro.GravaLogErro(EImp.Message, EImp.InfoAuxiliar);
                // Returning null means no TO is produced for this line. The counter has already
                // moved on, so the next call is still treated as the following line.
                return null;
            }
            catch (Exception E)
            {
                // Parse failures such as FormatException from bool.Parse or int.Parse land here,
                // and the same message is passed as both the error text and the detail.
                LogErro.GravaLogErro(E.Message, E.Message);
                return null;
            }

            return dadosConfigComComunicacao;
        }

        /// <summary>
        /// Starts null and is set from outside. It is only read when LeLinha catches an exception.
        /// </summary>
        private LogErroImportacao FLogErro = null;
        public LogErroImportacao LogErro
        {
            get
            {
                return this.FLogErro;
            }
            set
            {
                this.FLogErro = value;
            }
        }

        /// <summary>
        /// Objeto que representa a conexão com o banco de dados
        /// </summary>
        private SqlConnection conexaoBD;
        public SqlConnection ConexaoBD
        {
            get { return this.conexaoBD; }
            set { this.conexaoBD = value; }
        }

        /// <summary>
        /// Escreve a linha de remessa
        /// </summary>
        /// <param name="TOParaTransformar">objeto a ser transformado</param>
        /// <param name="arquivoExportacao">contém o endereço do arquivo</param>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
        }
    }
}
