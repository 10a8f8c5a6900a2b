/*
 * Four auto-properties, CaminhoneiroSequencial, Nome, PlacaVeiculo and PlacaCarreta, stored as
 * given with no validation.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class DadosPlaca
    {
        public int CaminhoneiroSequencial { get; set; }

        public string Nome { get; set; }

        public string PlacaVeiculo { get; set; }

        public string PlacaCarreta { get; set; }
    }
}
