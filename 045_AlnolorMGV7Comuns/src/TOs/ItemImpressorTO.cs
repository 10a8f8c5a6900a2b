/*
 * Extends ItemTO with optional printing attachments and with the text of two extra fields, each
 * split into up to five lines. SeparaLinhasCampoExtra1 and SeparaLinhasCampoExtra2 read
 * CampoExtra1 or CampoExtra2 and write the matching CE1Linha or CE2Linha properties. The extra
 * field must therefore be assigned before its split is called, and the line properties only hold
 * split text afterwards.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class ItemImpressorTO : ItemTO
    {
        public CampoExtra1TO CampoExtra1 { get; set; } = null;

        /// <summary>
        /// Filled only by SeparaLinhasCampoExtra1. Lines past NumeroLinhas are never written and
        /// keep their prior value, which is null on a new instance.
        /// </summary>
        public string CE1Linha1 { get; set; } = null;

        public string CE1Linha2 { get; set; } = null;

        public string CE1Linha3 { get; set; } = null;

        public string CE1Linha4 { get; set; } = null;

        public string CE1Linha5 { get; set; } = null;

        public CampoExtra2TO CampoExtra2 { get; set; } = null;

        public string CE2Linha1 { get; set; } = null;

        public string CE2Linha2 { get; set; } = null;

        public string CE2Linha3 { get; set; } = null;

        public string CE2Linha4 { get; set; } = null;

        public string CE2Linha5 { get; set; } = null;

        public InformacaoExtraTO infoExtra { get; set; } = null;

        public InformacaoNutricionalTO informacaoNutricional { get; set; } = null;

        public ImagemTO imagemItemTO { get; set; } = null;

        /// <summary>
        /// Cuts the trimmed Dados into NumeroLinhas lines: each line before the last takes the next
        /// 56 characters, and the last line takes whatever remains, untruncated. For example, 120
        /// characters with NumeroLinhas 3 give 56, then 56 of the remaining 64, then the last 8,
        /// while NumeroLinhas 2 puts all 64 in the second line. A NumeroLinhas of 0 or less writes
        /// nothing.
        /// </summary>
        public void SeparaLinhasCampoExtra1()
        {
            var CampoExtra1 = this.CampoExtra1;
            if (!(CampoExtra1 is null))
            {
                string txtSeparar = this.CampoExtra1.Dados.Trim();
                if (CampoExtra1.NumeroLinhas >= 1)
                {
                    if (CampoExtra1.NumeroLinhas == 1)
                    {
                        this.CE1Linha1 = txtSeparar;
                    }
                    else
                    {
                        // Padding to 56 first keeps Substring(0, 56) and Remove(0, 56) from
                        // throwing when fewer than 56 characters remain. A short remainder becomes
                        // the whole line and leaves an empty string behind.
                        this.CE1Linha1 = txtSeparar.PadRight(56, ' ').Substring(0, 56).Trim();
                        // Trimming the remainder drops spaces at the break, so the next line never
                        // starts with blanks.
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra1.NumeroLinhas >= 2)
                {
                    if (CampoExtra1.NumeroLinhas == 2)
                    {
                        this.CE1Linha2 = txtSeparar;
                    }
                    else
                    {
                        this.CE1Linha2 = txtSeparar.PadRight(56, ' ').Substring(0, 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }

                }


                if (CampoExtra1.NumeroLinhas >= 3)
                {
                    if (CampoExtra1.NumeroLinhas == 3)
                    {

                        this.CE1Linha3 = txtSeparar;

                    }
                    else
                    {
                        this.CE1Linha3 = txtSeparar.PadRight(56, ' ').Substring(0, 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }


                if (CampoExtra1.NumeroLinhas >= 4)
                {
                    if (CampoExtra1.NumeroLinhas == 4)
                    {

                        this.CE1Linha4 = txtSeparar;

                    }
                    else
                    {
                        this.CE1Linha4 = txtSeparar.PadRight(56, ' ').Substring(0, 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra1.NumeroLinhas == 5)
                {
                    this.CE1Linha5 = txtSeparar;
                }
            }
        }

        /// <summary>
        /// Applies the same split as SeparaLinhasCampoExtra1 to CampoExtra2, writing CE2Linha1 to
        /// CE2Linha5.
        /// </summary>
        public void SeparaLinhasCampoExtra2()
        {
            var CampoExtra2 = this.CampoExtra2;
            if (!(CampoExtra2 is null))
            {
                string txtSeparar = CampoExtra2.Dados.Trim();

                if (CampoExtra2.NumeroLinhas >= 1)
                {
                    if (CampoExtra2.NumeroLinhas == 1)
                    {
                        this.CE2Linha1 = txtSeparar;
                    }
                    else
                    {
                        // Removing everything from index 56 to the end of the padded text keeps
                        // its first 56 characters, the same slice that Substring(0, 56) gives in
                        // the other method.
                        this.CE2Linha1 = txtSeparar.PadRight(56, ' ').Remove(56, txtSeparar.PadRight(56, ' ').Length - 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra2.NumeroLinhas >= 2)
                {
                    if (CampoExtra2.NumeroLinhas == 2)
                    {

                        this.CE2Linha2 = txtSeparar;

                    }
                    else
                    {
                        this.CE2Linha2 = txtSeparar.PadRight(56, ' ').Remove(56, txtSeparar.PadRight(56, ' ').Length - 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra2.NumeroLinhas >= 3)
                {
                    if (CampoExtra2.NumeroLinhas == 3)
                    {
                        this.CE2Linha3 = txtSeparar;

                    }
                    else
                    {
                        this.CE2Linha3 = txtSeparar.PadRight(56, ' ').Remove(56, txtSeparar.PadRight(56, ' ').Length - 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra2.NumeroLinhas >= 4)
                {
                    if (CampoExtra2.NumeroLinhas == 4)
                    {
                        this.CE2Linha4 = txtSeparar;
                    }
                    else
                    {
                        this.CE2Linha4 = txtSeparar.PadRight(56, ' ').Remove(56, txtSeparar.PadRight(56, ' ').Length - 56).Trim();
                        txtSeparar = txtSeparar.PadRight(56, ' ').Remove(0, 56).Trim();
                    }
                }

                if (CampoExtra2.NumeroLinhas == 5)
                {
                    this.CE2Linha5 = txtSeparar;
                }
            }
        }
    }
}
