using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Alnolor.MIT.Comuns.Implementation;
 

namespace Alnolor.MIT.Comuns.GradeLight
{
    /// <summary>
    /// Classe que contem as configurações individuais de cada região (<see cref="Modelo"/>),
    /// Dentro dela é possivel saber qual é a posição e o tamanho de cada região. Bem como qual
    /// é cor que ela terá, e  a fonte do conteudo dela
    /// </summary>
    public class Regiao : RegiaoImplementation
    {

        /// <summary>
        /// The owning layout is passed to the base class. DimensaoPreview, DimensaoTela and the
        /// fonts are not copied from it here; they arrive only when the layout's setters run.
        /// </summary>
        public Regiao(Modelo parent) : base (parent)
        {
           
        }

        /// <summary>
        /// Libera as referências às fontes, sem descartá-las, pois elas podem ser compartilhadas
        /// </summary>
        ~Regiao()
        {
            // These fonts can be the same instances held by the owning layout and by sibling
            // regions, because the layout setters share them, so they are not disposed here.
            Fonte = null; // a fonte que informa os dados de acesso
            FonteConteudoAssociado = null; // a fonte para exibir a descrição
        }

        /// <summary>
        /// Area que a região terá para ser exibida, essa area é baseada em porcentagem.
        /// O seu X e Y são o (x, y) de origem da região 
        /// a <see cref="RectangleF.Width"/> e <see cref="RectangleF.Height"/> são
        /// a altura e largura que o ponto de origem terá em área
        /// </summary> 
        /// <remarks>
        /// Quando no preview a região estiver listrada, ela não tem nenhuma mensagem associada,
        /// quando no preview a região estiver [listrada], ela somente a mensagem padrão
        /// quando no preview a região estiver com a cor da área, ela tem mensagem própria
        /// 
        /// Quando o conteudo estiver nulo ele não tera mensagem, representado pela listra
        /// quando ele estiver igual a descrição, ele não tem nenhum mensagem própria, é representado
        /// pelos [] na inicialização
        /// 
        /// Quando for preenchida a mensagem, ela será diferente de nula e de <see cref="Modelo.Descricao"/>
        /// representado pela cor em destaque. 
        /// 
        /// A forma de identificar o conteúdo associado encontra-se em <see cref="GradeParte.DadosAssociados"/>
        /// </remarks>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public RectangleF AreaPercentual
        {
            // Values are percentages of the parent dimension, expected between 0 and 100. X+Width
            // or Y+Height above 100 places the region partly outside the screen.
            get; set;
        }

        /// <summary>
        /// Valor da área que a região terá ela está preenchida de acordo com o valor do <see cref="DimensaoPreview"/>, ela não pode ser nula
        /// 
        /// </summary>
        public RectangleF AreaFisicaPreview
        {
            // This is recomputed on every read from AreaPercentual and DimensaoPreview. While
            // DimensaoPreview is still the default 0x0, the result is an empty rectangle at the
            // origin.
            get
            {
                // Como a área é passada em percentual, devemos calcular esse valor
                // x = valor da porcentagem / o percentual maximo
                // Ou seja, estamos criando uma regra de 3
                // (a * b) / c onde b é 100, ou seja seria (valorDado * total) / porcentagemMaxima
                return new RectangleF((AreaPercentual.X * DimensaoPreview.Width / 100.0f),
                    (AreaPercentual.Y * DimensaoPreview.Height / 100.0f),
                    (AreaPercentual.Width * DimensaoPreview.Width / 100.0f),
                    (AreaPercentual.Height * DimensaoPreview.Height / 100.0f));
            }
        }

        /// <summary>
        /// Valor da área que a região terá, expremimida para <see cref="DimensaoTela"/>, ou seja, é o valor
        /// exato em que a imagem será renderizada na tela
        /// </summary>
        public RectangleF AreaFisicaTela
        {
            // This is the same rule-of-three as AreaFisicaPreview, but it uses DimensaoTela.
            // Example: (10, 20, 50, 25) on 1920x1080 gives (192, 216, 960, 270).
            get
            {

                return new RectangleF((AreaPercentual.X * DimensaoTela.Width / 100.0f),
                                        (AreaPercentual.Y * DimensaoTela.Height / 100.0f),
                                        (AreaPercentual.Width * DimensaoTela.Width / 100.0f),
                                        (AreaPercentual.Height * DimensaoTela.Height / 100.0f));
            }
        }

