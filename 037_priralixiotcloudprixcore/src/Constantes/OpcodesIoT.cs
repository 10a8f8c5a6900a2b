/*
 * Defines the short string codes that identify IoT message types, grouped first by product line
 * (BalancaPrixComercial, BalancaPrixIndustrial, GIP, MWS, SPAR, SPF, Guardian, TerminalScanAndGo)
 * and then by message category such as Maintenance, Operation, Alert, Synthetic or File. Codes are
 * one to four characters long and repeat across groups, so a code only has meaning together with
 * the group and category it travels under. Within each nested struct no two constants share a
 * value; only the top level repeats one. The one method returns the commercial-line application
 * identifiers as strings for membership checks.
 */
using System.Collections.Generic;

namespace priralix.iot.cloud.prix.core.Constantes
{
    /// <summary>
    /// Every member is const or static, so the struct needs no instance; const values are copied
    /// into calling assemblies at compile time, so changing any code here requires rebuilding every
    /// project that reads it.
    /// </summary>
    public struct OpcodesIoT
    {
        /// <summary>
        /// The top-level codes are not all distinct: FEED_BACK and KEEP_ALIVE both hold "K", so
        /// they cannot both be case labels in one switch statement, and IMAGEM ("O") equals
        /// BalancaPrixComercial.Alert.ALERTA_CRUD_BALANCA.
        /// </summary>
        public const string INVENTARIO = "I";
        // Reservado para feedback em todos para Alertas IoT
        public const string FEED_BACK = "K";
        // Reservado para KeepAlive
        public const string KEEP_ALIVE = "K";
        // Reservado para imagens
        public const string IMAGEM = "O";
        // Reservado para informaçoes de suporte
        public const string FENLELOR = "C";        

        /// <summary>
        /// Builds a new HashSet on every call, so a caller may add or remove entries without
        /// affecting later calls. Each entry is the TipoAplicacao member's integer value written
        /// with int.ToString, so an enum value of 12 becomes "12". The set uses the default
        /// ordinal, case-sensitive string comparer, so looking up "012" or " 12" would not match.
        /// If two of the four members shared a value, the set would hold fewer than four entries.
        /// </summary>
        public static HashSet<string> ObtemAplicacoesLinhaComercial()
        {
            return new HashSet<string>
            {
                ((int)TipoAplicacao.Comercial).ToString(),
                ((int)TipoAplicacao.ComercialV2).ToString(),
                ((int)TipoAplicacao.ComercialIndustria).ToString(),
                ((int)TipoAplicacao.ComercialCentralizador).ToString()
            };
        }

        /// <summary>
        /// LABEL_FEED appears as "F" in both Maintenance and Operation, so the category of the
        /// incoming message decides which one applies.
        /// </summary>
        public struct BalancaPrixComercial
        {
            public struct Maintenance
            {
                public const string REGISTRO_MANUTENCAO = "M";
                public const string REGISTRO_OFFLINE = "Z";
                public const string REGISTRO_BALANCA_INICIALIZADA = "V";
                public const string REGISTRO_BALANCA_EM_MODO_PROGRAMACAO = "X";
                public const string LABEL_FEED = "F";
                public const string REGISTRO_TESTE_MANUFATURA = "N";
            }

            public struct Operation
            {
                public const string TRANSACOES = "E";
                public const string ETIQUETA_IMPRESSA = "Q";
                public const string TRANSACOES_ETIQUETA_IMPRESSA = "J";
                public const string STATUS_LOJA = "S";
                public const string CANCELA_TRANSACAO = "L";
                public const string REGISTRO_GONDOLAS = "G";
                public const string LABEL_FEED = "F";
                public const string RECUPERAR_SENHA = "R";
                /// <summary>
                /// "EE" is also BalancaPrixIndustrial.Operation.REGISTRO_EVENTOS_ENSAK; the two can
                /// only be told apart by the enclosing product group.
                /// </summary>
                public const string ENVIAR_EMAIL = "EE";
                public const string CONSULTAR_ETIQUETAS = "CE";
                public const string VERIFICAR_ATUALIZACAO = "VE";
                public const string BAIXAR_ETIQUETA = "DE";
                public const string BAIXAR_ETIQUETA_V2 = "DF";
                public const string BAIXAR_ETIQUETA_V3 = "DG";
                public const string ATUALIZAR_POS_FILA_MIT = "PM";
                public const string ATUALIZAR_ALERTA_MIT = "AM";
                public const string CONTIGENCIA = "CO";
                public const string ATUALIZAR_FIRMWARE = "AF";
                public const string ACEITAR_TERMO_USO = "TU";
            }
            public struct Alert
            {
                public const string PEDIDO_MANUTENCAO = "B";
                /// <summary>
                /// "O" here is the same string as the top-level IMAGEM code.
                /// </summary>
                public const string ALERTA_CRUD_BALANCA = "O";
            }
            public struct Synthetic
            {
                public const string DADOS_TECLADO = "T";
                public const string DADOS_IMPRESSAO = "P";
            }
        }

