using System;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade que representa o TO OrgaoInspecaoEstadual
    /// </summary>
    public class OrgaoInspecaoEstadualTO : AbstractTO, ICloneable
    {
        /// <summary>
        /// Descrição Dados
        /// </summary>
        public String DescricaoDados { get; set; }

        /// <summary>
        /// Número de Linhas
        /// </summary>
        public Int32 NumeroLinhas { get; set; }

        /// <summary>
        /// Código Imagem Genérica Peixaria
        /// </summary>
        public Int32? CodImgGenericaPeixaria { get; set; }

        /// <summary>
        /// Código Imagem Inspecionado Peixaria
        /// </summary>
        public Int32? CodImgInspecionadoPeixaria { get; set; }

        /// <summary>
        /// Código Imagem Reinspecionado Peixaria
        /// </summary>
        public Int32? CodImgReinspecionadoPeixaria { get; set; }

        /// <summary>
        /// Código Imagem Genérica Acougue
        /// </summary>
        public Int32? CodImgGenericaAcougue { get; set; }

        /// <summary>
        /// Código Imagem Inspecionado Acougue
        /// </summary>
        public Int32? CodImgInspecionadoAcougue { get; set; }

        /// <summary>
        /// Código Imagem Reinspecionado Acougue
        /// </summary>
        public Int32? CodImgReinspecionadoAcougue { get; set; }

        /// <summary>
        /// Código Imagem Genérica Deli
        /// </summary>
        public Int32? CodImgGenericaDeli { get; set; }

        /// <summary>
        /// Código Imagem Inspecionado Deli
        /// </summary>
        public Int32? CodImgInspecionadoDeli { get; set; }

        /// <summary>
        /// Código Imagem Reinspecionado Deli
        /// </summary>
        public Int32? CodImgReinspecionadoDeli { get; set; }

        /// <summary>
        /// Código Departamento Peixaria
        /// </summary>
        public Int32? CodDepartamentoPeixaria { get; set; }

        /// <summary>
        /// Código Departamento Acougue
        /// </summary>
        public Int32? CodDepartamentoAcougue { get; set; }

        /// <summary>
        /// Código Departamento Deli
        /// </summary>
        public Int32? CodDepartamentoDeli { get; set; }

        /// <summary>
        /// Data da última atualização existente no WEB
        /// </summary>
        public DateTime DataAtualizacao { get; set; }

        /// <summary>
        /// Composição da família de produto
        /// </summary>
        public EnumComposicaoFamProd ComposicaoFamProd { get; set; }

        /// <summary>
        /// Descrição 
        /// Sobrescrito para quebrar o valor separado pelo token $#$
        /// </summary>
        public override String DescricaoTO
        {
            // Joins the parts separated by "$#$" with spaces, so "A$#$B" gives "A B". Null is
            // returned unchanged.
            get
            {
                if (this.DescricaoDados != null)
                {
                    String[] palavras = this.DescricaoDados.Split(new String[] { "$#$" }, StringSplitOptions.None);
                    String descricao = String.Empty;
                    for (Int32 i = 0; i < palavras.Length; i++)
                    {
                        // Empty parts add extra spaces, and only the ends are trimmed, so
                        // "A$#$$#$B" gives "A  B".
                        descricao += palavras[i] + " ";
                    }
                    return descricao.Trim();
                }
                else
                    return this.DescricaoDados;
            }
        }

        /// <summary>
        /// Clonar tipo Orgao Inspecao Estadual
        /// </summary>
        /// <returns>Orgao Inspecao Estadual clonado</returns>
        public object Clone()
        {
            // All values are copied field by field, and every field is a value, a nullable value
            // or a string, so the copy shares no mutable state. New properties must be added here
            // too, or clones will lose them.
            OrgaoInspecaoEstadualTO obj = new OrgaoInspecaoEstadualTO();

            obj.Codigo = this.Codigo;
            obj.DescricaoDados = this.DescricaoDados;
            obj.NumeroLinhas = this.NumeroLinhas;
            obj.CodImgGenericaPeixaria = this.CodImgGenericaPeixaria;
            obj.CodImgInspecionadoPeixaria = this.CodImgInspecionadoPeixaria;
            obj.CodImgReinspecionadoPeixaria = this.CodImgReinspecionadoPeixaria;
            obj.CodImgGenericaAcougue = this.CodImgGenericaAcougue;
            obj.CodImgInspecionadoAcougue = this.CodImgInspecionadoAcougue;
            obj.CodImgReinspecionadoAcougue = this.CodImgReinspecionadoAcougue;
            obj.CodImgGenericaDeli = this.CodImgGenericaDeli;
            obj.CodImgInspecionadoDeli = this.CodImgInspecionadoDeli;
            obj.CodImgReinspecionadoDeli = this.CodImgReinspecionadoDeli;
            obj.CodDepartamentoPeixaria = this.CodDepartamentoPeixaria;
            obj.CodDepartamentoAcougue = this.CodDepartamentoAcougue;
            obj.CodDepartamentoDeli = this.CodDepartamentoDeli;
            obj.DataAtualizacao = this.DataAtualizacao;
            obj.ComposicaoFamProd = this.ComposicaoFamProd;

            return obj;
        }
    }
}
