namespace Alnolor.Componentes.AuditoriaAlnolor
{
    /// <summary>
    /// Classe base para obtenção dos dados para auditoria do objeto.
    /// </summary>
    public abstract class DadosAuditoriaVO
    {
        /// <summary>
        /// Starts empty, so an entry with no Tag set has an empty translated name.
        /// </summary>
        private string nomeTraduzido = string.Empty;
        private int tag;
        private bool atributoTipoLista;
        private bool atributoClasse;
        private bool auditaAtributoListaETipoComplexo;

        /// <summary>
        /// Recupera o Tag associado ao objeto auditado.
        /// </summary>
        public int Tag
        {
            get => tag;
            set
            {
                // Setting Tag also overwrites the translated name with the tag's number as text,
                // so set NomeTraduzido after Tag or it is lost. For example, Tag = 12 makes
                // NomeTraduzido "12".
                nomeTraduzido = value.ToString();
                tag = value;
            }
        }

        /// <summary>
        /// Recupera o Nome traduzido do objeto auditado.
        /// </summary>
        public string NomeTraduzido { get => nomeTraduzido; set => nomeTraduzido = value; }

        /// <summary>
        /// Atributo indicando se o valor da propriedade auditada é do tipo lista.
        /// </summary>
        public bool AtributoTipoLista { get => atributoTipoLista; set => atributoTipoLista = value; }

        /// <summary>
        /// Atributo indicando se o valor da propriedade auditada é do tipo complexo.
        /// </summary>
        public bool AtributoClasse { get => atributoClasse; set => atributoClasse = value; }

        /// <summary>
        /// Atributo indicando se o atributo lista e o tipo complexo devem ser auditados
        /// </summary>
        public bool AuditaAtributoListaETipoComplexo { get => auditaAtributoListaETipoComplexo; set => auditaAtributoListaETipoComplexo = value; }
    }
}