        /// <summary>
        /// Codes here mix one and two characters, such as "A", "AE", "AB", "AF" and "AG", so they
        /// must be compared as whole strings; matching only on the first character would merge five
        /// different transaction types. "AF" is also the commercial ATUALIZAR_FIRMWARE code.
        /// </summary>
        public struct BalancaPrixIndustrial
        {
            public struct Maintenance
            {
                public const string REGISTRO_CONFIGURACAO_TI420 = "C";
            }

            public struct Operation
            {
                public const string REGISTRO_IO_TOLFLUX = "D";
                public const string REGISTRO_PESAGEM_TI420 = "M";
                public const string REGISTRO_SINOTICO_IT8000 = "X";
                public const string REGISTRO_TOLFLUX = "B";
                public const string REGISTRO_TRANSACAO_TOLFLUX = "A";
                public const string REGISTRO_P03 = "P3";
                public const string REGISTRO_MGDLC = "MG";
                public const string REGISTRO_IMPRESSAO_P03 = "Q3";
                public const string REGISTRO_BURNIN = "BI";
                public const string REGISTRO_TRANSACAO_TI_400_TI_500 = "T";
                public const string REGISTRO_TRANSACAO_ENSAK = "AE";
                public const string REGISTRO_TRANSACAO_TOLBAG = "AB";
                public const string REGISTRO_TRANSACAO_TOLFLUID = "AF";
                public const string REGISTRO_TRANSACAO_GRANEL = "AG";
                public const string REGISTRO_SINOTICO_ENSAK = "XE";
                public const string REGISTRO_SINOTICO_TOLBAG = "XB";
                public const string REGISTRO_SINOTICO_TOLFLUID = "XF";
                public const string REGISTRO_SINOTICO_GRANEL = "XG";
                public const string REGISTRO_EVENTOS_TOLFLUX = "ET";
                public const string REGISTRO_EVENTOS_ENSAK = "EE";
                public const string REGISTRO_EVENTOS_TOLBAG = "EB";
                public const string REGISTRO_EVENTOS_TOLFLUID = "EF";
                public const string REGISTRO_EVENTOS_GRANEL = "EG";
                public const string REGISTRO_DADOS_CASTANHA = "DC";
                public const string REGISTRO_NUMEROS_PESAGEM = "NP";
                public const string REGISTRO_LOG_ALTERACAO_TOLFLUX = "KT";
                public const string REGISTRO_SVP_TOLFLUX = "SV";
                public const string RESPOSTA_PEDIDO_ACAO_IZIX_TOLFLUX = "RT";
                public const string RESPOSTA_PEDIDO_ACAO_IZIX_ENSAK = "RE";
                public const string RESPOSTA_PEDIDO_ACAO_IZIX_TOLBAG = "RB";
                public const string RESPOSTA_PEDIDO_ACAO_IZIX_TOLGRANEL = "RG";
            }

            public struct RealTime
            {
                public const string REAL_TIME_PESAGEM_TI420 = "P";
            }

            public struct Test
            {
                public const string TESTE_VIBRACAO = "X";
            }
        }

        public struct GIP
        {
            public struct Operation
            {
                public const string TRANSACOES_REMESSAS = "G1";
            }
        }

        /// <summary>
        /// Maintenance and Operation both use "W" for MONITORAMENTO, so only the message category
        /// separates the two.
        /// </summary>
        public struct MWS
        {
            public struct Maintenance
            {
                public const string MONITORAMENTO = "W";
            }
            public struct Operation
            {
                public const string MONITORAMENTO = "W";
            }
        }
        /// <summary>
        /// SPAR codes reuse values found elsewhere, for example "TC" here and in
        /// Guardian.Operation.GUARDIAN_TESTE_CONECTIVIDADE_MENSAGEM, and "T" in
        /// BalancaPrixIndustrial.Operation.
        /// </summary>
        public struct SPAR
        {
            public struct File
            {
                public const string IMAGEM_PESAGEM_SPAR = "P";
                public const string IMAGEM_FUGA_SPAR = "F";
                public const string IMAGEM_TRAFEGO_SPAR = "TR";
                public const string IMAGEM_PRE_SELECAO = "S";
                public const string ARQUIVO_TESTE_CONECTIVIDADE = "AT";
                public const string JSON_ORIGINAL_MLR_HSWIM = "JH";
            }

