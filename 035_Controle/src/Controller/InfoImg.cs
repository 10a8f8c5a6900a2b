/*
 * Carries image bytes beside a separately set TamanhoImg value.
 */
namespace Controle.Controller
{
    public class InfoImg
    {
        public byte[] Img { get; set; }
        public long TamanhoImg { get; set; }
    }
}
