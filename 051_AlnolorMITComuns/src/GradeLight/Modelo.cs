using System.Collections.Generic;
using System.Drawing;

namespace Alnolor.MIT.Comuns.GradeLight
{
    /// <summary>
    /// Classe que cooridena o modelo da grade a ser exibida, e criada com a inteção
    /// de ser serializada pelo XmlSerializer.
    /// Propriedades adicionadas nessa estão presentes em caso nulo aqui: 
    /// GradeLight.Comuns.GradeLightModel.XmlParse.ConfiguracaoXmlParse.DeserializaConfiguracaoXmlGrade()
    /// </summary>
    public class Modelo
    {
        /// <summary>
        /// Caso seja alterado, tem que colocar na propriedade alteração
        /// Ou seja ele seta a dimensão da região e o que ele vai usar para exibir no data grid view
        /// </summary>
        private System.Drawing.Size dimensaoPreview;

        /// <summary>
        /// Como (<see cref="dimensaoPreview"/>) é setado no método de mesmo nome porem com diferença de
        /// origem, é criado este
        /// </summary>
        private System.Drawing.Size dimensaoTela;

        /// <summary>
        /// A fonte em que a tela será renderizada, e colocada aqui para que na funçaõ set da propriedade altere
        /// os valores da Região
        /// </summary>
        private System.Drawing.Font fonte;

        /// <summary>
        /// Fonte do conteúdo associado, ela será passada para 
        /// a propriedade <see cref="Regiao.FonteConteudoAssociado"/> quando for setado a propriedade
        /// de mesmo nome
        /// </summary>
        private System.Drawing.Font fonteConteudoAssociado;


        /// <summary>
        /// Lists and editors show the layout by its Descricao, which is null until it is set.
        /// </summary>
        public override string ToString()
        {
            return Descricao;
        }

        private Alnolor.MIT.Comuns.Enumerates.ModeloGrade enumModelo = Alnolor.MIT.Comuns.Enumerates.ModeloGrade.Nenhum;

        /// <summary>
        /// Propriedade usada para identificar a descrição que a tela terá
        /// No Mit Light 1.x esse campo era chamado de aresta
        /// </summary>
        public string Descricao { get; set; }

        /// <summary>
        /// Coleção de região que a tela terá para ser exibida
        /// </summary>
        public List<Regiao> Regioes { get; set; }

        /// <summary>
        /// Dimensão de preview da grade, é a dimensão  em pixeis do usuario 
        /// </summary>
        public System.Drawing.Size DimensaoPreview
        {
            // Each setter below pushes the value into every region already in Regioes before
            // storing it. Regions added afterwards keep their own value until the property is set
            // again.
            get { return this.dimensaoPreview; }
            set
            {
                // A null or empty Regioes skips the loop, so only the layout's own field changes.
                if (this.Regioes != null && this.Regioes.Count > 0)
                {
                    foreach (Regiao Reg in this.Regioes)
                        Reg.DimensaoPreview = value;
                }
                this.dimensaoPreview = value;
            }

        }

        /// <summary>
        /// Dimensão da Grade na tela, dimensão que a grade tera em pixeis na grade
        /// </summary> 
        public System.Drawing.Size DimensaoTela
        {
            // Same propagation rule as DimensaoPreview, but it feeds Regiao.AreaFisicaTela instead
            // of the preview area.
            get { return dimensaoTela; }
            set
            {
                if (Regioes != null && Regioes.Count > 0)
                {
                    foreach (Regiao R in this.Regioes)
                        R.DimensaoTela = value;
                }
                this.dimensaoTela = value;
            }
        }

        public Alnolor.MIT.Comuns.Enumerates.ModeloGrade EnumModelo
        {
            get
            {
                return enumModelo;
            }
            set
            {
                enumModelo = value;
            }
        }

        /// <summary>
        /// Fonte para a tela do MIT Light
        /// </summary>
        public System.Drawing.Font Fonte
        {
            // Every region ends up holding the same Font instance as the layout, not a copy.
            get { return fonte; }
            set
            {
                if (this.Regioes != null && this.Regioes.Count > 0)
                    foreach (Regiao R in this.Regioes)
                        R.Fonte = value;
                fonte = value;

            }
        }

        /// <summary>
        /// A fonte dos campos de descrição associada aos campos, vem da propriedade
        /// Comuns.Entidades.GradeParte.DadosAssociados.Fonte.Size
        /// </summary>
        public System.Drawing.Font FonteConteudoAssociado
        {
            // Same rule as Fonte: one shared Font instance is handed to every region present at
            // the moment of the set.
            get
            {
                return fonteConteudoAssociado;
            }
            set
            {
                if (this.Regioes != null && this.Regioes.Count > 0)
                    foreach (Regiao R in this.Regioes)
                        R.FonteConteudoAssociado = value;
                fonteConteudoAssociado = value;
            }
        }


        /// <summary>
        /// Contrutor de classe
        /// </summary>
        public Modelo()
        {
            // fonte padrão do conteúdo de acesso
            this.Fonte = new System.Drawing.Font("Arial", 9.0f, FontStyle.Bold);


            // fonte padrão do conteúdo associado
            this.FonteConteudoAssociado = new System.Drawing.Font("Arial", 6.0f, FontStyle.Regular);
        }

        /// <summary>
        /// Destrutor da classe, libera a referência à fonte sem descartá-la, pois as regiões a compartilham
        /// </summary>
        ~Modelo()
        {
            // Regions hold the same Font instance and may outlive the layout, so it is not disposed here.
            this.fonte = null;

        }

    }
}
