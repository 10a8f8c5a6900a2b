/*
 * Reads and writes one product's nutrition data as a single text line. The line starts with a
 * fixed-width base segment: an "N", a six-digit PLU code, serving fields, nutrient amounts and
 * four flags. An optional second segment after a '|' holds the RDC429 set, and an optional third
 * holds up to ten type/value pairs. LeLinha checks the text and builds an InformacaoNutricionalTO
 * from it. It keeps the RDC429 part both as an object and as a JSON string in RDC429Data.
 * EscreveLinha rebuilds the same line from that JSON. Nutrient amounts travel as whole numbers in
 * tenths, converted with the current culture's decimal separator. Import errors are raised as
 * ImportarException carrying a message code and the PLU, written to LogErro, and the line is then
 * dropped.
 */
using System;
using System.IO;
using Alnolor.MGV7.Negocio.Importacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Exceptions;
using System.Globalization;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Text;
using System.Collections.Generic;
using cloud.zalvivik.comuns.Enums;

namespace Alnolor.MGV7.Negocio.Importacao
{
    /// <summary>
    /// The only state is the LogErro and ConexaoBD properties, set by the caller. Nothing is
    /// carried from one LeLinha call to the next, so lines can be read in any order.
    /// </summary>
    internal class LayoutArquivoInformacaoNutricional : ILayoutArquivo
    {
        /// <summary>
        /// Backs LogErro. LeLinha and MontaCamposAdicionaisRDC429 call GravaLogErro on it, so it
        /// has to be assigned before a line that fails validation is read.
        /// </summary>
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

        #region ILayoutArquivo Members

        /// <summary>
        /// Parses one line into a new InformacaoNutricionalTO. It checks the base segment field by
        /// field at fixed offsets, then reads the '|' segments that follow, if any. It returns the
        /// TO, or null once a validation error has been logged. Only ImportarException is handled
        /// here; any other exception reaches the caller.
        /// </summary>
        public AbstractTO LeLinha(string linha, int unidadeNegocio)
        {
            // Used to require that the PLU code, and later field 7, contain nothing but digits.
            Regex rNum = new Regex("^[0-9]+$");
            InformacaoNutricionalTO informacaoNutricional = new InformacaoNutricionalTO();

            // After this trim the "N" must be the first non-blank character. Trailing blanks of
            // the last segment are also gone, which is why the optional RDC429 fields are read
            // only when the text is long enough.
            linha = linha.Trim();

            // Every ImportarException thrown by the helpers below lands in the catch at the end.
            // The PadLeft(1) in the first test turns an empty line into one blank, so it fails
            // with 52531 instead of making Substring throw.
            try
            {
                //verifica se o primeiro caracter é igual a N
                if (!linha.PadLeft(1, ' ').Substring(0, 1).Equals("N"))
                    throw new ImportarException("52531", string.Empty);

                //Código da Mercadoria / PLU
                informacaoNutricional.Codigo = linha.PadRight(7, ' ').Substring(1, 6).Trim();

                // PadRight(7) above lets a short line reach this point without an exception. The
                // code must be six non-blank characters, so "N 1234 ..." gives "1234" and fails
                // with 52502.
                if (informacaoNutricional.Codigo.Length < 6)
                    throw new ImportarException("52502", informacaoNutricional.Codigo);

                // Checking for digits only here also means the Convert.ToInt32 below cannot fail,
                // and six digits always fit in an int.
                if (!rNum.IsMatch(informacaoNutricional.Codigo))
                    throw new ImportarException("52503", informacaoNutricional.Codigo);

                // "000000" passes the digit test but is rejected here with 52504.
                if (Convert.ToInt32(informacaoNutricional.Codigo) < 1)
                    throw new ImportarException("52504", informacaoNutricional.Codigo);

                // Leading zeros are removed, so "000123" becomes "123". This short form goes into
                // later error messages and into RDC429.Codigo. Export pads it back to six digits.
                informacaoNutricional.Codigo = informacaoNutricional.Codigo.TrimStart(new char[] { '0' });

                // dr[0] is the fixed-width base, dr[1] the RDC429 segment and dr[2] the additional
                // fields. Any further segments are not read.
                string[] dr = linha.Split('|');

                // dr[0] is a prefix of linha, so a length of at least 45 keeps every Substring
                // below, up to offset 44, inside the line. A shorter base fails with 52506.
                if (dr[0].Length < 45)
                    throw new ImportarException("52506", informacaoNutricional.Codigo);

                string campo_7;
                string campoPorcao;
                string campo_anvisa_unidadeporcao;
                string campoMedidaCaseira;
                string campoFracaoMedidaCaseira;
                string campoDescMedidaCaseira;
                string campoValEnergetico;
                string campoCarboidrato;
                string campoProteina;
                string campoGordura;
                string campoGorduraSaturada;
                string campoGorduraTrans;
                string campoFibra;
                string campoSodio;

                // These receive the trimmed flag characters through the out parameters of
                // LeCamposPadraoINUruguai. The flags themselves are set on the TO inside that
                // method.
                string excessoGorduras;
                string excessoGordurasSaturadas;
                string excessoSodio;
                string excessoAcucares;

                //Campo 7
                campo_7 = linha.Substring(7, 1);

                // Field 7 is only checked to be one digit. It is not stored, and export always
                // writes "0" in its place.
                if (!rNum.IsMatch(campo_7))
                    throw new ImportarException("52532", informacaoNutricional.Codigo);

                //Campo 8 - Quantidade por Porção
                campoPorcao = linha.Substring(8, 3).Trim();

                // Blank serving fields (offsets 8, 11, 12, 14 and 15) become 0 instead of an
                // error. A non-blank value that is not an integer fails with that field's own
                // code.
                if (campoPorcao == string.Empty)
                    informacaoNutricional.QtdPorcao = 0;
                else
                    informacaoNutricional.QtdPorcao = RetornaCampoInteiro(informacaoNutricional.Codigo, campoPorcao, "52507");

                //Campo 11 - Unidade de Porção Anvisa
                campo_anvisa_unidadeporcao = linha.Substring(11, 1).Trim();

                if (campo_anvisa_unidadeporcao == string.Empty)
                    informacaoNutricional.UnidadePorcao = 0;
                else
                    informacaoNutricional.UnidadePorcao = RetornaCampoInteiro(informacaoNutricional.Codigo, campo_anvisa_unidadeporcao, "52508");

                //Campo 12 - Medida Caseira
                campoMedidaCaseira = linha.Substring(12, 2).Trim();

                if (campoMedidaCaseira == string.Empty)
                    informacaoNutricional.MedidaCaseira = 0;
                else
                    informacaoNutricional.MedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, campoMedidaCaseira, "52509");

                //Campo 14 - Fração de Medida Caseira
                campoFracaoMedidaCaseira = linha.Substring(14, 1).Trim();

                if (campoFracaoMedidaCaseira == string.Empty)
                    informacaoNutricional.FracaoMedidaCaseira = 0;
                else
                    informacaoNutricional.FracaoMedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, campoFracaoMedidaCaseira, "52510");

