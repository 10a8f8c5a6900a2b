/*
 * Names two kinds of bot message; Resposta comes first, so it is the default value.
 */
namespace PRIRALIX.Izix.WindowsForms.UserControls
{
    public enum EnumTipoMensagemBot
    {
        Resposta,
        Mensagem
    }
}
