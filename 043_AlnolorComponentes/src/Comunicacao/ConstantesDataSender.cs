namespace Alnolor.Componentes.Comunicacao
{
  public class ConstantesDataSender
  {
    /// <summary>
    /// Limits and timeouts for the data sender. Timeouts are in milliseconds unless the name says
    /// seconds.
    /// </summary>
    public const int TAM_MAX_FILENAME = 50;
    /// <summary>
    /// Payloads of up to this many bytes are expected to travel without fragmenting.
    /// </summary>
    public const int TAM_MAX_DADOS_NAO_FRAGMENTADOS = 300;

    //aguarda falar que todos os pacotes foram enviados antes dele mesmo fazer esta confirmação
    public const int TIMEOUT_AGUARDAR_RESP_FIM = 7000;
    //quantidade de tentativas de enviar uma mensagem que não tenha enviado nenhuma resposta de acknoledge
    public const int TENTATIVAS_ENVIO_MSG_DEFAULT = 3;
    public const int TIMEOUT_AGUARDAR_RESP_LIST = 5000;
    public const int TIMEOUT_AGUARDAR_DELETE = 10000;
    /// <summary>
    /// Marker used to stand for an empty folder.
    /// </summary>
    public const string EMPTY_FOLDER = "$EMPTY$";
    public const int TEMPO_PARA_NOTIFICAR_PROCESSAMENTO = 3000;
    public const int TIMEOUT_TESTE_CONECTIVIDADE = 3000;
    public const int TIMEOUT_TESTE_EXISTENCIA_ARQUIVO = 3000;
    public const string CHAVE_CRIPTO = "<CHAVE_CRIPTO>";

    public const int TIMEOUT_SEM_NOTIFICACAO_PROCESSAMENTO_EM_SEGUNDOS = 10;
  }
}
