/*
 * Converts item records between fixed-width text lines and ItemTO objects. LeLinha cuts a line of
 * at most 320 characters into department, label code, sale type, item code, price, validity days,
 * two 25-character descriptions and a 250-character extended text. It checks each field, and on a
 * failure it logs the error through LogErro and returns null. EscreveLinha builds the line in the
 * same column order, using RecuperaLinhaInfoExtra to turn the extended text into five 50-character
 * fields. Both directions read the store configuration from StaticData for the Assinatura and
 * NumeroUnidadeNegocio given to the constructor, and that configuration decides whether prices are
 * held in cents.
 */
using System;
using System.Text.RegularExpressions;
using cloud.zalvivik.MGV.Shared.Enum;
using cloud.zalvivik.MGV.Shared.TO;
using TALNEVAN.MGV.Integracao.Arquivos.Exceptions;
using TALNEVAN.MGV.Integracao.Arquivos.Interfaces;
using TALNEVAN.MGV.Integracao.Arquivos.Log;
using TALNEVAN.MGV.Integracao.Arquivos.Services;
using System.IO;
using System.Globalization;

namespace TALNEVAN.MGV.Integracao.Arquivos.Layouts
{
    /// <summary>
    /// Classe referente ao processamento do novo layout de arquivo do item(TXITENS2.TXT).
    /// </summary>
    public class LayoutArquivoItemTXITENS : ILayoutArquivo
    {
        /// <summary>
        /// Field widths for the extended information: each 56-character slice read by
        /// RecuperaLinhaInfoExtra yields 50 written characters, and that method uses the same two
        /// values as literals.
        /// </summary>
        public struct CONSTANTES
        {
            public const int TOTAL_BYTES_LINHA_IE = 50;
            public const int TOTAL_BYTES_LINHA_IE_EXP = 56;
        }

        private LogErroImportacao FLogErro;
        /// <summary>
        /// Must be assigned before LeLinha meets an invalid line, since its catch block calls this
        /// log directly.
        /// </summary>
        public LogErroImportacao LogErro
        {
            get { return FLogErro; }
            set { FLogErro = value; }
        }
        public int NumeroUnidadeNegocio { get; set; }
        public int Assinatura { get; set; }

        /// <summary>
        /// LeLinha and EscreveLinha look up the store configuration by these two stored values.
        /// </summary>
        public LayoutArquivoItemTXITENS(int assinatura, int unidadeNegocio)
        {
            Assinatura = assinatura;
            NumeroUnidadeNegocio = unidadeNegocio;
        }

        /// <summary>
        /// Adds a department association for the item's current CodDepartamento unless the list
        /// already holds one with that code, so repeated calls add no duplicate. It needs
        /// CodDepartamento and a numeric Codigo set first and ListaDeptosAssociados not null.
        /// </summary>
        private void PreencheListaDepartamento(ItemTO itemTO)
        {
            DeptosItemTO dptoItem = itemTO.ListaDeptosAssociados.Find(obj => obj.CodigoDepto == itemTO.CodDepartamento);
            if (dptoItem == null)
            {
                DeptosItemTO newDptoItem = new DeptosItemTO();
                newDptoItem.CodigoDepto = itemTO.CodDepartamento;
                newDptoItem.CodigoItem = Convert.ToInt32(itemTO.Codigo);
                itemTO.ListaDeptosAssociados.Add(newDptoItem);
            }
        }

