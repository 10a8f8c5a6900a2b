/*
 * Extends BaseTO with an integer PontoDeControleSequencial and a string Sinotico, and carries no
 * serialization attributes, unlike the VO classes.
 */
namespace cloud.zalvivik.Guardian.Shared
{
    public class PerifericoTO : BaseTO
    {
        private int pontoDeControleSequencial;
        private string sinotico;

        public PerifericoTO()
        {
        }

        public int PontoDeControleSequencial { get => pontoDeControleSequencial; set => pontoDeControleSequencial = value; }

        public string Sinotico { get => sinotico; set => sinotico = value; }
    }
}
