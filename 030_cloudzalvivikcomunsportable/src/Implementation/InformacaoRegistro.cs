/*
 * Ties a record Id to whether its update succeeded, plus an error text. Until assigned, these read
 * 0, false and null.
 */
namespace cloud.zalvivik.comuns.portable.Implementation
{
    public class InformacaoRegistro
    {
        public InformacaoRegistro() { }
        public int Id { get; set; }
        public bool SucessoAtualizacao { get; set; }
        public string Erro { get; set; }
    }
}
