/*
 * Contract for a result carrying a settable string code and message.
 */
namespace Alnolor.MGV7.Comuns.EntidadesImportacao
{
    public interface IERetorno
    {
        string Codigo { get; set; }
        string Msg { get; set; }
    }
}
