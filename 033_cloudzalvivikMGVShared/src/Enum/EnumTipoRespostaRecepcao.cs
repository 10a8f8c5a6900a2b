/*
 * Response codes for data received from scales. Each value is a multiple of 16, so its low four
 * bits are zero, and no two members share a value.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    public enum EnumTipoRespostaRecepcao
    {
        Recebe_Acumulados_Novo = 160,
        Recebe_Acumulado_Geral_Novo = 224,
        Recebe_Acumulado_Geral_Limpa_Novo = 208,
        Recebe_Status_Banco_Balanca_Novo = 176,
        Recebe_Status_Banco_Balanca_Flex_Novo = 240,
        Recebe_Status_Versao_Balanca_Novo = 192,
        Recebe_Transacoes_Hora_Novo = 144,
        Recebe_Etiquetas_Hora_Novo = 128,
        Recebe_Sobrecargas_Zalvivik5_Plus = 32,
        Recebe_Peso_Medio_Novo = 96,
        Recebe_Log_Novo = 80,
    }
}
