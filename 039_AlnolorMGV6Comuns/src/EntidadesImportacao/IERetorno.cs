/*
 * Code-and-message contract implemented by ERetornoExp and ERetornoImp.
 */
namespace Alnolor.MGV6.Comuns.EntidadesImportacao
{
    public interface IERetorno
    {
        string Codigo { get; set; }
        string Msg { get; set; }

    }
}
