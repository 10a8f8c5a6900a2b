/*
 * Import steps numbered 0 to 8 in declaration order.
 */
using System.ComponentModel;

namespace Alnolor.MIT.Comuns.Enumerates {

	/// <summary>
	/// ImportaConfiguracao is 0 and the default; each member's Description gives its display label.
	/// </summary>
	public enum EnumOrdemDeSincronizacao {

		[Description("Configuração de Senha Digital")]
		ImportaConfiguracao,
        [Description("Mídia")]
        ImportaMidia,
        [Description("Departamento")]
        ImportaDepartamento,
        [Description("Item")]
        ImportaItem,
        [Description("Cartaz")]
        ImportaCartaz,
        [Description("Tabela")]
        ImportaTabela,
        [Description("Notícia")]
        ImportaNoticias,
        [Description("Conteúdo Web")]
        ImportaConteudoWEB,
        [Description("Grade")]
        ImportaGrades
    }
}
