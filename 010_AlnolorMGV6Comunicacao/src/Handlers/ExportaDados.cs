/*
 * Declares a delegate type that receives a sender and a DadosExportacao argument.
 */
namespace Alnolor.MGV6.Comunicacao.Handlers
{
    public delegate void ExportaDadosHandler(object sender, DadosExportacao e);
}
