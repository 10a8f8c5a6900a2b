/*
 * Bundles integer tags for the captions and messages of a log form, one field per text; as a
 * struct, every field starts at 0 and assigning it makes an independent copy, so changing a copy
 * leaves the original's tags as they were.
 */
namespace Alnolor.Componentes.Logger
{
    public struct TraducaoCampos
    {
        public int TagForm;

        /// <summary>
        /// Each TagGrp field tags a group and its suffixed siblings tag that group's options, e.g.
        /// TagGrpData with _Todos, _DataInicial and _Datafinal.
        /// </summary>
        public int TagGrpFiltroInf;
        public int TagGrpFiltroInf_Inicio;
        public int TagGrpFiltroInf_Meio;
        public int TagGrpFiltroInf_Fim;

        public int TagGrpData;
        public int TagGrpData_Todos;
        public int TagGrpData_DataInicial;
        public int TagGrpData_Datafinal;

        public int TagGrpPerif;
        public int TagGrpPerif_Todos;
        public int TagGrpPerif_Selecione;

        public int TagGrid_colInformacao;
        public int TagGrid_colData;
        public int TagGrid_colCategoria;

        public int TagDetalhesLog;
        public int TagCodigo;
        public int TagPeriferico;
        public int TagUsuario;
        public int TagReferencia;

        public int TagCategoria;
        public int TagInformacoes;
        public int TagData;

        public int TagBotaoSair;
        public int TagBotaoConsultar;

        public int TagLimiteRegistrosLadoEsquerdo;
        public int TagLimiteRegistrosLadoDireito;

        public int TagMsgDataInvalida;

        public int TagNomeAplicacao;
        public int TagVersaoAplicacao;
    }
}
