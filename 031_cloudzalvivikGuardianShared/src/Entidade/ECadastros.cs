/*
 * Pairs a registration type and a publication action with an entity carried as a plain string. It
 * has no base class and no data-contract attributes, and a new instance holds each enum's zero
 * value and a null string.
 */
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ECadastros
    {
        private EnumTipoCadastro tipoCadastro;
        private EnumAcaoPublicacaoCadastro acaoPublicacaoCadastro;
        private string entidade;

        public ECadastros()
        {
        }

        public EnumTipoCadastro TipoCadastro { get => tipoCadastro; set => tipoCadastro = value; }
        public EnumAcaoPublicacaoCadastro AcaoPublicacaoCadastro { get => acaoPublicacaoCadastro; set => acaoPublicacaoCadastro = value; }
        public string Entidade { get => entidade; set => entidade = value; }
    }
}
