/*
 * Event signature that takes a sender and a DadosErroCSN810EventArgs.
 */
namespace Alnolor.Componentes.WIM.GIP
{
    public delegate void DadosErroCSN810EventHandler(object sender, DadosErroCSN810EventArgs e);
}