        /// <summary>
        /// Fields are read by fixed position after padding the line, so a short line gives blank
        /// fields that the length checks reject instead of Substring throwing. Only
        /// ImportarException is turned into a null result; other exceptions reach the caller.
        /// </summary>
        public AbstractTO LeLinha(String linha, int unidadeNegocio)
        {
            Regex regexNumerico = new Regex("^[0-9]+$");

            ItemTO itemTO = new ItemTO();
            try
            {
                // Columns 5 to 10 hold the item code; for example "01020012345" gives department
                // 01, label 02, sale type 0 and code "012345".
                itemTO.Codigo = linha.PadRight(11, ' ').Substring(5, 6).Trim();
                // A non-numeric code is rejected here as an invalid code.
                int codigoNumerico;
                if (!int.TryParse(itemTO.Codigo, out codigoNumerico))
                    throw new ImportarException("55501", itemTO.Codigo);
                string code = codigoNumerico.ToString();
                itemTO.Ativo = true;

                // TryParse also accepts a signed value such as "-12", which this digit-only
                // pattern refuses with the same error.
                if (!regexNumerico.IsMatch(itemTO.Codigo))
                    throw new ImportarException("55501", itemTO.Codigo);

                // 320 is where the extended text field ends (70 + 250); a longer line is refused,
                // not cut.
                if (linha.Length > 320)
                    throw new ImportarException("55557", itemTO.Codigo);
                // numero
                String auxCod = linha.PadRight(2, ' ').Substring(0, 2).Trim();

                // Trim shrinks a blank or half-blank field below two characters, so both digits
                // must be present.
                if (auxCod == null || auxCod.Length < 2)
                    throw new ImportarException("55502", itemTO.Codigo);

                if (!regexNumerico.IsMatch(auxCod))
                    throw new ImportarException("55503", itemTO.Codigo);

                itemTO.CodDepartamento = Convert.ToInt32(auxCod);
                // Must follow the assignment above, because the association is built from
                // CodDepartamento.
                PreencheListaDepartamento(itemTO);

                //obrigatorio para preco (nada para qtd) // Codigo da Etiqueta
                String CodEtiqueta = linha.PadRight(4, ' ').Substring(2, 2).Trim();
                if (CodEtiqueta == null || CodEtiqueta.Length < 2)
                    throw new ImportarException("55524", itemTO.Codigo);

                if (!regexNumerico.IsMatch(CodEtiqueta))
                    throw new ImportarException("55525", itemTO.Codigo);

                itemTO.CodEtiqueta = Convert.ToInt32(CodEtiqueta);
                // Tipo de Venda
                String tipoVenda = linha.PadRight(5, ' ').Substring(4, 1).Trim();

                if (tipoVenda == null || tipoVenda.Length < 1)
                    throw new ImportarException("55504", itemTO.Codigo);

                if (!regexNumerico.IsMatch(tipoVenda))
                    throw new ImportarException("55505", itemTO.Codigo);

                // Only sale types 0 to 5 pass; a digit from 6 to 9 reuses the missing-field error
                // 55504.
                switch (Convert.ToInt32(tipoVenda))
                {
                    case 2: //CallCenter
                    case 5: //CallCenter Por Peso
                    case 3: //Controlado (Interno)
                    case 4: //Controlado(Externo)
                    case 0: //Normal
                    case 1:
                        break;
                    default:
                        throw new ImportarException("55504", itemTO.Codigo);
                }

                itemTO.TipoVenda = (EnumTipoVenda)Convert.ToInt32(tipoVenda);
                // Preco
                String preco = linha.PadRight(17, ' ').Substring(11, 6).Trim();
                // Six characters after trimming means the price must be zero-padded, such as
                // "001250"; leading spaces fail here.
                if (preco == null || preco.Length < 6)
                    throw new ImportarException("55506", itemTO.Codigo);

                if (!regexNumerico.IsMatch(preco))
                    throw new ImportarException("55507", itemTO.Codigo);
                itemTO.Preco = Convert.ToDecimal(preco);

                // With cents enabled "001250" becomes 12.50; otherwise it stays 1250.
                if ( StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos ) 
                    itemTO.Preco = itemTO.Preco / 100;
                //Dias Validade
                String diasValidade = linha.PadRight(20, ' ').Substring(17, 3).Trim();
                if (diasValidade == null || diasValidade.Length < 3)
                    throw new ImportarException("55509", itemTO.Codigo);
                if (!regexNumerico.IsMatch(diasValidade))
                    throw new ImportarException("55510", itemTO.Codigo);
                itemTO.DiasValidade = Convert.ToInt32(diasValidade);
                //Descrições
                itemTO.Descritivo1aLinha = linha.PadRight(45, ' ').Substring(20, 25).Trim();
                itemTO.Descritivo2aLinha = linha.PadRight(70, ' ').Substring(45, 25).Trim();
                // The two lines are joined with the "$#$" marker that EscreveLinha splits on; the
                // check below fails only when both lines are blank.
                itemTO.Descricao = itemTO.Descritivo1aLinha + "$#$" + itemTO.Descritivo2aLinha;
                if (itemTO.Descricao.Replace("$#$", string.Empty).Length < 1) 
                    throw new ImportarException("55511", itemTO.Codigo);
                //Informação Para descrição estendida
                String infoDescEstendida = linha.PadRight(332, ' ').Substring(70, 250).Trim();
                // The extended text is stored only when more than one character remains after
                // trimming; otherwise the property keeps the value ItemTO starts with.
                if (infoDescEstendida.Length > 1)
                    itemTO.InformacaoExtraDescricao = infoDescEstendida;
                //Propriedades Auxiliares
                itemTO.AtivaImprDataEmbalagem = true;
                itemTO.AtivaImprDataValidade = true;

                if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.UtilizaIndicadorUso)
                {
                    itemTO.IndicadorUso = "1";
                }
                return itemTO;
            }
            catch (ImportarException ex)
            {
                // The caller gets null for a rejected line, and the error code and item code are
                // logged.
                LogErro.GravaLogErro(ex.Message, new String[] { ex.InfoAuxiliar });
                return null;
            }
        }

