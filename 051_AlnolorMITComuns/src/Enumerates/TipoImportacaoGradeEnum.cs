/*
 * Import choices for grades and media: new, replace, or naoImportar.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum TipoImportacaoGradeEnum
    {
        novaGrade = 0,
        substituirGrade = 1,
        novaMidia = 2,
        substituirMidia = 3,
        naoImportar = 4
    }
}
