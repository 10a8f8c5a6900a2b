namespace cloud.zalvivik.comuns.portable.TO.Chatbot.EnderecoTransporte
{
    /// <summary>
    /// Erro na geração da geolocalização de um endereço de transporte (FormularioCadastroEnderecoTransporteTO).
    /// </summary>
    public class ChatBotGeolocalizacaoErroTO
    {
    }
}
