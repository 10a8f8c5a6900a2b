/*
 * Alert delivery channels valued 0 to 4, with Nenhum set apart at 99.
 */
namespace cloud.zalvivik.comuns.Enums
{
    public enum EnumTipoEnvioAlertas
    {
        SMS = 0,
        WhatsApp = 1,
        PushNotification = 2,
        Email = 3,
        ChamadasApiAzureRead = 4,

        Nenhum = 99,
    }
}
