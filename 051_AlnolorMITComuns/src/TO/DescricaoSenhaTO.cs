/*
 * Plain holder of three description strings: normal, preferential and preferential-plus.
 */
namespace Alnolor.MIT.Comuns.TO
{
    public class DescricaoSenhaTO
    {
        public string DescricaoNormal { get; set; }
        public string DescricaoPreferencial { get; set; }
        public string DescricaoPreferencialMais { get; set; }
    }
}
