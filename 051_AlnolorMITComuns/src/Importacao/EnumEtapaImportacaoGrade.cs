/*
 * Steps of a grade import, each with a progress text in its Description. Values rise with each
 * step: 5, then 10 to 120 by tens, then 140, so comparing two steps by value follows their
 * declaration order.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Importacao
{
    public enum EnumEtapaImportacaoGrade
    {
        [Description("Inicializando importação")]
        InicializaImportacao = 5,
        [Description("Descompactando Arquivo")]
        DescompactaArquivo = 10,
        [Description("Verificando Conteúdo")]
        ValidaConteudo = 20,
        [Description("Importando Mídias")]
        ImportaMidia = 30,
        [Description("Importando Notícias")]
        ImportaNoticia = 40,
        [Description("Importando Tabela de Preço")]
        ImportaTabelaPreco = 50,
        [Description("Importando conteúdo web")]
        ImportaConteudoWeb = 60,
        [Description("Importando dados da grade")]
        ImportaDadosGrade = 70,
        [Description("Associando conteúdo")]
        ImportaConteudoGrade = 80,
        [Description("Importando dados de departamento")]
        ImportaDepartamento = 90,
        [Description("Importando dados de notícia")]
        ImportaNoticiaZ = 100,
        [Description("Importando dados de mídia")]
        ImportaMidiaZ = 110,
        [Description("Importando dados de cartaz")]
        ImportaCartaz = 120,
        /// <summary>
        /// FinalizaImportacao is 140, and no member has the value 130.
        /// </summary>
        [Description("Fim Importação")]
        FinalizaImportacao = 140
    }
}
