/*
 * Collects fixed Portuguese alert texts, grouped by product area: loads, device errors, backups,
 * subscriptions, contracts, weighing limits, expiry warnings and test messages. Each text uses
 * positional placeholders {0}, {1} and so on. When the text is filled with string.Format,
 * arguments must come in the listed order, and there must be at least one more argument than the
 * highest index. Fewer arguments make string.Format throw a FormatException, and extra ones are
 * ignored. Being const, the texts are compiled into callers.
 */
using System.Text.Json.Serialization;

namespace cloud.zalvivik.comuns.Constantes
{
    public class WhatsAppTemplates
    {
        #region MGV Cloud

        /// <summary>
        /// Needs eight arguments, {0} through {7}: subscription, store, succeeded and failed lists,
        /// load type, start, end, and duration in seconds, so a load from 10:00:00 to 10:00:45
        /// passes 45 as {7}.
        /// </summary>
        public const string MGV_CLOUD_COMUNICACAO = "Esse é um alerta da Alnolor do Brasil - MGV Cloud de carga para a assinatura {0}, loja {1}. Balança(s) que receberam com sucesso: {2}. Balança(s) que receberam com falha: {3}. Tipo de Carga: {4}. A carga teve início em {5} e fim em {6}, com a duração de {7} segundos.";
        public const string MGV_CLOUD_FALHA_CONEXAO = "Esse é um alerta da Alnolor do Brasil – MGV Cloud para a assinatura {0}. Ocorreram {1} erros no seu dispositivo {2}.";
        /// <summary>
        /// Four arguments. {3} comes after the final colon with nothing following it, so the value
        /// passed there ends the message.
        /// </summary>
        public const string MGV_CLOUD_MODULO_PESAGEM = "Esse é um alerta da Alnolor do Brasil - MGV Cloud - Sistema de Gerenciamento de Gôndolas da assinatura {0} e loja {1}. Há módulos de pesagem que se encontram em {2}. Acompanhe no item de monitoramento MGV Cloud - Gerenciador por Módulo de Pesagem: {3}";

        #endregion
        #region Guardian Cloud

