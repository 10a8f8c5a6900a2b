using Alnolor.MGV6.Formularios.Controles.Enums;
using Alnolor.MGV6.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos comuns aos campos de controle.
    /// </summary>
    public class CampoVO
    {
        /// <summary>
        /// Fields start empty or zero, so a campo element that omits a property keeps these
        /// defaults.
        /// </summary>
        private string FDescricao = string.Empty;
        private int FTag = 0;
        private int FTagErro = 0;
        private string FNomeCampo = string.Empty;
        private string FNomeCampoValor = string.Empty;
        private int FTamanhoMaximo;
        private PresetProvedorValidacaoEnum FPreset = PresetProvedorValidacaoEnum.Nenhum;
        private string FExpressaoRegular = string.Empty;
        private AbstractProvedorValidacao FProvedorDeValiacao = null;
        private ComparadoresEnum FComparador = ComparadoresEnum.Igual;
        private TipoCampoVO FTipoCampo = null;
        private PermiteTeclasAtalhoEnum FPermiteTeclasAtalho;
        /// <summary>
        /// PesquisaMostraEnum.PesquisaEMostra is the value for fields whose XML has no
        /// pesquisaMostra element.
        /// </summary>
        public PesquisaMostraEnum FPesquisaMostra = PesquisaMostraEnum.PesquisaEMostra;
        private PermiteCampoObrigatorioEnum FPermiteCampoObrigatorio;

        /// <summary>
        /// Descrição do campo.
        /// </summary>
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// tag do campo.
        /// </summary>
        public int Tag
        {
            get { return FTag; }
            set { FTag = value; }
        }

        /// <summary>
        /// codigo de erro.
        /// </summary>
        public int TagErro
        {
            get { return FTagErro; }
            set { FTagErro = value; }
        }

        /// <summary>
        /// Nome do campo.
        /// </summary>
        public string NomeCampo
        {
            get { return FNomeCampo; }
            set { FNomeCampo = value; }
        }

        /// <summary>
        /// Nome do campo que armazena o valor do campo de pesquisa (Ex: Pesquisa de produto aonde é necessário retorna o id do produto).
        /// </summary>
        public string NomeCampoValor
        {
            get 
            {
                // Both null and "" count as unset, so assigning "" also restores the fallback to
                // NomeCampo.
                if (string.IsNullOrEmpty(FNomeCampoValor))
                    return NomeCampo;
                else
                    return FNomeCampoValor; 
            }
            set { FNomeCampoValor = value; }
        }

        /// <summary>
        /// Preset que define remove espaço, permite apenas texto em formato de moeda em reais, decimal, datas, time e telefone
        /// </summary>
        public PresetProvedorValidacaoEnum Preset
        {
            get { return FPreset; }
            set { FPreset = value; }
        }

        /// <summary>
        /// Expressao Regular que filtra os caracteres que podem ser digitados no campo.
        /// </summary>
        public string ExpressaoRegular
        {
            get { return FExpressaoRegular; }
            set { FExpressaoRegular = value; }
        }

        /// <summary>
        /// Provedor que valida e propociona uma experiencia maior na edição.
        /// </summary>
        public AbstractProvedorValidacao ProvedorValidacao
        {
            get { return FProvedorDeValiacao; }
            set { FProvedorDeValiacao = value; }
        }

        /// <summary>
        /// Tipo de comparação na pesquisa. (between, maior, menor, diferente, igual,like .
        /// </summary>
        public ComparadoresEnum Comparador
        {
            get { return FComparador; }
            set { FComparador = value; }
        }

        /// <summary>
        /// Tamanho máximo do campo.
        /// </summary>
        public int TamanhoMaximo
        {
            get { return FTamanhoMaximo; }
            set { FTamanhoMaximo = value; }
        }

        /// <summary>
        /// informa qual é o tipo do campo e quais os valores sao permitidos.
        /// </summary>
        public TipoCampoVO TipoCampo
        {
            get { return FTipoCampo; }
            set { FTipoCampo = value; }
        }

        /// <summary>
        /// Informa quais pesquisa/mostra o campo preenche (Pesquisa multipla).
        /// </summary>
        public PesquisaMostraEnum PesquisaMostra
        {
            get { return FPesquisaMostra; }
            set { FPesquisaMostra = value; }
        }

        /// <summary>
        /// Permite que o campo processe teclas de atalho das telas.
        /// </summary>
        public PermiteTeclasAtalhoEnum PermiteTeclasAtalho
        {
            get { return FPermiteTeclasAtalho; }
            set { FPermiteTeclasAtalho = value; }
        }

        /// <summary>
        /// Informa se o campo é de preenchimento obrigatório.
        /// </summary>
        public PermiteCampoObrigatorioEnum PermiteCampoObrigatorio
        {
            get { return FPermiteCampoObrigatorio; }
            set { FPermiteCampoObrigatorio = value; }
        }

        /// <summary>
        /// Sobreescreve o toString para mostrar a descrição do campo.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return FDescricao;
        }
    }
}