        /// <summary>
        /// Cor que o texto da grade de acesso terá
        /// </summary>
        public Color Cor { get; set; }

       
        /// <summary>
        /// Isso aqui deve ser alterado na medida em que <see cref="Modelo.DimensaoPreview"/> é alterado
        /// Ele manipula o AreaFisicaPreview nas suas regiões, ou seja, esse valor indica quanto é o valor pixels fisicos que cada configuração está no preview
        /// </summary> 
        public Size DimensaoPreview { get; set; }

        /// <summary>
        /// Isso aqui deve ser alterado na medida em que <see cref="Modelo.DimensaoTela"/> é alterado
        /// Ele manipula o <see cref="AreaFisicaTela"/> nas suas regiões, ou seja, esse valor indica quanto é o valor pixels fisicos que cada configuração está na grade de acesso real
        /// </summary>
        public Size DimensaoTela { get; set; }

        /// <summary>
        /// Fonte para o conteudo de acesso
        /// </summary>
        public Font Fonte { get; set; }

        /// <summary>
        /// A fonte dos campos de descrição associada aos campos, vem da propriedade
        /// Comuns.Entidades.GradeParte.DadosAssociados.Fonte.Size
        /// </summary>
        public Font FonteConteudoAssociado { get; set; }

        /// <summary>
        /// informa qual necessidade a classe terá de exibir as informações
        /// de senha
        /// </summary>
        public class DadosAssociadosRegiao
        {
            /// <summary>
            /// The default is 0, because the constructor initialises only TipoConteudo.
            /// </summary>
            public int IdentificadorArea { get; set; }

            /// <summary>
            /// Tipo do conteudo
            /// </summary>
            public int TipoConteudo { get; set; }

            /// <summary>
            /// Identificador sequencial desse conteudo
            /// </summary>
            public int SequencialConteudo { get; set; }

            /// <summary>
            /// Essa descrição será usada somente nos campos de descrição associado, ela
            /// identifica se o conteudo associado é nulo
            /// </summary>
            public string DescricaoConteudo { get; set; }


            /// <summary>
            /// This stays null until it is assigned, so readers must check it before iterating.
            /// </summary>
            public List<ConteudoCustomizado> ConteudoCustomizado { get; set; }

            public DadosAssociadosRegiao()
            {
                // -1 marks that no content type has been chosen yet. It keeps that state apart
                // from a real type numbered 0.
                this.TipoConteudo = -1;
            }
        }

        public class ConteudoCustomizado
        {
            /// <summary>
            /// Esse campo informa a sequenica de exibição dos campos do conteudo customizado
            /// </summary>
            public int Ordem { get; set; }

            /// <summary>
            /// Essa descrição será usada somente nos campos de descrição associado, ela
            /// identifica se o conteudo associado é nulo
            /// </summary>
            public string DescricaoConteudo { get; set; }

            /// <summary>
            /// Tipo do conteudo
            /// </summary>
            public int TipoConteudo { get; set; }

            /// <summary>
            /// Identificador sequencial desse conteudo
            /// </summary>
            public int SequencialConteudo { get; set; }

            /// <summary>
            /// Esse campo informa o tempo que o conteudo customizado vai ser mostrado
            /// </summary>
            public int Tempo { get; set; }

            /// <summary>
            /// Esse campo informa os dias da semana que o conteudo customizado vai ser mostrado
            /// Array de inteiros em que cada número representa um dia da semana
            /// 2 - Segunda-feira,
            /// 3 - Terça-feira,
            /// 4 - Quarta-feira,
            /// 5 - Quinta-feira,
            /// 6 - Sexta-feira,
            /// 7 - Sábado,
            /// 1 - Domingo
            /// </summary>
            public List<int> DiasSemana { get; set; }

