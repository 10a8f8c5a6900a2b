/*
 * Event signature that takes a sender and a DadosProntosCSN810EventArgs.
 */
namespace Alnolor.Componentes.WIM.GIP
{
    public delegate void DadosProntosCSN810EventHandler(object sender, DadosProntosCSN810EventArgs e);
}
