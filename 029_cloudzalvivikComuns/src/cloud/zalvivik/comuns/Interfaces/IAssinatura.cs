/*
 * Declares an assembly-internal contract for a record with an id, description, active flag,
 * product id and organization id.
 */
namespace cloud.zalvivik.comuns.Interfaces
{
    internal interface IAssinatura
    {
        int Id { get; set; }
        string Descricao { get; set; }
        bool Ativo { get; set; }
        int IdProduto { get; set; }
        int IdOrganizacao { get; set; }
    }
}
