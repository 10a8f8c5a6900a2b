/*
 * Message source tags stored as character codes: Guardian is 'G' (71), MCA is 'M' (77).
 */
namespace Alnolor.Componentes.MCA
{
    public enum GeradorMensagem
    {
        Guardian = (int)'G',
        MCA = (int)'M'
    }
}
