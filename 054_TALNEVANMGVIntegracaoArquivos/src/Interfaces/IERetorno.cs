/*
 * Contract for a result that carries a code and a message, both as strings.
 */
namespace TALNEVAN.MGV.Integracao.Arquivos.Interfaces
{
    public interface IERetorno
    {
        string Codigo { get; set; }
        string Msg { get; set; }        
    }
}