        /// <summary>
        /// Writes the column order LeLinha reads: 2+2+1+6+6+3+25+25+5×50 = 320 characters when
        /// every value fits its width. A value wider than its field, such as a price above 999999
        /// or a description over 25 characters, is not cut and pushes the later columns right.
        /// </summary>
        public void EscreveLinha(AbstractTO TOParaTransformar, StreamWriter arquivoExportacao)
        {
            try
            {
                string linha = string.Empty;
                ItemTO itemTO = (ItemTO)TOParaTransformar;

                string cod_dpto = itemTO.CodDepartamento.ToString("00");
                // The label code is written as "00" whatever CodEtiqueta holds.
                string cod_etiqueta = "00";
                string tipo_venda = Convert.ToInt32(itemTO.TipoVenda).ToString();
                // Codigo must parse as an integer; "12345" is written as "012345".
                string cod_produto = Convert.ToInt32(itemTO.Codigo).ToString("000000");
                string preco;

                if (StaticData.InformacaoLoja(Assinatura, NumeroUnidadeNegocio).ConfiguracaoAplicacao.TrabalharCentavos)
                {
                    // 12.50 becomes 1250.00 and is formatted as "001250", which LeLinha divides
                    // back by 100.
                    preco = (itemTO.Preco * 100).ToString("000000");
                }
                else
                {
                    // Keeps only the integer part by splitting on the current culture's decimal
                    // separator: 1250 gives "001250", and 12.75 gives "000012".
                    preco = itemTO.Preco.ToString().Split(new char[] { System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator[0] })[0];
                    preco = preco.PadLeft(6, '0');
                }
                string dias_validade = itemTO.DiasValidade.ToString("000");
                // Descricao must contain the "$#$" marker that LeLinha writes, otherwise desc[1]
                // is out of range.
                string[] desc = itemTO.Descricao.Split(new String[] { "$#$" }, StringSplitOptions.None);
                string descricao1l = desc[0];
                string descricao2l = desc[1];
                descricao1l = descricao1l.PadRight(25, ' ');
                descricao2l = descricao2l.PadRight(25, ' ');

                // A null extended text is treated as empty, which gives five blank 50-character
                // fields.
                InformacaoExtraTO infoExtra = new InformacaoExtraTO() { InformacaoExtra = itemTO.InformacaoExtraDescricao ?? string.Empty };
                String InformacaoExtraLinha1 = RecuperaLinhaInfoExtra(infoExtra, 1);
                String InformacaoExtraLinha2 = RecuperaLinhaInfoExtra(infoExtra, 2);
                String InformacaoExtraLinha3 = RecuperaLinhaInfoExtra(infoExtra, 3);
                String InformacaoExtraLinha4 = RecuperaLinhaInfoExtra(infoExtra, 4);
                String InformacaoExtraLinha5 = RecuperaLinhaInfoExtra(infoExtra, 5);

                linha = cod_dpto + cod_etiqueta + tipo_venda + cod_produto + preco
                    + dias_validade + descricao1l + descricao2l + InformacaoExtraLinha1
                    + InformacaoExtraLinha2 + InformacaoExtraLinha3 + InformacaoExtraLinha4 
                    + InformacaoExtraLinha5;

                arquivoExportacao.WriteLine(linha);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private string RecuperaLinhaInfoExtra(InformacaoExtraTO infoExtra, int numeroDaLinha)
        {
            int aux = 56 * numeroDaLinha - 56;
            int rightIndex = 56 * numeroDaLinha - 1;
            string campo = string.Empty.PadRight(50, ' ');
            // A slice that starts exactly at the end of the text gives an empty Substring below,
            // so it also ends as 50 spaces.
            if (!(aux > infoExtra.InformacaoExtra.Length))
            {
                // rightIndex is the slice's last index; when it lies inside the text a full
                // 56-character slice exists, otherwise only the tail is taken.
                if (rightIndex < infoExtra.InformacaoExtra.Length)
                {
                    campo = infoExtra.InformacaoExtra.PadRight(56).Substring(aux, 56).Trim();
                    if (campo.Length > 50)
                        campo = campo.Substring(0, 50).PadRight(50, ' ');
                    else
                        campo = campo.PadRight(50, ' ');
                }
                else
                {
                    campo = infoExtra.InformacaoExtra.Substring(aux).Trim();
                    campo = (campo.Length > 50 ? campo.Substring(0, 50) : campo).PadRight(50);
                }
            }
            return campo;
        }
    }
}
