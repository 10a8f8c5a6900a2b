/*
 * Holds the filters of an advanced label search: 26 tri-state flags for label features, plus
 * numeric criteria for description lines, barcode, height, width, scale type, language and label
 * number. Only the constructor holds logic, and it sets the starting value of every field except
 * CodigoIdioma.
 */
namespace Alnolor.MGV7.Comuns.TOs
{
    public class CamposPesquisaAvancada
    {
        /// <summary>
        /// Sets all 26 CamposBoolPesqAvancadaEnum properties to indiferente, so a new object
        /// carries no yes/no choice until a caller changes a flag.
        /// </summary>
        public CamposPesquisaAvancada()
        {
            this.CodigoBarrasRotacionado = CamposBoolPesqAvancadaEnum.indiferente;

            this.PrecoTotal = CamposBoolPesqAvancadaEnum.indiferente;

            this.TextoGenerico = CamposBoolPesqAvancadaEnum.indiferente;

            this.InformacaoExtra = CamposBoolPesqAvancadaEnum.indiferente;
            this.Fornecedor = CamposBoolPesqAvancadaEnum.indiferente;
            this.Fracionador = CamposBoolPesqAvancadaEnum.indiferente;
            this.Conservacao = CamposBoolPesqAvancadaEnum.indiferente;
            this.CampoExtra1 = CamposBoolPesqAvancadaEnum.indiferente;
            this.CampoExtra2 = CamposBoolPesqAvancadaEnum.indiferente;
            this.CampoExtra3 = CamposBoolPesqAvancadaEnum.indiferente;
            this.CampoExtra4 = CamposBoolPesqAvancadaEnum.indiferente;
            this.InformacaoNutricional = CamposBoolPesqAvancadaEnum.indiferente;
            this.Hora = CamposBoolPesqAvancadaEnum.indiferente;
            this.Lote = CamposBoolPesqAvancadaEnum.indiferente;
            this.Departamento_OU_Operador = CamposBoolPesqAvancadaEnum.indiferente;
            this.EnderecodaBalanca = CamposBoolPesqAvancadaEnum.indiferente;
            this.ImagemItem = CamposBoolPesqAvancadaEnum.indiferente;
            this.ImagemRodape = CamposBoolPesqAvancadaEnum.indiferente;
            this.ImagemCabecalho = CamposBoolPesqAvancadaEnum.indiferente;
            this.PrecoPromocional = CamposBoolPesqAvancadaEnum.indiferente;
            this.Glaciados = CamposBoolPesqAvancadaEnum.indiferente;
            this.Drenados = CamposBoolPesqAvancadaEnum.indiferente;
            this.ImpressaoRotacionada = CamposBoolPesqAvancadaEnum.indiferente;
            this.EtiquetaComDadosFlexiveis = CamposBoolPesqAvancadaEnum.indiferente;

            this.TipoPrecoTresPrecosUmPreco = CamposBoolPesqAvancadaEnum.indiferente;
            this.TipoPrecoTresPrecosTodosPreco = CamposBoolPesqAvancadaEnum.indiferente;
            // Altura, Largura, CodigoTipoBalanca, NumeroEtiqueta and CodigodeBarras all start at
            // -1, which is a different value from a real 0.
            this.Altura = -1;
            this.Largura = -1;
            this.CodigoTipoBalanca = -1;
            this.NumeroEtiqueta = -1;
            // LinhasDescritivo is the one numeric criterion that starts at 0 instead of -1.
            this.LinhasDescritivo = 0;
            this.CodigodeBarras = -1;
        }

        /// <summary>
        /// The constructor starts this at 0, unlike the neighbouring criteria, which start at -1.
        /// </summary>
        public int LinhasDescritivo { get; set; }
        /// <summary>
        /// The constructor starts this at -1.
        /// </summary>
        public int CodigodeBarras { get; set; }

        public CamposBoolPesqAvancadaEnum CodigoBarrasRotacionado { get; set; }

        public CamposBoolPesqAvancadaEnum PrecoTotal { get; set; }
        public CamposBoolPesqAvancadaEnum TextoGenerico { get; set; }

        public CamposBoolPesqAvancadaEnum InformacaoExtra { get; set; }

        public CamposBoolPesqAvancadaEnum Fornecedor { get; set; }

        public CamposBoolPesqAvancadaEnum Fracionador { get; set; }

        public CamposBoolPesqAvancadaEnum Conservacao { get; set; }

        public CamposBoolPesqAvancadaEnum CampoExtra1 { get; set; }
        public CamposBoolPesqAvancadaEnum CampoExtra2 { get; set; }
        public CamposBoolPesqAvancadaEnum CampoExtra3 { get; set; }
        public CamposBoolPesqAvancadaEnum CampoExtra4 { get; set; }

        public CamposBoolPesqAvancadaEnum InformacaoNutricional { get; set; }

        public CamposBoolPesqAvancadaEnum Hora { get; set; }

        public CamposBoolPesqAvancadaEnum Lote { get; set; }
        public CamposBoolPesqAvancadaEnum Departamento_OU_Operador { get; set; }
        public CamposBoolPesqAvancadaEnum EnderecodaBalanca { get; set; }
        public CamposBoolPesqAvancadaEnum ImagemItem { get; set; }
        public CamposBoolPesqAvancadaEnum ImagemRodape { get; set; }
        public CamposBoolPesqAvancadaEnum ImagemCabecalho { get; set; }
        public CamposBoolPesqAvancadaEnum PrecoPromocional { get; set; }

        public CamposBoolPesqAvancadaEnum Glaciados { get; set; }
        public CamposBoolPesqAvancadaEnum Drenados { get; set; }
        public CamposBoolPesqAvancadaEnum ImpressaoRotacionada { get; set; }
        public CamposBoolPesqAvancadaEnum EtiquetaComDadosFlexiveis { get; set; }

        public CamposBoolPesqAvancadaEnum TipoPrecoTresPrecosUmPreco { get; set; }
        public CamposBoolPesqAvancadaEnum TipoPrecoTresPrecosTodosPreco { get; set; }
        /// <summary>
        /// Altura and Largura both start at -1 in the constructor.
        /// </summary>
        public int Altura { get; set; }
        public int Largura { get; set; }
        public int CodigoTipoBalanca { get; set; }
        /// <summary>
        /// The constructor does not set this field, so it keeps the int default of 0, not the -1
        /// used by the other numeric criteria.
        /// </summary>
        public int CodigoIdioma { get; set; }

        /// <summary>
        /// The constructor starts this at -1.
        /// </summary>
        public int NumeroEtiqueta { get; set; }
    }
}