            public struct Operation
            {
                public const string TRANSACOES_PESAGEM_PUNITIVA = "T";
                public const string TRANSACOES_PESAGEM_SELETIVA = "V";
                public const string TRANSACOES_PRE_SELECAO = "Y";
                public const string TRANSACOES_ENVIO_ARQUIVO_SCANNER = "AS";
                public const string TRANSACOES_STATUS_POSTO = "SP";
                public const string TRANSACOES_AUTUAR_VIA_CLOUD = "AC";
                public const string TRANSACOES_CONTROLE_POSTO = "TP";
                public const string TRANSACOES_TESTE_CONECTIVIDADE = "TC";
                public const string TRASACOES_PESAGEM_HSWIM = "HW";
                public const string TRASACOES_INVENTARIO_HSWIM = "HI";
                public const string TRASACOES_STATUS_PERIFERICOS_HSWIM = "HS";
            }
        }

        public struct SPF
        {
            public struct Operation
            {
                public const string TRANSACOES_COMPOSICOES = "S1";
            }
        }        
        /// <summary>
        /// The File codes "GIRO" and "GIO" are the longest in this struct tree, so code lengths run
        /// from one to four characters and no fixed-width parsing of the code field will fit them
        /// all.
        /// </summary>
        public struct Guardian
        {
            public struct File
            {
                public const string GUARDIAN_IMAGEM_RESULTADO_OCR = "GIRO";
                public const string GUARDIAN_IMAGEM_OPERACAO = "GIO";
            }

            public struct Operation
            {
                public const string GUARDIAN_CADASTROS = "CA";
                public const string GUARDIAN_FILA_VEICULOS = "FV";
                public const string VEICULO_PLANTA = "V";
                public const string MONITORAMENTO = "N";
                public const string TICKET = "A";
                public const string HISTORICO_PASSAGEM = "H";
                public const string NOTIFICACAO_CAMINHONEIRO = "NC";
                public const string GUARDIAN_RESULTADO_LIBERACAO_OCR = "GO";
                public const string GUARDIAN_LOTE_IMPORTADO = "GL";
                public const string GUARDIAN_PATIO = "P";
                public const string GUARDIAN_CONTROLE_PATIO = "CP";
                public const string GUARDIAN_MOVIMENTACAO_PATIO = "MP";
                public const string GUARDIAN_IOT_INDICADOR = "TI";
                public const string GUARDIAN_CONFIGURACAO_CAMPOS_ADICIONAIS = "CC";
                public const string GUARDIAN_FORMATO_MENSAGENS = "FM";
                public const string GUARDIAN_SOLICITACAO_TEMPLATES = "ST";
                public const string GUARDIAN_SOLICITACAO_OPERACAO_COLETA = "SC";
                public const string INTEGRACAO = "IN";
                public const string GUARDIAN_CONFIGURACAO_MCA = "CM";
                public const string GUARDIAN_RETORNO_PRE_CADASTRO_ONLINE = "RP";
                public const string GUARDIAN_ANONIMIZACAO = "AN";
                public const string LATENCIA = "LT";
                public const string DADOS_OCR = "DO";
                public const string GUARDIAN_LOG_APLICACAO = "LA";
                public const string GUARDIAN_MEDIA_FRAGMENTACAO_INDICE = "MI";
                public const string GUARDIAN_SOLICITACAO_CONFIGURACOES_NUVEM = "CN";
                public const string GUARDIAN_SINCRONIZACAO_AGENDAS = "AG";
                public const string GUARDIAN_TESTE_CONECTIVIDADE_MENSAGEM = "TC";
                public const string GUARDIAN_STATUS_API_CLOUD = "SA";
                public const string GUARDIAN_ALERTA_GENERICO = "GA";
                public const string GUARDIAN_LIBERACAO_AUTOMATICA_FILA = "LF";
            }
        }
        /// <summary>
        /// REGISTRO_P03 here is "PS", while the constant with the same name in
        /// BalancaPrixIndustrial.Operation is "P3"; which value is used depends entirely on the
        /// enclosing struct named in the reference.
        /// </summary>
        public struct TerminalScanAndGo
        {
            public struct Operation
            {
                // Reservado para transações WS/P03
                public const string REGISTRO_P03 = "PS";

                // Reservado para Ocorrências/Imagens WS/P03
                public const string REGISTRO_IMPRESSAO_P03 = "QS";
            }
        }
    }
}