        public const string GUARDIAN_CLOUD_HISTORICO_PESAGEM = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O alerta {1} foi disparado no ponto de controle {2}, periférico {3}.";
        /// <summary>
        /// Six arguments: subscription, organization, control point and time, then minimum and
        /// maximum weight in {4} and {5}.
        /// </summary>
        public const string GUARDIAN_CLOUD_PASSAGEM_NAO_IDENTIFICADA = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}, da organizacao {1}. Uma passagem sem identificação foi registrada no ponto de controle {2}, às {3}. Com peso mínimo de {4} e máximo de {5}.";
        public const string GUARDIAN_CLOUD_ALERTAS_GERAIS = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O alerta {1} foi disparado no ponto de controle {2}.";
        /// <summary>
        /// This template and the change template below take the same five arguments in the same
        /// order, so one argument list serves both; only the verb differs.
        /// </summary>
        public const string GUARDIAN_CLOUD_ALERTAS_PRE_CADASTRO_INCLUSAO = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1} foi gerado. O veículo {2} tem data de previsão de chegada em {3}. Mais informações acesse {4}";
        public const string GUARDIAN_CLOUD_ALERTAS_ALTERACAO = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1} foi alterado. O veículo {2} tem data de previsão de chegada em {3}. Mais informações acesse {4}";
        /// <summary>
        /// Takes four arguments rather than five. With no arrival date, the link moves from {4} to
        /// {3}.
        /// </summary>
        public const string GUARDIAN_CLOUD_ALERTAS_PRE_CADASTRO_EXCLUSAO = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1}, realizado para o veículo {2}, foi excluído. Mais informações acesse {3}";
        public const string GUARDIAN_CLOUD_ALERTAS_RECEBIMENTO_TICKET_AGUARDANDO_LIBERACAO = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O ticket {1} da placa {2} se encontra no estado {3}. Favor tomar ação para sua liberação. Mais informações acesse {4}";
        /// <summary>
        /// Only one argument, the download link in {0}. Unlike most templates here, no subscription
        /// is named.
        /// </summary>
        public const string GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_IDENTIFICACAO = "Esse é um alerta da Alnolor do Brasil - Guardian Cloud. Foi gerado um ticket para sua identificação ao chegar à empresa. Utilize o link {0} para fazer o download do(s) arquivo(s) enviado(s).";
        /// <summary>
        /// {3} follows the colon with no space, so the value passed there is joined directly to the
        /// text.
        /// </summary>
        public const string GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_MOTORISTA = "Esse é um alerta da Alnolor do Brasil – Guardian Cloud. Para a assinatura {0}. Foi gerado o ticket {1}, para o motorista {2}. Segue o arquivo:{3}";

        #endregion
        #region LMP

        public const string LMP_CONSULTA_CLIENTE = "Prezado, esse é um alerta da Alnolor do Brasil sobre o LMP. A assinatura {0} - da organização {1}, não recebe consultas no LMP há mais de {2} dia(s). A licença expira em {3} dia(s). Entre em contato com o administrador.";
        /// <summary>
        /// Seven arguments. {0} to {2} match the client-facing version above, and {3} to {6} add
        /// customer, contract, license and expiry details.
        /// </summary>
        public const string LMP_CONSULTA_COLABORADOR = "Prezado, esse é um alerta da Alnolor do Brasil sobre o LMP. A assinatura {0} - da organização {1}, não recebe consultas no LMP há mais de {2} dia(s). As informações do cliente são: Cliente SAP {3} e Contrato SAP {4}. A licença contratada é {5}, e sua expiração em {6}. Entre em contato com o cliente para verificar o motivo da falta de conectividade.";
        /// <summary>
        /// All three backup texts take the subscription in {0}. The overdue text takes a day count
        /// in {1}, the failure text takes the failure description in {1}, and the success text
        /// takes no second argument.
        /// </summary>
        public const string LMP_BACKUP = "Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup não está sendo executado há mais de {1} dia(s).";
        public const string LMP_SUCESSO_BACKUP = "Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup foi executado com sucesso.";
        public const string LMP_FALHA_BACKUP = "Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup foi executado com falha. Descrição da falha: {1}.";

        #endregion
        #region SPAR Cloud

        public const string SPAR_ALERTA_ASSINATURA = "Esse é um alerta da Alnolor do Brasil -  SPAR Cloud, para a assinatura {0}.";
        public const string SPAR_ALERTA_ASSINATURA_POSTO = "Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado no posto {2}.";

        /// <summary>
        /// These three connection texts and the two communication-failure texts after them have no
        /// alert header naming the subscription, unlike the surrounding texts.
        /// </summary>
        public const string SPAR_ULTIMA_CONEXAO_POSTO = "A última conexão com o posto {0} foi em {1}.";
        public const string SPAR_ULTIMA_CONEXAO_ANTT = "A última conexão com a ANTT foi em {0}.";
        public const string SPAR_ULTIMA_CONEXAO_WEB_SERVICE = "A última conexão com a integração WebService foi em {0}.";

        /// <summary>
        /// Both failure texts take three arguments: a weighing or escape identifier, the plate,
        /// then the error detail.
        /// </summary>
        public const string SPAR_FALHA_ANTT_PESAGEM = "Falha de Comunicação com a ANTT - Sistema entrou em falha de comunicação ao tentar registrar pesagem {0}, placa {1}, erro: {2}.";
        public const string SPAR_FALHA_ANTT_INTEGRACAO_FUGA = "Falha de Comunicação com a ANTT - Iniciou falha de comunicação ao tentar registrar resultado da integração da fuga {0}, placa {1}: {2}.";

        public const string SPAR_COMUNICACAO_ANTT_VOLTOU = "Esse é um alerta do SPAR Cloud, para a assinatura {0}. Sistema voltou a comunicação com o serviço da ANTT.";

        #endregion

        #region Generico

        public const string SPAR_ALERTA_PADRAO_COM_ASSINATURA = "Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado.";
        /// <summary>
        /// Has the same text and the same three arguments as SPAR_ALERTA_ASSINATURA_POSTO.
        /// </summary>
        public const string SPAR_ALERTA_PADRAO_ASSINATURA_E_POSTO = "Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado no posto {2}.";

        #endregion
        #region Teste

        public const string TESTE_ENVIO_DE_MENSAGENS = "Bem-vindo à FenleLor, uma solução da Alnolor do Brasil! Você acabou de fazer um teste em sua assinatura {0}, da organização {1}. Esta mensagem também será descontada de seu plano.";
        /// <summary>
        /// Has no placeholders, so any arguments are ignored. Literal braces added here would be
        /// read as placeholders by string.Format unless they are doubled.
        /// </summary>
        public const string TESTE_ENVIO_DE_MENSAGENS_GENERICO = "Bem-vindo à FenleLor, uma solução da Alnolor do Brasil! Você acabou de fazer um teste de SMS.";

        #endregion
        #region Health

        /// <summary>
        /// Six arguments: resource, environment, classification, severity, then first and last
        /// occurrence times.
        /// </summary>
        public const string HEALTH_OCORRENCIA = "Alerta da Alnolor do Brasil - FenleLor Health, para o recurso {0}, no ambiente de {1}. Classificação da ocorrência: {2} – gravidade: {3}. A primeira ocorrência ocorreu em {4} e a última em {5}.";

        #endregion
        #region Assinaturas
        public const string ASSINATURA_CHAVE_BLOQUEADA = "Este é um alerta Alnolor Brasil - A sua assinatura {0} está com a chave bloqueada.";
        /// <summary>
        /// {0} is the licence and {1} the number of days until the key may be blocked.
        /// </summary>
        public const string ASSINATURA_BLOQUEIO_AUTOMATICO_CHAVE = "Este é um alerta da Alnolor do Brasil - O licenciamento {0} poderá ter a sua chave bloqueada em {1} dia(s).";
        /// <summary>
        /// The argument order is the reverse of the other subscription texts. {0} is the day count
        /// and {1} the subscription, so (5, "A1") says 5 days remain for subscription A1.
        /// </summary>
        public const string ASSINATURA_A_VENCER = "Este é um alerta Alnolor Brasil - Faltam {0} dias para a sua assinatura {1} vencer.";
        public const string ASSINATURA_VENCIDA = "Este é um alerta Alnolor Brasil - Sua assinatura {0} venceu.";
        #endregion
        #region Contratos
        public const string CONTRATO_ASSINATURA_A_VENCER = "Este é um alerta Alnolor Brasil - O seu contrato da assinatura {0} está próximo do vencimento.";
        public const string CONTRATO_ASSINATURA_VENCIDO = "Este é um alerta Alnolor Brasil - O seu contrato da assinatura {0} venceu.";
        #endregion

        #region Portal Indústria 4.0

        /// <summary>
        /// Same shape as the MGV device-error text: subscription, error count, device.
        /// </summary>
        public const string INDUSTRIA_FALHA_CONEXAO = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0 para a assinatura {0}. Ocorreram {1} erros no seu dispositivo {2}.";
        /// <summary>
        /// {2} is a number of days with no data sent.
        /// </summary>
        public const string INDUSTRIA_FALTA_ENVIO_DADOS = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0 para a assinatura {0} da organização {1}. Não há registros de envio de dados para a nuvem há {2} dias.";
        public const string INDUSTRIA_SOBRECARGA = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve sua sobrecarga acionada.";
        /// <summary>
        /// Both limit texts take the device in {0} and the value reached in {1}.
        /// </summary>
        public const string INDUSTRIA_LIMITE_INFERIOR = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve seu limite inferior de peso atingido. Valor atingido: {1}.";
        public const string INDUSTRIA_LIMITE_SUPERIOR = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve seu limite superior de peso atingido. Valor atingido: {1}.";

        #region Vencimentos

        /// <summary>
        /// Expiry texts come in threes: upcoming, expired, and expired some days ago. The upcoming
        /// form takes days in {0} and the device in {1}, while the days-ago form takes the device
        /// first. Swapping the arguments puts the device name where the day count belongs.
        /// </summary>
        public const string INDUSTRIA_AJUSTE_INDICACAO_A_VENCER = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. Faltam {0} dias para o vencimento do ajuste de indicação do dispositivo {1}.";
        public const string INDUSTRIA_AJUSTE_INDICACAO_VENCEU = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O ajuste de indicação do dispositivo {0} venceu.";
        public const string INDUSTRIA_AJUSTE_INDICACAO_VENCIDO = "Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O ajuste de indicação do dispositivo {0} venceu há {1} dias.";

        /// <summary>
        /// Follows the same three-step pattern and the same argument swap as the calibration texts
        /// above.
        /// </summary>
        public const string INDUSTRIA_VALIDADE_CASTANHA_A_VENCER = "Esse é um alerta da Alnolor do Brasil – Portal Indústria. Faltam {0} dias para a validade da castanha do dispositivo {1} vencer.";
        public const string INDUSTRIA_VALIDADE_CASTANHA_VENCEU = "Esse é um alerta da Alnolor do Brasil – Portal Indústria. A validade da castanha do dispositivo {0} venceu.";
        /// <summary>
        /// Device in {0}, days since expiry in {1}.
        /// </summary>
        public const string INDUSTRIA_VALIDADE_CASTANHA_VENCIDO = "Esse é um alerta da Alnolor do Brasil – Portal Indústria. A validade da castanha do dispositivo {0} venceu há {1} dias.";

        #endregion

        #endregion

    }
}