            /// <summary>
            /// Esse campo informa o departamento associado a esse conteudo customizado
            /// Ele é usado para filtrar o contedudo customizado para ser exibido na grade
            /// </summary>
            public int DepartamentoAssociado { get; set; }

            /// <summary>
            /// Esse campo informa se esse conteudo customizado deve exibir o pop-up de finalização da senha
            /// Na página Configurações customizadas -> Configurações avançadas -> Opções de pop-up -> Finalizar atendimento 
            /// </summary>
            public bool ExibePopUp { get; set; }

            /// <summary>
            /// Esse campo informa se esse conteudo customizado de departamento deve ocultar o título midiado ao clicar no botão Atender
            /// Na página Configurações customizadas -> Configurações avançadas -> Configurar departamento -> Ocultar título midiado
            /// </summary>
            public bool OcultarTitulo { get; set; }

            /// <summary>
            /// Esse campo informa se esse conteudo customizado do tipo Histórico de Senha deve exibir as senhas por ordem de entrada
            /// Na página Configurações customizadas -> Configurações avançadas -> Configurações do histórico de senha -> Ordem de chegada
            /// </summary>
            public bool ExibeHistoricoSenha { get; set; }

            /// <summary>
            /// Esse campo informa as configurações do modo agendamento nas opções do conteudo customizado
            /// </summary>
            public OpcoesAgendamento OpcoesAgendamento { get; set; }

            /// <summary>
            /// Esse campo informa se esse conteudo customizado do tipo Histórico de Senha deve exibir o horário de chegada dos tickets
            /// Na página Configurações customizadas -> Configurações avançadas -> Configurações do Histórico de Senha -> Ocultar Horário
            /// </summary>
            public bool OcultarHorarioHistorico { get; set; }

            /// <summary>
            /// Esse campo informa a quantidade de colunas que o conteudo customizado do tipo Histórico de Senha deve exibir no Histórico de Senha
            /// Na página Configurações customizadas -> Configurações avançadas -> Configurações do Histórico de Senha -> Nr. de colunas
            /// </summary>
            public int NrColunasHistorico { get; set; }

            /// <summary>
            /// Esse campo informa a qual será a cor de fundo do conteudo customizado
            /// Na página Configurações customizadas -> Configurações avançadas -> Rodapé de histórico de senha -> Configurar marquee
            /// </summary>
            public int CorFundo { get; set; }

            /// <summary>
            /// Esse campo informa a qual será a cor de fundo alternada do conteudo customizado
            /// Na página Configurações customizadas -> Configurações avançadas -> Rodapé de histórico de senha -> Configurar marquee
            /// </summary>
            public int CorFundoAlternado { get; set; }

            /// <summary>
            /// Esse campo informa se esse conteudo customizado deve exibir o pop-up de zona única
            /// Na página Configurações customizadas -> Configurações avançadas -> Opções de pop-up -> Zonas de Atendimento
            /// </summary>
            public bool ExibePopupZonaUnica { get; set; }

            public int ZonaUnicaSelecionada { get; set; }
            /// <summary>
            /// Esse campo informa se esse conteudo customizado deve exibir somente senhas de um tipo específico no Histórico de Senha
            /// Na página Configurações customizadas -> Configurações avançadas -> Configurações do histórico de senha -> Tipo de senha
            /// </summary>
            public bool HabilitaExibicaoTipoEspecificoDeSenha { get; set; }

            /// <summary>
            /// Esse campo informa o id do tipo de senha específico que esse conteudo customizado deve exibir no Histórico de Senha
            /// na página Configurações customizadas -> Configurações avançadas -> Configurações do histórico de senha -> Tipo de senha
            /// </summary>
            public int TipoDeSenhaParaSerExibido { get; set; }

            /// <summary>
            /// Esse campo informa o prefixo do tipo de senha especifico que esse conteudo customizado deve exibir no Histórico de Senha
            /// na página Configurações customizadas -> Configurações avançadas -> Configurações do histórico de senha -> Tipo de senha
            /// </summary>

            public string PrefixoTipoEspecificoSenha { get; set; }
            



        }

    }
}
