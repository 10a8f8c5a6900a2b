/*
 * Holds a record with its description data, line count and nullable image codes. The image codes
 * come in generic, inspected and reinspected variants for the Peixaria, Acougue and Deli groups.
 * There are also department codes for the same groups, an update date and a composition setting.
 * DescricaoDados stores several parts joined by a $#$ marker, and DescricaoTO turns them into one
 * space-separated text. Clone copies Codigo and every property declared here into a new object.
 * All of these are value types or strings, so editing the copy leaves the original unchanged.
 */
using System;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class OrgaoInspecaoEstadualTO : AbstractTO, ICloneable
    {
        public string DescricaoDados
        {
            get;
            set;
        }

        public int NumeroLinhas
        {
            get;
            set;
        }

        public int? CodImgGenericaPeixaria
        {
            get;
            set;
        }

        public int? CodImgInspecionadoPeixaria
        {
            get;
            set;
        }

        public int? CodImgReinspecionadoPeixaria
        {
            get;
            set;
        }

        public int? CodImgGenericaAcougue
        {
            get;
            set;
        }

        public int? CodImgInspecionadoAcougue
        {
            get;
            set;
        }

        public int? CodImgReinspecionadoAcougue
        {
            get;
            set;
        }

        public int? CodImgGenericaDeli
        {
            get;
            set;
        }

        public int? CodImgInspecionadoDeli
        {
            get;
            set;
        }

        public int? CodImgReinspecionadoDeli
        {
            get;
            set;
        }

        public int? CodDepartamentoPeixaria
        {
            get;
            set;
        }

        public int? CodDepartamentoAcougue
        {
            get;
            set;
        }

        public int? CodDepartamentoDeli
        {
            get;
            set;
        }


        public DateTime DataAtualizacao
        {
            get;
            set;
        }

        public override string DescricaoTO
        {
            get
            {
                // A null DescricaoDados is returned as null without splitting.
                if (this.DescricaoDados != null)
                {
                    const string DIVISORIA = "$#$";

                    // StringSplitOptions.None keeps empty parts. For example, "A$#$B$#$C" gives "A
                    // B C", while "A$#$$#$C" gives "A  C" with two spaces. Trim only removes the
                    // trailing space added by the loop and any blanks at the ends.
                    string[] strs = DescricaoDados.Split(new string[] { DIVISORIA }, StringSplitOptions.None);

                    string descricao = string.Empty;

                    for (int i = 0; i < strs.Length; i++)
                    {
                        descricao += strs[i] + " ";
                    }

                    return descricao.Trim();
                }
                else
                {
                    return DescricaoDados;
                }
                            
            }
        }

        public EnumComposicaoFamProd ComposicaoFamProd { get; set; }

        #region ICloneable Members

        public object Clone()
        {
            return  new OrgaoInspecaoEstadualTO()
            {
                Codigo = this.Codigo,
                DescricaoDados = this.DescricaoDados,
                NumeroLinhas = this.NumeroLinhas,
                CodImgGenericaPeixaria = this.CodImgGenericaPeixaria,
                CodImgInspecionadoPeixaria = this.CodImgInspecionadoPeixaria,
                CodImgReinspecionadoPeixaria = this.CodImgReinspecionadoPeixaria,
                CodImgGenericaAcougue = this.CodImgGenericaAcougue,
                CodImgInspecionadoAcougue = this.CodImgInspecionadoAcougue,
                CodImgReinspecionadoAcougue = this.CodImgReinspecionadoAcougue,
                CodImgGenericaDeli = this.CodImgGenericaDeli,
                CodImgInspecionadoDeli = this.CodImgInspecionadoDeli,
                CodImgReinspecionadoDeli = this.CodImgReinspecionadoDeli,
                CodDepartamentoPeixaria = this.CodDepartamentoPeixaria,
                CodDepartamentoAcougue = this.CodDepartamentoAcougue,
                CodDepartamentoDeli = this.CodDepartamentoDeli,
                DataAtualizacao = this.DataAtualizacao,
                ComposicaoFamProd = this.ComposicaoFamProd

            };
        }

        #endregion
    }
}