                //Campo 15 - Descrição de Medida Caseira
                campoDescMedidaCaseira = linha.Substring(15, 2).Trim();

                if (campoDescMedidaCaseira == string.Empty)
                    informacaoNutricional.DescricaoMedidaCaseira = 0;
                else
                    informacaoNutricional.DescricaoMedidaCaseira = RetornaCampoInteiro(informacaoNutricional.Codigo, campoDescMedidaCaseira, "52511");

                //Campo 17 - Valor Energético
                campoValEnergetico = linha.Substring(17, 4).Trim();

                // Energy has no blank fallback: an empty field fails TryParse and raises 52512.
                // "0085" becomes 85. "0000" becomes null, which sets NaoContemValEnergetico to
                // true.
                informacaoNutricional.ValorEnergetico = AtribuirValorInteiroNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoValEnergetico, "52512"));
                informacaoNutricional.NaoContemValEnergetico = PopulaCampoNaoContem(informacaoNutricional.ValorEnergetico);

                //Campo 21 - Carboidrato
                campoCarboidrato = linha.Substring(21, 4);

                // This field is not trimmed, but TryParse with its default style accepts
                // surrounding white space. The amount is in tenths: "0125" becomes 125 and then
                // 12.5. "0000" becomes null and marks the nutrient as absent.
                informacaoNutricional.Carboidrato = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoCarboidrato, "52513"));
                informacaoNutricional.NaoContemCarboidrato = PopulaCampoNaoContem(informacaoNutricional.Carboidrato);

                //Campo 25 - Proteina
                campoProteina = linha.Substring(25, 3).Trim();

                // The same tenths rule applies with three digits, so "035" becomes 3.5 and the
                // largest value that fits is 99.9.
                informacaoNutricional.Proteina = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoProteina, "52514"));
                informacaoNutricional.NaoContemProteina = PopulaCampoNaoContem(informacaoNutricional.Proteina);

                //Campo 28 - Gordura Total
                campoGordura = linha.Substring(28, 3).Trim();

                informacaoNutricional.GorduraTotal = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoGordura, "52515"));
                informacaoNutricional.NaoContemGorduraTotal = PopulaCampoNaoContem(informacaoNutricional.GorduraTotal);

                //Campo 31 - Gordura Saturada
                campoGorduraSaturada = linha.Substring(31, 3).Trim();

                informacaoNutricional.GorduraSaturada = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoGorduraSaturada, "52516"));
                informacaoNutricional.NaoContemGorduraSaturada = PopulaCampoNaoContem(informacaoNutricional.GorduraSaturada);

                //Campo 34 - Gordura Trans
                campoGorduraTrans = linha.Substring(34, 3).Trim();

                informacaoNutricional.GorduraTrans = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoGorduraTrans, "52517"));
                informacaoNutricional.NaoContemGorduraTrans = PopulaCampoNaoContem(informacaoNutricional.GorduraTrans);

                //Campo 37 - Fibra Alimentar
                campoFibra = linha.Substring(37, 3).Trim();

                informacaoNutricional.FibraAlimentar = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoFibra, "52518"));
                informacaoNutricional.NaoContemFibraAlimentar = PopulaCampoNaoContem(informacaoNutricional.FibraAlimentar);

                //Campo 40 - Sódio
                campoSodio = linha.Substring(40, 5).Trim();

                // Sodium has five digits, so it reaches 9999.9 in the same tenths scale.
                informacaoNutricional.Sodio = AtribuirValorDecimalNulo(RetornaCampoInteiro(informacaoNutricional.Codigo, campoSodio, "52519"));
                informacaoNutricional.NaoContemSodio = PopulaCampoNaoContem(informacaoNutricional.Sodio);

                // The four flags are read only when the base is longer than 45 characters; with
                // exactly 45 they are not assigned here. PadRight(49) lets a base of 46 to 48
                // characters through, and its missing flags read as blank, which means false.
                if (dr[0].Length > 45)
                    this.LeCamposPadraoINUruguai(dr[0].PadRight(49, ' '), informacaoNutricional, out excessoGorduras, out excessoGordurasSaturadas,
                                                                        out excessoSodio, out excessoAcucares);

                // MontaRDC429 splits the full line again and reads dr[1]. Its format errors arrive
                // here as ImportarException.
                if (dr.Length > 1)
                    this.MontaRDC429(linha, informacaoNutricional);

                // The additional fields are read only when a third segment exists. That also means
                // a second segment exists, so MontaRDC429 has already run by this point.
                if (dr.Length > 2)
                    this.MontaCamposAdicionaisRDC429(linha, informacaoNutricional);
            }
            catch (ImportarException erro)
            {
                // Logs the error code with the PLU. Returning null tells the caller to skip this
                // line; the partly filled TO is discarded.
                this.LogErro.GravaLogErro(erro.Message, erro.InfoAuxiliar);
                return null;
            }

            return informacaoNutricional;
        }

        /// <summary>
        /// Reads the four excess flags at offsets 45 to 48 of the base segment, which the caller
        /// has padded to 49 characters. A blank flag means false. Otherwise RetornaCampoBoolean
        /// converts it, with a separate error code for each flag: 123094 to 123097.
        /// </summary>
        private void LeCamposPadraoINUruguai(string linha, InformacaoNutricionalTO objeto, out string excessoGorduras, out string excessoGordurasSaturadas,
           out string excessoSodio, out string excessoAcucares)
        {
            //Excesso Gorduras
            excessoGorduras = linha.Substring(45, 1).Trim();

            // "0" gives false and any other integer gives true, so "1" and "2" both set the flag.
            // A letter raises 123094.
            if (string.IsNullOrEmpty(excessoGorduras))
                objeto.ExcessoGordura = false;
            else
                objeto.ExcessoGordura = RetornaCampoBoolean(objeto.Codigo, excessoGorduras, "123094");

            //Excesso Gorduras saturadas
            excessoGordurasSaturadas = linha.Substring(46, 1).Trim();

            if (string.IsNullOrEmpty(excessoGordurasSaturadas))
                objeto.ExcessoGorduraSaturada = false;
            else
                objeto.ExcessoGorduraSaturada = RetornaCampoBoolean(objeto.Codigo, excessoGordurasSaturadas, "123095");

            //Excesso Sodio
            excessoSodio = linha.Substring(47, 1).Trim();

            if (string.IsNullOrEmpty(excessoSodio))
                objeto.ExcessoSodio = false;
            else
                objeto.ExcessoSodio = RetornaCampoBoolean(objeto.Codigo, excessoSodio, "123096");

            //Excesso Açucares
            excessoAcucares = linha.Substring(48, 1).Trim();

            if (string.IsNullOrEmpty(excessoAcucares))
                objeto.ExcessoAcucar = false;
            else
                objeto.ExcessoAcucar = RetornaCampoBoolean(objeto.Codigo, excessoAcucares, "123097");
        }

        /// <summary>
        /// Walks the second segment with a moving cursor. The first 60 characters, through
        /// galactose, must be present. Up to 28 more, ending at offset 88, are read only when the
        /// text reaches them. The result is kept both as objeto.RDC429 and as its JSON in
        /// RDC429Data.
        /// </summary>
        private void MontaRDC429(string linha, InformacaoNutricionalTO objeto)
        {
            try
            {
                // A new RDC429 object is built on each call. Its code is the already shortened
                // PLU, for example "123" and not "000123".
                objeto.RDC429 = new InformacaoNutricionalRDC429TO();
                objeto.RDC429.Codigo = objeto.Codigo;

                // Index 1 exists because LeLinha calls this only when the line has more than one
                // segment. The segment is not trimmed, so offsets count from its first character.
                string[] camposRDC429 = linha.Split('|');
                string linhaRDC = camposRDC429[1];
                string textoCampo;
                // Each block reads tamanhoCampo characters at inicioCampo and then moves the
                // cursor forward. Changing one width therefore shifts every later field, and
                // PreencheRDC429Exportacao would have to change to match.
                int inicioCampo = 0;
                int tamanhoCampo;

                //Calcular quantidade de porcoes por embalagem
                tamanhoCampo = 1;
                // Offset 0 holds the flag for calculating servings per package. Blank means false;
                // otherwise 0 or 1, and any other non-zero digit also means true.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.CalculaPorcoesEmbalagem = false;
                else
                    objeto.RDC429.CalculaPorcoesEmbalagem = RetornaCampoBoolean(objeto.Codigo, textoCampo, "123081");

                inicioCampo += tamanhoCampo;

                //qtd porcoes por embalagem
                tamanhoCampo = 3;
                // Offsets 1 to 12 are the serving fields: 3 + 3 + 1 + 2 + 1 + 2 characters. As in
                // the base segment, a blank field becomes 0 instead of an error.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.QtdPorcaoEmbalagem = 0;
                else
                    objeto.RDC429.QtdPorcaoEmbalagem = RetornaCampoInteiro(objeto.Codigo, textoCampo, "122076");

                inicioCampo += tamanhoCampo;

                //quantidade por porção
                tamanhoCampo = 3;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.QtdPorcao = 0;
                else
                    objeto.RDC429.QtdPorcao = RetornaCampoInteiro(objeto.Codigo, textoCampo, "122075");

                inicioCampo += tamanhoCampo;

                //unidade de porção anvisa
                tamanhoCampo = 1;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.UnidadePorcao = 0;
                else
                    objeto.RDC429.UnidadePorcao = RetornaCampoInteiro(objeto.Codigo, textoCampo, "122077");

                inicioCampo += tamanhoCampo;

                //medida caseira
                tamanhoCampo = 2;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.MedidaCaseira = 0;
                else
                    objeto.RDC429.MedidaCaseira = RetornaCampoInteiro(objeto.Codigo, textoCampo, "123077");

                inicioCampo += tamanhoCampo;

                //fracao medida caseira
                tamanhoCampo = 1;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.FracaoMedidaCaseira = 0;
                else
                    objeto.RDC429.FracaoMedidaCaseira = RetornaCampoInteiro(objeto.Codigo, textoCampo, "123078");

                inicioCampo += tamanhoCampo;

                //descricao medida caseira
                tamanhoCampo = 2;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.DescricaoMedidaCaseira = 0;
                else
                    objeto.RDC429.DescricaoMedidaCaseira = RetornaCampoInteiro(objeto.Codigo, textoCampo, "122078");

                inicioCampo += tamanhoCampo;

                //valor energético
                tamanhoCampo = 4;
                // Energy sits at offsets 13 to 16 and is required. Blank raises 122064, and zero
                // is stored as null.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.ValorEnergetico = AtribuirValorInteiroNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122064"));

                inicioCampo += tamanhoCampo;

                //carboidrato
                tamanhoCampo = 4;
                // Carbohydrate sits at offsets 17 to 20 and is not trimmed; TryParse still accepts
                // the blanks. "0125" gives 12.5.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo);

                objeto.RDC429.Carboidrato = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122065"));

                inicioCampo += tamanhoCampo;

                //açucares totais
                tamanhoCampo = 3;
                // Total sugars sit at offsets 21 to 23, in tenths ("045" gives 4.5). A non-blank
                // five-digit field at offset 66 later replaces this value.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo);

                objeto.RDC429.AcucaresTotais = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122051"));

                inicioCampo += tamanhoCampo;

                //acucares adicionados
                tamanhoCampo = 3;
                // Added sugars sit at offsets 24 to 26. A non-blank five-digit field at offset 61
                // later replaces this value.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.AcucaresAdicionados = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122050"));

                inicioCampo += tamanhoCampo;

                //proteina
                tamanhoCampo = 3;
                // Protein sits at offsets 27 to 29 and total fat right after it at 30 to 32. The
                // five-digit fields at 76 and 71 later replace them when present.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.Proteina = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122066"));

                inicioCampo += tamanhoCampo;

                //gordura total
                tamanhoCampo = 3;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.GorduraTotal = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122067"));

                inicioCampo += tamanhoCampo;

                //gordura saturada
                tamanhoCampo = 3;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.GorduraSaturada = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122068"));

                inicioCampo += tamanhoCampo;

                //gordura trans
                tamanhoCampo = 3;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.GorduraTrans = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122069"));

                inicioCampo += tamanhoCampo;

                //fibra alimentar
                tamanhoCampo = 3;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.FibraAlimentar = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122070"));

                inicioCampo += tamanhoCampo;

                //sodio
                tamanhoCampo = 5;
                // Sodium takes five digits at offsets 42 to 46, so it reaches 9999.9.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                objeto.RDC429.Sodio = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122071"));

                inicioCampo += tamanhoCampo;

                //Excesso Açucares
                tamanhoCampo = 1;
                // The three "high content" flags sit at offsets 47, 48 and 49. Each uses the same
                // 0/1 rule as the other flags, and a blank means false.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.AltoAcucarAdicionado = false;
                else
                    objeto.RDC429.AltoAcucarAdicionado = RetornaCampoBoolean(objeto.Codigo, textoCampo, "122072");

                inicioCampo += tamanhoCampo;

                //Excesso Gorduras saturadas
                tamanhoCampo = 1;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.AltoGorduraSaturada = false;
                else
                    objeto.RDC429.AltoGorduraSaturada = RetornaCampoBoolean(objeto.Codigo, textoCampo, "122073");

                inicioCampo += tamanhoCampo;

                //Excesso Sodio
                tamanhoCampo = 1;
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.AltoSodio = false;
                else
                    objeto.RDC429.AltoSodio = RetornaCampoBoolean(objeto.Codigo, textoCampo, "122074");

                inicioCampo += tamanhoCampo;

                //lactose
                tamanhoCampo = 5;
                // Lactose sits at offsets 50 to 54. Blank gives 0. Otherwise the value is in
                // tenths ("00015" gives 1.5), and GetValueOrDefault turns a zero into 0 instead of
                // null.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.Lactose = default(decimal);
                else
                    objeto.RDC429.Lactose = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "52001")).GetValueOrDefault();

                inicioCampo += tamanhoCampo;

                //galactose
                tamanhoCampo = 5;
                // Galactose at offsets 55 to 59 ends the required part. A segment shorter than 60
                // characters makes Substring throw, and the catch below turns that into 52506.
                textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                if (string.IsNullOrEmpty(textoCampo))
                    objeto.RDC429.Galactose = default(decimal);
                else
                    objeto.RDC429.Galactose = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "52002")).GetValueOrDefault();

                inicioCampo += tamanhoCampo;

                //imprimeLactoseEGalactose
                tamanhoCampo = 1;
                // From here on, each field is read only when the segment is long enough. A
                // 60-character segment therefore still imports, and missing optional fields leave
                // the properties as they are.
                if (linhaRDC.Length >= inicioCampo + 1)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo)) //quando é no Mercosul será nulo, somente no INUruguai será informada informação
                        objeto.RDC429.ImprimeLactoseEGalactose = RetornaCampoBoolean(objeto.Codigo, textoCampo, "52002");
                }

                inicioCampo += tamanhoCampo;

                //açucares adicionados com casas decimais
                tamanhoCampo = 5;
                // A non-blank five-digit field at offset 61 replaces the three-digit added sugars,
                // using the same tenths scale: "01234" gives 123.4. "00000" sets 0 instead of
                // keeping the earlier value, while a blank field keeps it.
                if (linhaRDC.Length >= inicioCampo + 5)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.AcucaresAdicionados = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122050")).GetValueOrDefault();
                }

                inicioCampo += tamanhoCampo;

                //açucares totais com casas decimais
                tamanhoCampo = 5;
                // Total sugars at offset 66 follow the same rule: they replace the three-digit
                // value from offset 21 whenever the field is not blank.
                if (linhaRDC.Length >= inicioCampo + 5)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.AcucaresTotais = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122051")).GetValueOrDefault();
                }

                inicioCampo += tamanhoCampo;

                //gordura total com casas decimais
                tamanhoCampo = 5;
                // Total fat at offset 71 replaces the value from offset 30 when the field is not
                // blank, also in tenths.
                if (linhaRDC.Length >= inicioCampo + 5)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.GorduraTotal = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122062")).GetValueOrDefault();
                }

                inicioCampo += tamanhoCampo;

                //proteina com casas decimais
                tamanhoCampo = 5;
                // Protein at offset 76 replaces the value from offset 27 in the same way.
                if (linhaRDC.Length >= inicioCampo + 5)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.Proteina = AtribuirValorDecimalNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122066")).GetValueOrDefault();
                }

                inicioCampo += tamanhoCampo;

                //se ha medida caseira será utilizada a fracao de medida caseira ao invés da medida caseira por conta da exportação da RN380 para INT FP 006.001.0080
                tamanhoCampo = 1;
                // Offset 81 holds a flag, followed by a three-digit numerator at 82 and a
                // three-digit denominator at 85.
                if (linhaRDC.Length >= inicioCampo + 1)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.UtilizaFracaoMedidaCaseiraPersonalizada = RetornaCampoBoolean(objeto.Codigo, textoCampo, "122192");
                }

                inicioCampo += tamanhoCampo;

                //numerador de fracao de medida caseira ao invés da medida caseira por conta da exportação da RN380 para INT FP 006.001.0080
                tamanhoCampo = 3;
                if (linhaRDC.Length >= inicioCampo + 3)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    // The numerator is a plain integer, not tenths: "003" gives 3, and "000" gives
                    // 0 because GetValueOrDefault turns the null into 0.
                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.NumeradorFracaoMedidaCaseiraPersonalizada = AtribuirValorInteiroNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122193")).GetValueOrDefault();
                }

                inicioCampo += tamanhoCampo;

                //denominador de fracao de medida caseira ao invés da medida caseira por conta da exportação da RN380 para INT FP 006.001.0080
                tamanhoCampo = 3;
                if (linhaRDC.Length >= inicioCampo + 3)
                {
                    textoCampo = linhaRDC.Substring(inicioCampo, tamanhoCampo).Trim();

                    // The denominator follows the same integer rule: "004" gives 4 and "000" gives
                    // 0.
                    if (!string.IsNullOrEmpty(textoCampo))
                        objeto.RDC429.DenominadorFracaoMedidaCaseiraPersonalizada = AtribuirValorInteiroNulo(RetornaCampoInteiro(objeto.Codigo, textoCampo, "122194")).GetValueOrDefault();
                }

                // The cursor now stands at 88, the end of the known layout. Any characters after
                // it are ignored.
                inicioCampo += tamanhoCampo;

                // This JSON is what EscreveLinhaInformacaoNutricional reads back. Any change made
                // to objeto.RDC429 after this point is not exported unless RDC429Data is
                // serialized again.
                objeto.RDC429Data = JsonConvert.SerializeObject(objeto.RDC429);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only a read past the end of the segment becomes 52506 for this PLU. Field format
                // errors are ImportarException already, so they keep their own codes and pass
                // straight up to LeLinha.
                throw new ImportarException("52506", objeto.Codigo);
            }
        }

        /// <summary>
        /// Reads the trimmed third segment as a run of 8-character entries. Each entry is a 3-digit
        /// type of EnumINCampoAdicional followed by a 5-digit value in tenths, so "00700125" is
        /// type 7 with value 12.5. Up to ten accepted entries are stored in a new list on the TO.
        /// </summary>
        private void MontaCamposAdicionaisRDC429(string linha, InformacaoNutricionalTO objeto)
        {
            string[] camposRDC429 = linha.Split('|');
            string camposAdicionaisRDC = camposRDC429[2].Trim();
            int inicio = 0;
            objeto.CamposAdicionaisRDC429 = new List<CampoAdicionalRDC429>();

            // Any length that is not a multiple of 8 fails with 52506. An empty segment has length
            // 0, passes, and leaves the list empty.
            if (camposAdicionaisRDC.Length % 8 != 0)
                throw new ImportarException("52506", objeto.Codigo);

            // totalDeCampos counts only the entries that were accepted. Once ten are stored, the
            // rest of the segment is ignored.
            for (int totalDeCampos = 0; totalDeCampos < 10;)
            {
                // Because the length is a multiple of 8, this break happens exactly at the end of
                // the segment.
                if (inicio + 8 > camposAdicionaisRDC.Length)
                    break;

                try
                {
                    // Non-digit text here throws a FormatException, which the catch below turns
                    // into 52506.
                    int tipoCampoAdicional = Convert.ToInt32(camposAdicionaisRDC.Substring(inicio, 3));
                    inicio += 3;

                    // GetValueOrDefault turns a zero or negative input into 0, so such entries are
                    // stored with value 0 instead of being skipped.
                    decimal? valor = AtribuirValorDecimalNulo(Convert.ToInt32(camposAdicionaisRDC.Substring(inicio, 5))).GetValueOrDefault();
                    inicio += 5;

                    // A type that is not in the enum is skipped without counting toward the ten.
                    // The cursor has already moved past its 8 characters.
                    if (Enum.IsDefined(typeof(EnumINCampoAdicional), tipoCampoAdicional) && valor.HasValue)
                    {
                        if (valor >= decimal.Zero)
                        {
                            CampoAdicionalRDC429 item = new CampoAdicionalRDC429();
                            item.TipoCampo = (EnumINCampoAdicional)tipoCampoAdicional;
                            item.Valor = valor.Value;

                            objeto.CamposAdicionaisRDC429.Add(item);
                            totalDeCampos++;
                        }
                    }
                }
                catch (ImportarException error)
                {
                    // An ImportarException is logged here and the loop goes on. The
                    // FormatException branch below instead ends the whole line, which LeLinha's
                    // catch then logs and drops.
                    LogErro.GravaLogErro(error.Message, error.InfoAuxiliar);
                }
                catch (FormatException)
                {
                    throw new ImportarException("52506", objeto.Codigo);
                }
            }
        }

        /// <summary>
        /// Returns the text as an int using Int32.TryParse. Blank text, letters or a number too
        /// large for an int raise ImportarException with the given code and the PLU. A sign is
        /// accepted, so "-12" gives -12, which the Nulo helpers then treat as absent.
        /// </summary>
        private int RetornaCampoInteiro(string codigo, string textoCampo, string erroValorNumerico)
        {
            int valor;

            if (!Int32.TryParse(textoCampo, out valor))
                throw new ImportarException(erroValorNumerico, codigo);

            return valor;
        }

        /// <summary>
        /// Converte os campos de representam valores booleanos (0 ou 1).
        /// </summary>
        /// <param name="codigo">informa o código do PLU para capturar o erro.</param>
        /// <param name="textoCampo">texto a ser convertido para valor booleano.</param>
        private bool RetornaCampoBoolean(string codigo, string textoCampo, string erroValorNumerico)
        {
            try
            {
                // Converts through Int16: "0" gives false and any other value that fits gives
                // true. Text that Int16 cannot parse falls into the catch and becomes
                // ImportarException with the given code.
                return Convert.ToBoolean(Convert.ToInt16(textoCampo));
            }
            catch (Exception)
            {
                throw new ImportarException(erroValorNumerico, codigo);
            }
        }

        /// <summary>
        /// Turns a whole number in tenths into a decimal by putting the culture's decimal separator
        /// before the last digit. Convert.ToDecimal then parses that text with the same culture. So
        /// 125 gives "12" + separator + "5", which is 12.5, and 7 gives "0" + separator + "7",
        /// which is 0.7. Zero and negative numbers give null.
        /// </summary>
        private decimal? AtribuirValorDecimalNulo(int valor)
        {
            if (valor > 0)
            {
                if (valor.ToString().Length == 1)//se o valor tiver apenas 1 digitos incluir um zero
                    return Convert.ToDecimal("0" + NumberFormatInfo.CurrentInfo.NumberDecimalSeparator + valor.ToString());
                else
                    return Convert.ToDecimal(valor.ToString().Substring(0, valor.ToString().Length - 1) +
                                                 NumberFormatInfo.CurrentInfo.NumberDecimalSeparator +
                                                 valor.ToString().Substring(valor.ToString().Length - 1, 1));
            }

            return null;
        }

        /// <summary>
        /// Positive numbers are returned unchanged. Zero and negative numbers give null, which the
        /// callers read as "does not contain".
        /// </summary>
        private int? AtribuirValorInteiroNulo(int valor)
        {
            if (Convert.ToInt32(valor) > 0)
            {
                return valor;
            }

            return null;
        }

        /// <summary>
        /// Both overloads return true when the value is null, which here means the parsed amount
        /// was zero or negative.
        /// </summary>
        private bool PopulaCampoNaoContem(Nullable<int> valor)
        {
            if (valor.HasValue)
                return false;
            else
                return true;
        }

        private bool PopulaCampoNaoContem(Nullable<decimal> valor)
        {
            if (valor.HasValue)
                return false;
            else
                return true;
        }

        #endregion

        #region ILayoutArquivo Members

        /// <summary>
        /// Chooses the output format from the TO's runtime type, and the first matching test wins.
        /// Any other TO type leaves linha empty and writes a blank line. WriteLine runs last, so if
        /// formatting throws, nothing is written and the exception reaches the caller.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                // Number fields are turned into digits by deleting this separator from the decimal
                // text, the one decimal.ToString prints in the current culture.
                String decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToString();
                String linha = string.Empty;

                if (TOParaTransformar is InformacaoNutricionalTO)
                    linha = EscreveLinhaInformacaoNutricional(decimalSeparator, (InformacaoNutricionalTO)TOParaTransformar);
                else if (TOParaTransformar is InformacaoNutricional_333_2011TO)
                {
                    // This TO type is written as a single JSON object on one line, not in the
                    // fixed-width layout.
                    linha = JsonConvert.SerializeObject((InformacaoNutricional_333_2011TO)TOParaTransformar);
                }

                arquivoExportacao.WriteLine(linha);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Builds the 49-character base at the same offsets LeLinha reads. It then appends the
        /// RDC429 segment and the additional-field segment when their data is present.
        /// </summary>
        private string EscreveLinhaInformacaoNutricional(string decimalSeparator, InformacaoNutricionalTO informacaoNutricional)
        {
            string linha;

            string campo_1 = "N";
            // Pads the shortened code back to six digits: "123" gives "000123". A code that is not
            // numeric throws a FormatException here.
            string campo_2_7 = Convert.ToInt32(informacaoNutricional.Codigo).ToString("000000");
            // Field 7 is always written as "0"; LeLinha only checks that it is a digit.
            string campo_7 = 0.ToString();

            //Campo 8
            string campo_8 = informacaoNutricional.QtdPorcao.ToString("000");

            // The porção unit and the fraction are written without padding. Each takes exactly one
            // character only while its value is from 0 to 9.
            string campo_anvisa_porcao = informacaoNutricional.UnidadePorcao.ToString();
            string campo_medida_caseira = informacaoNutricional.MedidaCaseira.ToString("00");
            string campo_fracao_medida_caseira = informacaoNutricional.FracaoMedidaCaseira.ToString();
            string campo_desc_medida_caseira = informacaoNutricional.DescricaoMedidaCaseira.ToString("00");

            //Campo 17
            string campo_17 = informacaoNutricional.ValorEnergetico.ToString();
            // A null energy value prints as empty text and becomes "0000". 85 becomes "0085".
            if (!string.IsNullOrEmpty(campo_17))
            {
                campo_17 = Convert.ToInt32(campo_17).ToString("0000");
            }
            else
                campo_17 = "0000";

            //Campo 21
            string campo_21 = (informacaoNutricional.Carboidrato * 10)?.ToString("0");
            // The nutrients are written in tenths, as LeLinha reads them: 12.5 becomes "125",
            // padded to "0125"; a stored 12 (or 12.0000) becomes "0120".
            if (!string.IsNullOrEmpty(campo_21))
            {
                campo_21 = campo_21.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_21 = Convert.ToInt32(campo_21).ToString("0000");
            }
            else
                campo_21 = "0000";

            //Campo 25
            string campo_25 = (informacaoNutricional.Proteina * 10)?.ToString("0");
            // Protein follows the carbohydrate rule at three digits: 3.5 gives "35", then "035". A
            // value of 100.0 or more prints four digits and shifts every later field.
            if (!string.IsNullOrEmpty(campo_25))
            {
                campo_25 = campo_25.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_25 = Convert.ToInt32(campo_25).ToString("000");
            }
            else
                campo_25 = "000";

            //Campo 28
            string campo_28 = (informacaoNutricional.GorduraTotal * 10)?.ToString("0");
            // Total fat uses the same ×10 rule: 4.5 gives "045" and null gives "000".
            if (!string.IsNullOrEmpty(campo_28))
            {
                campo_28 = campo_28.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_28 = Convert.ToInt32(campo_28).ToString("000");
            }
            else
                campo_28 = "000";

            //Campo 31
            string campo_31 = (informacaoNutricional.GorduraSaturada * 10)?.ToString("0");
            if (!string.IsNullOrEmpty(campo_31))
            {
                campo_31 = campo_31.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_31 = Convert.ToInt32(campo_31).ToString("000");
            }
            else
                campo_31 = "000";

            //Campo 34
            string campo_34 = (informacaoNutricional.GorduraTrans * 10)?.ToString("0");
            if (!string.IsNullOrEmpty(campo_34))
            {
                campo_34 = campo_34.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_34 = Convert.ToInt32(campo_34).ToString("000");
            }
            else
                campo_34 = "000";

            //Campo 37
            string campo_37 = (informacaoNutricional.FibraAlimentar * 10)?.ToString("0");
            if (!string.IsNullOrEmpty(campo_37))
            {
                campo_37 = campo_37.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_37 = Convert.ToInt32(campo_37).ToString("000");
            }
            else
                campo_37 = "000";

            //Campo 40
            string campo_40 = (informacaoNutricional.Sodio * 10)?.ToString("0");
            if (!string.IsNullOrEmpty(campo_40))
            {
                campo_40 = campo_40.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                // Sodium is five wide: 250.5 × 10 gives "2505", then "02505".
                campo_40 = Convert.ToInt32(campo_40).ToString("00000");
            }
            else
                campo_40 = "00000";

            // The flags become "1" or "0" at offsets 45 to 48. They are always written, so when
            // this line is imported again its base is 49 characters long and the flags are read.
            string excessoGorduras = Convert.ToInt32(informacaoNutricional.ExcessoGordura).ToString();
            if (string.IsNullOrEmpty(excessoGorduras))
                excessoGorduras = "0";

            string excessoGordurasSaturadas = Convert.ToInt32(informacaoNutricional.ExcessoGorduraSaturada).ToString();
            if (string.IsNullOrEmpty(excessoGordurasSaturadas))
                excessoGordurasSaturadas = "0";

            string excessoSodio = Convert.ToInt32(informacaoNutricional.ExcessoSodio).ToString();
            if (string.IsNullOrEmpty(excessoSodio))
                excessoSodio = "0";

            string excessoAcucar = Convert.ToInt32(informacaoNutricional.ExcessoAcucar).ToString();
            if (string.IsNullOrEmpty(excessoAcucar))
                excessoAcucar = "0";

            // The widths add up to 45 before the flags and 49 with them. This order must match the
            // Substring offsets in LeLinha.
            linha = campo_1 + campo_2_7 + campo_7 + campo_8 + campo_anvisa_porcao +
                               campo_medida_caseira + campo_fracao_medida_caseira + campo_desc_medida_caseira +
                               campo_17 + campo_21 + campo_25 + campo_28 + campo_31 +
                               campo_34 + campo_37 + campo_40 +
                               excessoGorduras +
                               excessoGordurasSaturadas +
                               excessoSodio +
                               excessoAcucar;

            // The RDC429 segment is written only when the JSON exists. RDC429 is rebuilt from that
            // JSON here, which replaces whatever object the TO was holding.
            if (!string.IsNullOrEmpty(informacaoNutricional.RDC429Data))
            {
                informacaoNutricional.RDC429 = JsonConvert.DeserializeObject<InformacaoNutricionalRDC429TO>(informacaoNutricional.RDC429Data);
                linha = PreencheRDC429Exportacao(decimalSeparator, linha, informacaoNutricional);

                // Additional fields are written only after the RDC429 segment, because LeLinha
                // reads them only as the third segment.
                if (informacaoNutricional.CamposAdicionaisRDC429 != null && informacaoNutricional.CamposAdicionaisRDC429.Count > 0)
                    linha = PreencheExportacaoCamposAdicionaisRDC429(decimalSeparator, linha, informacaoNutricional);
            }

            return linha;
        }

        /// <summary>
        /// Appends "|" and 88 characters in the order MontaRDC429 reads them. Unlike the base line,
        /// the amounts are not multiplied by 10. Their digits come from the printed decimal with
        /// the separator removed, so the scale matters: 12.5 gives "125" and then "0125", while a
        /// whole 12 gives "0012". Values parsed by MontaRDC429 are built with one decimal place.
        /// </summary>
        private static string PreencheRDC429Exportacao(string decimalSeparator, string linha, InformacaoNutricionalTO informacaoNutricional)
        {
            string campo_80;
            string campo_81_83 = informacaoNutricional.RDC429.QtdPorcaoEmbalagem.ToString("000");
            string campo_84_86 = informacaoNutricional.RDC429.QtdPorcao.ToString("000");
            string campo_87 = informacaoNutricional.RDC429.UnidadePorcao.ToString();
            string campo_88_89 = informacaoNutricional.RDC429.MedidaCaseira.ToString("00");
            string campo_90 = informacaoNutricional.RDC429.FracaoMedidaCaseira.ToString();
            string campo_91_92 = informacaoNutricional.RDC429.DescricaoMedidaCaseira.ToString("00");
            // The calculate-servings flag is written as "1" or "0" at offset 0 of the segment.
            campo_80 = Convert.ToInt32(informacaoNutricional.RDC429.CalculaPorcoesEmbalagem).ToString();
            if (string.IsNullOrEmpty(campo_80))
                campo_80 = "0";

            // A null energy value gives "0000". Otherwise the value is padded to four digits.
            string campo_93_96 = informacaoNutricional.RDC429.ValorEnergetico.ToString();
            if (!string.IsNullOrEmpty(campo_93_96))
            {
                campo_93_96 = Convert.ToInt32(campo_93_96).ToString("0000");
            }
            else
                campo_93_96 = "0000";

            string campo_97_100 = informacaoNutricional.RDC429.Carboidrato.ToString();
            if (!string.IsNullOrEmpty(campo_97_100))
            {
                campo_97_100 = campo_97_100.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_97_100 = Convert.ToInt32(campo_97_100).ToString("0000");
            }
            else
                campo_97_100 = "0000";

            // In the three-digit field, text longer than three characters keeps only its first
            // three: 123.4 gives "1234" and then "123". 4.5 gives "45" and then "045". The
            // five-digit copy written later holds the full value.
            string campoAcucarAdicionado = informacaoNutricional.RDC429.AcucaresAdicionados.ToString();
            if (!string.IsNullOrEmpty(campoAcucarAdicionado))
            {
                campoAcucarAdicionado = campoAcucarAdicionado.Replace(decimalSeparator, string.Empty);
                if (campoAcucarAdicionado.Length > 3)
                    campoAcucarAdicionado = campoAcucarAdicionado.Substring(0, 3);
                else
                    campoAcucarAdicionado = Convert.ToInt32(campoAcucarAdicionado).ToString("000");
            }
            else
                campoAcucarAdicionado = "000";

            // Total sugars follow the same truncation rule. The final concatenation puts them
            // before added sugars, to match offsets 21 and 24 on import.
            string campoAcucarTotal = informacaoNutricional.RDC429.AcucaresTotais.ToString();
            if (!string.IsNullOrEmpty(campoAcucarTotal))
            {
                campoAcucarTotal = campoAcucarTotal.Replace(decimalSeparator, string.Empty);
                if (campoAcucarTotal.Length > 3)
                    campoAcucarTotal = campoAcucarTotal.Substring(0, 3);
                else
                    campoAcucarTotal = Convert.ToInt32(campoAcucarTotal).ToString("000");
            }
            else
                campoAcucarTotal = "000";

            // Protein for offset 27 uses the same cut to three characters. The full value goes out
            // again in the five-digit field.
            string campo_last_101_103 = informacaoNutricional.RDC429.Proteina.ToString();
            if (!string.IsNullOrEmpty(campo_last_101_103))
            {
                campo_last_101_103 = campo_last_101_103.Replace(decimalSeparator, string.Empty);
                if (campo_last_101_103.Length > 3)
                    campo_last_101_103 = campo_last_101_103.Substring(0, 3);
                else
                    campo_last_101_103 = Convert.ToInt32(campo_last_101_103).ToString("000");
            }
            else
                campo_last_101_103 = "000";

            // Total fat for offset 30 is cut to three characters in the same way.
            string campoGorduraTotal = informacaoNutricional.RDC429.GorduraTotal.ToString();
            if (!string.IsNullOrEmpty(campoGorduraTotal))
            {
                campoGorduraTotal = campoGorduraTotal.Replace(decimalSeparator, string.Empty);
                if (campoGorduraTotal.Length > 3)
                    campoGorduraTotal = campoGorduraTotal.Substring(0, 3);
                else
                    campoGorduraTotal = Convert.ToInt32(campoGorduraTotal).ToString("000");
            }
            else
                campoGorduraTotal = "000";

            // Saturated fat, trans fat and fibre are not cut. A value with more than three digits
            // widens its field and moves everything after it.
            string campo_104_106 = informacaoNutricional.RDC429.GorduraSaturada.ToString();
            if (!string.IsNullOrEmpty(campo_104_106))
            {
                campo_104_106 = campo_104_106.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_104_106 = Convert.ToInt32(campo_104_106).ToString("000");
            }
            else
                campo_104_106 = "000";

            string campo_107_109 = informacaoNutricional.RDC429.GorduraTrans.ToString();
            if (!string.IsNullOrEmpty(campo_107_109))
            {
                campo_107_109 = campo_107_109.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_107_109 = Convert.ToInt32(campo_107_109).ToString("000");
            }
            else
                campo_107_109 = "000";

            string campo_110_112 = informacaoNutricional.RDC429.FibraAlimentar.ToString();
            if (!string.IsNullOrEmpty(campo_110_112))
            {
                campo_110_112 = campo_110_112.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_110_112 = Convert.ToInt32(campo_110_112).ToString("000");
            }
            else
                campo_110_112 = "000";

            // Sodium uses five digits: 250.5 gives "2505" and then "02505".
            string campo_113_117 = informacaoNutricional.RDC429.Sodio.ToString();
            if (!string.IsNullOrEmpty(campo_113_117))
            {
                campo_113_117 = campo_113_117.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campo_113_117 = Convert.ToInt32(campo_113_117).ToString("00000");
            }
            else
                campo_113_117 = "00000";

            // The three "high content" flags are written as "1" or "0" at offsets 47 to 49.
            string campo_118 = Convert.ToInt32(informacaoNutricional.RDC429.AltoAcucarAdicionado).ToString();
            if (string.IsNullOrEmpty(campo_118))
                campo_118 = "0";

            string campo_119 = Convert.ToInt32(informacaoNutricional.RDC429.AltoGorduraSaturada).ToString();
            if (string.IsNullOrEmpty(campo_119))
                campo_119 = "0";

            string campo_120 = Convert.ToInt32(informacaoNutricional.RDC429.AltoSodio).ToString();
            if (string.IsNullOrEmpty(campo_120))
                campo_120 = "0";

            // Lactose is padded to five digits: 1.5 gives "15" and then "00015", and 0 gives
            // "00000".
            string campoLactose = informacaoNutricional.RDC429.Lactose.ToString();
            if (!string.IsNullOrEmpty(campoLactose))
            {
                campoLactose = campoLactose.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campoLactose = Convert.ToInt32(campoLactose).ToString("00000");
            }
            else
                campoLactose = "00000";

            string campoGalactose = informacaoNutricional.RDC429.Galactose.ToString();
            if (!string.IsNullOrEmpty(campoGalactose))
            {
                campoGalactose = campoGalactose.Replace(decimalSeparator, string.Empty); //quando as variaveis são string, o metodo ToString usa o Environment.CurrentCulture, e comma é --> .
                campoGalactose = Convert.ToInt32(campoGalactose).ToString("00000");
            }
            else
                campoGalactose = "00000";

            // This flag is always written, as "0" when false, at offset 60.
            string campoImprimeLactoseGalactose = Convert.ToInt32(informacaoNutricional.RDC429.ImprimeLactoseEGalactose).ToString();
            if (string.IsNullOrEmpty(campoImprimeLactoseGalactose))
                campoImprimeLactoseGalactose = "0";

            string campo_zzz_124_128;
            string campo_zz1_129_133;
            // The five-digit added sugars come from the same value as the three-digit field, but
            // without the cut: 123.4 gives "01234".
            string campo_y_134_138 = informacaoNutricional.RDC429.AcucaresAdicionados.ToString();
            if (!string.IsNullOrEmpty(campo_y_134_138))
            {
                campo_y_134_138 = campo_y_134_138.Replace(decimalSeparator, string.Empty);
                campo_y_134_138 = Convert.ToInt32(campo_y_134_138).ToString("00000");
            }
            else
                campo_y_134_138 = "00000";

            string campo_yy1_139_143 = informacaoNutricional.RDC429.AcucaresTotais.ToString();
            if (!string.IsNullOrEmpty(campo_yy1_139_143))
            {
                campo_yy1_139_143 = campo_yy1_139_143.Replace(decimalSeparator, string.Empty);
                campo_yy1_139_143 = Convert.ToInt32(campo_yy1_139_143).ToString("00000");
            }
            else
                campo_yy1_139_143 = "00000";

            // Total fat and protein are built here in the reverse of their output order. The
            // concatenation below puts total fat first (offset 71) and protein second (offset 76),
            // as MontaRDC429 expects.
            campo_zz1_129_133 = informacaoNutricional.RDC429.GorduraTotal.ToString();
            if (!string.IsNullOrEmpty(campo_zz1_129_133))
            {
                campo_zz1_129_133 = campo_zz1_129_133.Replace(decimalSeparator, string.Empty);
                campo_zz1_129_133 = Convert.ToInt32(campo_zz1_129_133).ToString("00000");
            }
            else
                campo_zz1_129_133 = "00000";

            campo_zzz_124_128 = informacaoNutricional.RDC429.Proteina.ToString();
            if (!string.IsNullOrEmpty(campo_zzz_124_128))
            {
                campo_zzz_124_128 = campo_zzz_124_128.Replace(decimalSeparator, string.Empty);
                campo_zzz_124_128 = Convert.ToInt32(campo_zzz_124_128).ToString("00000");
            }
            else
                campo_zzz_124_128 = "00000";

            // The custom-fraction flag goes to offset 81 of the segment.
            string campo_144 = Convert.ToInt32(informacaoNutricional.RDC429.UtilizaFracaoMedidaCaseiraPersonalizada).ToString();
            if (string.IsNullOrEmpty(campo_144))
                campo_144 = "0";

            // The numerator and denominator are plain integers padded to three digits: 3 gives
            // "003".
            string campo_145_147 = informacaoNutricional.RDC429.NumeradorFracaoMedidaCaseiraPersonalizada.ToString();
            if (!string.IsNullOrEmpty(campo_145_147))
            {
                campo_145_147 = campo_145_147.Replace(decimalSeparator, string.Empty);
                campo_145_147 = Convert.ToInt32(campo_145_147).ToString("000");
            }
            else
                campo_145_147 = "000";

            string campo_148_150 = informacaoNutricional.RDC429.DenominadorFracaoMedidaCaseiraPersonalizada.ToString();
            if (!string.IsNullOrEmpty(campo_148_150))
            {
                campo_148_150 = campo_148_150.Replace(decimalSeparator, string.Empty);
                campo_148_150 = Convert.ToInt32(campo_148_150).ToString("000");
            }
            else
                campo_148_150 = "000";

            // The concatenation order alone decides the offsets. When every value fits its width
            // the segment is 88 characters long, matching what MontaRDC429 reads.
            linha += "|" + campo_80 + campo_81_83 + campo_84_86 + campo_87 + campo_88_89 + campo_90 + campo_91_92 + campo_93_96 + campo_97_100 + campoAcucarTotal + campoAcucarAdicionado + campo_last_101_103 + campoGorduraTotal + campo_104_106 +
                          campo_107_109 + campo_110_112 + campo_113_117 + campo_118 + campo_119 + campo_120 + campoLactose + campoGalactose + campoImprimeLactoseGalactose + campo_y_134_138 + campo_yy1_139_143 + campo_zz1_129_133 + campo_zzz_124_128 +
                          campo_144 + campo_145_147 + campo_148_150;

            return linha;
        }

        /// <summary>
        /// Appends "|" and then, for each entry in the list, a 3-digit type and a 5-digit value.
        /// Type 7 with value 12.5 becomes "007" + "00125". This matches the 8-character entries
        /// that MontaCamposAdicionaisRDC429 reads.
        /// </summary>
        private string PreencheExportacaoCamposAdicionaisRDC429(string decimalSeparator, string linha, InformacaoNutricionalTO informacaoNutricional)
        {
            StringBuilder exportacao = new StringBuilder();

            exportacao.Append(linha);
            exportacao.Append("|");

            foreach (CampoAdicionalRDC429 item in informacaoNutricional.CamposAdicionaisRDC429)
            {
                string campoTipoAdicional = ((int)item.TipoCampo).ToString("000");
                string campoValor = item.Valor.ToString();

                // The digits come from the printed value with its separator removed: 0 gives
                // "00000" and 12.5 gives "00125".
                campoValor = campoValor.Replace(decimalSeparator, string.Empty);
                campoValor = Convert.ToInt32(campoValor).ToString("00000");

                exportacao.Append(campoTipoAdicional);
                exportacao.Append(campoValor);
            }

            return exportacao.ToString();
        }

        #endregion
    }
}
