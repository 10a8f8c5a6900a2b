/*
 * Pairs an equipment serial number with raw JSON content held as a string.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class ResultadoEquipConsultaTO
    {
        public int NumSerieEquip { get; set; }
        public string JsonConteudo { get; set; }
    }
}
