/*
 * Catalogues outbound alert messages as enum members. Each member ties a numeric code to a message
 * text in its Description attribute and to a template identifier in its ContentTemplateSid
 * attribute. The numbered placeholders in each text mark the values a sender must supply, and they
 * must be supplied in placeholder order. Codes sit in blocks of one hundred: 1–4, 100–110,
 * 200–204, 300–309, 400–408 and 500–510. Every value is explicit, so the numbers do not depend on
 * member order. Only TESTE_ENVIO_DE_MENSAGENS and TESTE_ENVIO_DE_MENSAGENS_GENERICO also carry a
 * TraducaoTag.
 */
using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Attributes;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// A new member should take an unused number inside its block. Reusing or renumbering a value
    /// changes which member a given number maps to.
    /// </summary>
    public enum EnumWhatsAppTemplates
    {
        /// <summary>
        /// Takes eight values, {0} to {7}, in this order: subscription, store, scales that received
        /// successfully, scales that failed, load type, start, end, and duration in seconds. If the
        /// text goes through string.Format with only seven arguments, {7} has no argument and the
        /// call throws a FormatException.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - MGV Cloud de carga para a assinatura {0}, loja {1}. Balança(s) que receberam com sucesso: {2}. Balança(s) que receberam com falha: {3}. Tipo de Carga: {4}. A carga teve início em {5} e fim em {6}, com a duração de {7} segundos.")]
        [ContentTemplateSid("HX62c7707145ffe10c5bbee819c02da8fa")]
        MGV_CLOUD_COMUNICACAO = 1,

        /// <summary>
        /// Takes three values: {0} subscription, {1} error count and {2} device.
        /// INDUSTRIA_FALHA_CONEXAO (500) uses the same three-value sentence with different heading
        /// wording.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – MGV Cloud para a assinatura {0}. Ocorreram {1} erros no seu dispositivo {2}.")]
        [ContentTemplateSid("")]
        MGV_CLOUD_FALHA_CONEXAO = 2,

        /// <summary>
        /// Takes {0} subscription, {1} store, {2} the condition the weighing modules are in and {3}
        /// the monitoring item to follow. The sentence reads {2} as a state, not a count.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - MGV Cloud - Sistema de Gerenciamento de Gôndolas da assinatura {0} e loja {1}. Há módulos de pesagem que se encontram em {2}. Acompanhe no item de monitoramento MGV Cloud - Gerenciador por Módulo de Pesagem: {3}")]
        [ContentTemplateSid("HX5c7fecf9a475fda16195eee84eed59c7")]
        MGV_CLOUD_MODULO_PESAGEM = 3,

        /// <summary>
        /// Unlike the other members, placeholders here are written with doubled braces and numbered
        /// from 1, {{1}} to {{8}}. Through string.Format each doubled brace becomes a single brace,
        /// so the output keeps the literal markers {1} to {8} and substitutes no argument. The
        /// fields match the eight of MGV_CLOUD_COMUNICACAO.
        /// </summary>
        [Description("Esse é um alerta do MGV Cloud de carga para a assinatura {{1}}, loja {{2}}. Balança(s) que receberam com sucesso: {{3}}. Balança(s) que receberam com falha: {{4}}. Tipo de Carga: {{5}}. A carga teve início em {{6}} e fim em {{7}}, com a duração de {{8}} segundos.")]
        [ContentTemplateSid("HX78e92b99dd00835147a0f8f14707e0b6")]
        MGV_CLOUD_CARGA_SUCESSO_E_FALHA = 4,


        // Guardian Cloud
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O alerta {1} foi disparado no ponto de controle {2}, periférico {3}.")]
        [ContentTemplateSid("HX096230a632ab5a06305fe0637070803c")]
        GUARDIAN_CLOUD_HISTORICO_PESAGEM = 100,

        /// <summary>
        /// GUARDIAN_CLOUD_HISTORICO_PESAGEM, just above, takes four values: subscription, alert,
        /// control point and peripheral. This member takes six: {0} subscription, {1} organisation,
        /// {2} control point, {3} time, {4} minimum weight and {5} maximum weight.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}, da organizacao {1}. Uma passagem sem identificação foi registrada no ponto de controle {2}, às {3}. Com peso mínimo de {4} e máximo de {5}.")]
        [ContentTemplateSid("")]
        GUARDIAN_CLOUD_PASSAGEM_NAO_IDENTIFICADA = 101,

        /// <summary>
        /// Same sentence as GUARDIAN_CLOUD_HISTORICO_PESAGEM without the peripheral, so it takes
        /// three values, {0} to {2}.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O alerta {1} foi disparado no ponto de controle {2}.")]
        [ContentTemplateSid("HX5cc00ade5d2ed5089c3935e9de728552")]
        GUARDIAN_CLOUD_ALERTAS_GERAIS = 102,

        /// <summary>
        /// Takes {0} subscription, {1} pre-registration protocol, {2} vehicle, {3} expected arrival
        /// date and {4} where to find more information.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1} foi gerado. O veículo {2} tem data de previsão de chegada em {3}. Mais informações acesse {4}")]
        [ContentTemplateSid("HXd0ee260ca6d20c5644089c8404860842")]
        GUARDIAN_CLOUD_ALERTAS_PRE_CADASTRO_INCLUSAO = 103,

        /// <summary>
        /// Same five-placeholder layout as the inclusion member 103; only the verb changes. Both
        /// can be filled from the same argument list.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1} foi alterado. O veículo {2} tem data de previsão de chegada em {3}. Mais informações acesse {4}")]
        [ContentTemplateSid("HXc7b196d6d82a5d9f269542352110ff01")]
        GUARDIAN_CLOUD_ALERTAS_ALTERACAO = 104,

        /// <summary>
        /// The arrival date is dropped, so the order shifts: {0} subscription, {1} protocol, {2}
        /// vehicle, {3} more-information reference. Passing the five-value list used for 103 or 104
        /// would print the arrival date where the reference belongs, because args[3] is the date.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O Protocolo de Pré-Cadastro {1}, realizado para o veículo {2}, foi excluído. Mais informações acesse {3}")]
        [ContentTemplateSid("HXc62aa3bad8cac6e09f2519de46f03230")]
        GUARDIAN_CLOUD_ALERTAS_PRE_CADASTRO_EXCLUSAO = 105,

        /// <summary>
        /// Takes {0} subscription, {1} ticket, {2} plate, {3} the ticket's current state and {4}
        /// the more-information reference.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud, para a assinatura {0}. O ticket {1} da placa {2} se encontra no estado {3}. Favor tomar ação para sua liberação. Mais informações acesse {4}")]
        [ContentTemplateSid("HX2ada9bdc571b78c6ea31cf599adf6125")]
        GUARDIAN_CLOUD_ALERTAS_RECEBIMENTO_TICKET_AGUARDANDO_LIBERACAO = 106,

        /// <summary>
        /// Takes a single value, the download link {0}; no subscription appears in the text. The
        /// text matches GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_IDENTIFICACAO_IMAGEM (109) word
        /// for word. The two differ only in enum value and ContentTemplateSid, so the text alone
        /// cannot tell them apart.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud. Foi gerado um ticket para sua identificação ao chegar à empresa. Utilize o link {0} para fazer o download do(s) arquivo(s) enviado(s).")]
        [ContentTemplateSid("HXac2f34707d38238d55dd80b3dc2e5c93")]
        GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_IDENTIFICACAO_PDF = 107,

        /// <summary>
        /// Takes {0} subscription, {1} ticket, {2} driver and {3} the file offered for download.
        /// Its text matches GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_MOTORISTA_IMAGEM (110); only
        /// the value and ContentTemplateSid differ.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Guardian Cloud. Para a assinatura {0}, foi gerado o ticket {1} para o motorista {2}. Segue o arquivo: {3} disponível para download.")]
        [ContentTemplateSid("HXaf1c7a00c944c711f354edd3ecefff11")]
        GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_MOTORISTA = 108,

        /// <summary>
        /// Counterpart of 107, with the same single link placeholder {0} and its own template
        /// identifier.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - Guardian Cloud. Foi gerado um ticket para sua identificação ao chegar à empresa. Utilize o link {0} para fazer o download do(s) arquivo(s) enviado(s).")]
        [ContentTemplateSid("HX6125d94b06f5708140fb82f825615a4a")]
        GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_IDENTIFICACAO_IMAGEM = 109,

        /// <summary>
        /// Pairs with 108 the way 109 pairs with 107: the same four placeholders under a separate
        /// template identifier.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Guardian Cloud. Para a assinatura {0}, foi gerado o ticket {1} para o motorista {2}. Segue o arquivo: {3} disponível para download.")]
        [ContentTemplateSid("HX8710f2c5ac333a7fb14ad6a988fd2530")]
        GUARDIAN_CLOUD_ALERTAS_ENVIO_TICKET_PARA_MOTORISTA_IMAGEM = 110,

        // LMP
        [Description("Prezado, esse é um alerta da Alnolor do Brasil sobre o LMP. A assinatura {0} - da organização {1}, não recebe consultas no LMP há mais de {2} dia(s). A licença expira em {3} dia(s). Entre em contato com o administrador.")]
        [ContentTemplateSid("HXcca99d1a4c1338b9103002add6657b9e")]
        LMP_CONSULTA_CLIENTE = 200,

        /// <summary>
        /// LMP_CONSULTA_CLIENTE, just above, takes four values: subscription, organisation, days
        /// without queries and days until licence expiry. This member takes seven: {0}
        /// subscription, {1} organisation, {2} days without queries, {3} customer code, {4}
        /// contract code, {5} contracted licence and {6} expiry.
        /// </summary>
        [Description("Prezado, esse é um alerta da Alnolor do Brasil sobre o LMP. A assinatura {0} - da organização {1}, não recebe consultas no LMP há mais de {2} dia(s). As informações do cliente são: Cliente SAP {3} e Contrato SAP {4}. A licença contratada é {5}, e sua expiração em {6}. Entre em contato com o cliente para verificar o motivo da falta de conectividade.")]
        [ContentTemplateSid("HXb841c4b1771f526d57c3fdbc94e44c93")]
        LMP_CONSULTA_COLABORADOR = 201,

        /// <summary>
        /// Takes {0} subscription and {1} the number of days the backup has not run.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup não está sendo executado há mais de {1} dia(s).")]
        [ContentTemplateSid("HXb9190c3a354c6a9f9a8850a6719fd581")]
        LMP_BACKUP = 202,

        /// <summary>
        /// Takes only {0}, the subscription; the success text carries no further detail.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup foi executado com sucesso.")]
        [ContentTemplateSid("HX04402ac6dc45c59ac8761bc641c93d02")]
        LMP_SUCESSO_BACKUP = 203,

        /// <summary>
        /// Takes {0} subscription and {1} the failure description.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil, para a assinatura {0}. O backup foi executado com falha. Descrição da falha: {1}.")]
        [ContentTemplateSid("HX24066f702b569b2ba97d0bd2eceb5840")]
        LMP_FALHA_BACKUP = 204,

        //SPAR Cloud
        [Description("Esse é um alerta da Alnolor do Brasil -  SPAR Cloud, para a assinatura {0}.")]
        [ContentTemplateSid("")]
        SPAR_ALERTA_ASSINATURA = 300,

        /// <summary>
        /// SPAR_ALERTA_ASSINATURA, just above, takes only the subscription. This member and
        /// SPAR_ALERTA_PADRAO_ASSINATURA_E_POSTO (309) share both the text and the
        /// ContentTemplateSid, so each yields the same message from {0} subscription, {1} alert and
        /// {2} station.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado no posto {2}.")]
        [ContentTemplateSid("HX31b926915ad5bda8ef1ef8cdbdbe6d73")]
        SPAR_ALERTA_ASSINATURA_POSTO = 301,

        /// <summary>
        /// Takes {0} subscription, {1} station and {2} the time of the last connection.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. A última conexão com o posto {1} foi em {2}.")]
        [ContentTemplateSid("HX2221d46640dd8d4611ebbf456708989e")]
        SPAR_ULTIMA_CONEXAO_POSTO = 302,

        /// <summary>
        /// Takes {0} subscription and {1} the time of the last connection, with no station value.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. A última conexão com a ANTT foi em {1}.")]
        [ContentTemplateSid("HXb8036f9324830c7ffa26b18f15747881")]
        SPAR_ULTIMA_CONEXAO_ANTT = 303,

        /// <summary>
        /// Same two-value shape as 303: {0} subscription, {1} the time of the last connection.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. A última conexão com a integração WebService foi em {1}.")]
        [ContentTemplateSid("HX927748d53a525d1e5ae0322ad39c1a1a")]
        SPAR_ULTIMA_CONEXAO_WEB_SERVICE = 304,

        /// <summary>
        /// Takes {0} subscription, {1} weighing, {2} plate and {3} error text.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. Falha de Comunicação com a ANTT - Sistema entrou em falha de comunicação ao tentar registrar pesagem {1}, placa {2}, erro: {3}.")]
        [ContentTemplateSid("HX0371f7139c1d0d3b05d53783e67673fa")]
        SPAR_FALHA_ANTT_PESAGEM = 305,

        /// <summary>
        /// Same four-value shape as 305, except that {1} is an evasion record instead of a
        /// weighing.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. Falha de Comunicação com a ANTT - Iniciou falha de comunicação ao tentar registrar resultado da integração da fuga {1}, placa {2}: {3}.")]
        [ContentTemplateSid("HXae4e451eac23e835b31a21586d01026c")]
        SPAR_FALHA_ANTT_INTEGRACAO_FUGA = 306,

        /// <summary>
        /// Takes only {0}, the subscription.
        /// </summary>
        [Description("Esse é um alerta do SPAR Cloud, para a assinatura {0}. Sistema voltou a comunicação com o serviço da ANTT.")]
        [ContentTemplateSid("HX1838602ec8b32a6e02ea072c0a62bcd5")]
        SPAR_COMUNICACAO_ANTT_VOLTOU = 307,

        /// <summary>
        /// Takes {0} subscription and {1} alert; no station appears.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado.")]
        [ContentTemplateSid("HXa46f77fa1a316c442792a3c722082f4d")]
        SPAR_ALERTA_PADRAO_COM_ASSINATURA = 308,

        /// <summary>
        /// Same text and identifier as 301, so it produces the same message from the same three
        /// values.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil - SPAR Cloud, para a assinatura {0}. O alerta {1} foi disparado no posto {2}.")]
        [ContentTemplateSid("HX31b926915ad5bda8ef1ef8cdbdbe6d73")]
        SPAR_ALERTA_PADRAO_ASSINATURA_E_POSTO = 309,

        //Alertas gerais
        [Description("Bem-vindo à FenleLor, uma solução da Alnolor do Brasil! Você acabou de fazer um teste em sua assinatura {0}, da organização {1}. Esta mensagem também será descontada de seu plano.")]
        [TraducaoTag(TraducaoTags.Geral_Alerta_Teste_Descricao)]
        [ContentTemplateSid("HX3ea2ebfea085ce3c82c1481711231524")]
        TESTE_ENVIO_DE_MENSAGENS = 400,

        /// <summary>
        /// TESTE_ENVIO_DE_MENSAGENS, just above, takes {0} subscription and {1} organisation. This
        /// generic variant has no placeholders at all. Both members carry a TraducaoTag naming a
        /// translation key alongside the Description text.
        /// </summary>
        [Description("Bem-vindo à FenleLor, uma solução da Alnolor do Brasil! Você acabou de fazer um teste de SMS.")]
        [TraducaoTag(TraducaoTags.Geral_Alerta_Teste_Descricao_Generica)]
        [ContentTemplateSid("")]
        TESTE_ENVIO_DE_MENSAGENS_GENERICO = 401,

        /// <summary>
        /// Takes six values: {0} resource, {1} environment, {2} occurrence classification, {3}
        /// severity, {4} first occurrence and {5} last occurrence.
        /// </summary>
        [Description("Alerta da Alnolor do Brasil - FenleLor Health, para o recurso {0}, no ambiente de {1}. Classificação da ocorrência: {2} – gravidade: {3}. A primeira ocorrência ocorreu em {4} e a última em {5}.")]
        [ContentTemplateSid("HX06138164eb477f0ecdeaf3bec91c2c64")]
        HEALTH_OCORRENCIA = 402,

        /// <summary>
        /// Takes only {0}, the subscription whose key is blocked.
        /// </summary>
        [Description("Este é um alerta Alnolor Brasil - A sua assinatura {0} está com a chave bloqueada.")]
        [ContentTemplateSid("HX78d85b36274685b37f161efbb3a39dd5")]
        ASSINATURA_CHAVE_BLOQUEADA = 403,

        /// <summary>
        /// Takes {0} licensing and {1} the number of days until the key may be blocked.
        /// </summary>
        [Description("Este é um alerta da Alnolor do Brasil - O licenciamento {0} poderá ter a sua chave bloqueada em {1} dia(s).")]
        [ContentTemplateSid("HX99d41040ad0cc204e115b69e755b8fef")]
        ASSINATURA_BLOQUEIO_AUTOMATICO_CHAVE = 404,

        /// <summary>
        /// The order is reversed here: {0} is the day count and {1} the subscription. A call that
        /// passes (subscription, days), as the neighbouring members would suggest, prints the
        /// subscription as the number of days.
        /// </summary>
        [Description("Este é um alerta Alnolor Brasil - Faltam {0} dias para a sua assinatura {1} vencer.")]
        [ContentTemplateSid("HX06138164eb477f0ecdeaf3bec91c2c64")]
        ASSINATURA_A_VENCER = 405,

        /// <summary>
        /// Takes only {0}, the subscription.
        /// </summary>
        [Description("Este é um alerta Alnolor Brasil - Sua assinatura {0} venceu.")]
        [ContentTemplateSid("HXcdf266a6057ae24185a1ba73a3d6d9b0")]
        ASSINATURA_VENCIDA = 406,

        /// <summary>
        /// Takes only {0}; the text gives no date or day count.
        /// </summary>
        [Description("Este é um alerta Alnolor Brasil - O seu contrato da assinatura {0} está próximo do vencimento.")]
        [ContentTemplateSid("HXb5dcaab3dab9538a225ca852b7a9e050")]
        CONTRATO_ASSINATURA_A_VENCER = 407,

        /// <summary>
        /// Takes only {0}, the subscription.
        /// </summary>
        [Description("Este é um alerta Alnolor Brasil - O seu contrato da assinatura {0} venceu.")]
        [ContentTemplateSid("HX5d0f2ea43fd9c724438915e5e997cde6")]
        CONTRATO_ASSINATURA_VENCIDO = 408,

        //Iot
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0 para a assinatura {0}. Ocorreram {1} erros no seu dispositivo {2}.")]
        [ContentTemplateSid("HX0a2be2330b7cbcbaa8f48f5354f166c6")]
        INDUSTRIA_FALHA_CONEXAO = 500,

        /// <summary>
        /// INDUSTRIA_FALHA_CONEXAO, just above, takes subscription, error count and device. This
        /// member takes {0} subscription, {1} organisation and {2} the days without data sent.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0 para a assinatura {0} da organização {1}. Não há registros de envio de dados para a nuvem há {2} dias.")]
        [ContentTemplateSid("HX3b84ba0ef55c1c4ca07781e6e53e2ce6")]
        INDUSTRIA_FALTA_ENVIO_DADOS = 501,

        /// <summary>
        /// Takes only {0}, the device.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve sua sobrecarga acionada.")]
        [ContentTemplateSid("HX2e4f2fb8e4cbfa534884610af7b2fb5e")]
        INDUSTRIA_SOBRECARGA = 502,

        /// <summary>
        /// Takes {0} device and {1} the value reached.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve seu limite inferior de peso atingido. Valor atingido: {1}.")]
        [ContentTemplateSid("HX79340b07afcd8f07d9251c6233281eb2")]
        INDUSTRIA_LIMITE_INFERIOR = 503,

        /// <summary>
        /// Same shape as 503: device first, then the value reached.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O dispositivo {0} teve seu limite superior de peso atingido. Valor atingido: {1}.")]
        [ContentTemplateSid("HX1110146f081749347e6bc451ff488157")]
        INDUSTRIA_LIMITE_SUPERIOR = 504,

        /// <summary>
        /// The day count comes first here: {0} days remaining, {1} device. In 507 the device comes
        /// first.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. Faltam {0} dias para o vencimento do ajuste de indicação do dispositivo {1}.")]
        [ContentTemplateSid("HX1b4392b1058c56aa96d30c21d033512c")]
        INDUSTRIA_AJUSTE_INDICACAO_A_VENCER = 505,

        /// <summary>
        /// Takes only {0}, the device.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O ajuste de indicação do dispositivo {0} venceu.")]
        [ContentTemplateSid("HX3c4295c844ff405540085326940ec0c2")]
        INDUSTRIA_AJUSTE_INDICACAO_VENCEU = 506,

        /// <summary>
        /// Takes {0} device and {1} days since expiry. Between 505 and 507 the device moves from
        /// {1} to {0}.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria 4.0. O ajuste de indicação do dispositivo {0} venceu há {1} dias.")]
        [ContentTemplateSid("HXbfdd344ee945aee035a4095e2fb4f074")]
        INDUSTRIA_AJUSTE_INDICACAO_VENCIDO = 507,

        /// <summary>
        /// Same layout as 505: {0} days remaining, {1} device.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria. Faltam {0} dias para a validade da castanha do dispositivo {1} vencer.")]
        [ContentTemplateSid("HX62c168139dc590888667750aa739986b")]
        INDUSTRIA_VALIDADE_CASTANHA_A_VENCER = 508,

        /// <summary>
        /// Takes only {0}, the device.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria. A validade da castanha do dispositivo {0} venceu.")]
        [ContentTemplateSid("HX2bc98af7b1c2a961adc1076016012420")]
        INDUSTRIA_VALIDADE_CASTANHA_VENCEU = 509,

        /// <summary>
        /// Mirrors 507: {0} device, {1} days since expiry.
        /// </summary>
        [Description("Esse é um alerta da Alnolor do Brasil – Portal Indústria. A validade da castanha do dispositivo {0} venceu há {1} dias.")]
        [ContentTemplateSid("HXbe828737a36cc4920472dd206fb20d71")]
        INDUSTRIA_VALIDADE_CASTANHA_VENCIDO = 510,
    }
}
