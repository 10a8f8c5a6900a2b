using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Configuração base ou específica de integração ESL por assinatura/loja.
    /// Equivale a uma linha da tabela CFG_CONFIGURACOES_INTEGRACAO_ESL.
    /// </summary>
    public class CfgIntegracaoESLTO
    {
        public int Id { get; set; }
        public int AssinaturaId { get; set; }
        public int LojaId { get; set; }
        public string NomeIntegracao { get; set; } = string.Empty;
        public EnumTipoOrigemESL TipoOrigem { get; set; }
        public bool Ativo { get; set; } = true;
        public DateTime DataCriacao { get; set; } = DateTime.UtcNow;
        public DateTime? DataUltimaAlteracao { get; set; }

        /// <summary>
        /// Atributos específicos para Arquivo.
        /// </summary>
        public EnumFormatoArquivoTextoESL? FormatoArquivoTexto { get; set; }
        /// <summary>
        /// File source settings; Delimitador and PossuiCabecalho apply only to delimited text.
        /// </summary>
        public string PastaOrigem { get; set; } = string.Empty;
        public string Delimitador { get; set; } = ";";
        public bool PossuiCabecalho { get; set; } = true;

        /// <summary>
        /// Formato específico usado em arquivos Excel CSV quando FormatoArquivoTexto = EnumFormatoArquivoTextoESL.ExcelCsv.
        /// </summary>
        public EnumFormatoCSVExcelESL? FormatoCSVExcel { get; set; }

        /// <summary>
        /// Database source settings; UsuarioBanco and SenhaBanco sit beside AutenticacaoWindows and
        /// TrustedConnection, and which pair wins is decided by the code that builds the
        /// connection.
        /// </summary>
        public EnumTipoBancoDadosESL? TipoBancoDados { get; set; }
        public string ServidorBanco { get; set; } = string.Empty;
        public string NomeBanco { get; set; } = string.Empty;
        public int? PortaBanco { get; set; }
        public bool AutenticacaoWindows { get; set; } = false;
        public bool TrustedConnection { get; set; } = true;
        public bool TrustServerCertificate { get; set; } = true;
        public string UsuarioBanco { get; set; } = string.Empty;
        public string SenhaBanco { get; set; } = string.Empty;
        public string EsquemaBanco { get; set; } = string.Empty;
        /// <summary>
        /// May hold a custom query instead of a table name.
        /// </summary>
        public string TabelaBanco { get; set; } = string.Empty; // Pode conter a query customizada ou tabela base
        public string FiltroWhere { get; set; } = string.Empty;

        /// <summary>
        /// Atributos específicos para Agendamento e API
        /// </summary>
        public string UrlApi { get; set; } = string.Empty;
        /// <summary>
        /// API source settings; HeadersPersonalizados is kept as one raw string.
        /// </summary>
        public string ChaveApi { get; set; } = string.Empty;
        public string UsuarioApi { get; set; } = string.Empty;
        public string SenhaApi { get; set; } = string.Empty;
        public string HeadersPersonalizados { get; set; } = string.Empty;

        /// <summary>
        /// Frequência automática de execução da rotina de leitura para ler a fonte de origem na LOJA
        /// </summary>
        public bool FrequenciaAutomatica { get; set; } = false;

        /// <summary>
        /// Intervalo de minutos caso a frequência automática seja ativada (Ex: 5, 10, 60)
        /// </summary>
        public int IntervaloMinutos { get; set; } = 5;

        /// <summary>
        /// Indica se a carga deve ser feita on-line (IMEDIATO - lê a cada ciclo) ou em lote (AGENDADO)
        /// </summary>
        public EnumTipoCargaESL TipoCarga { get; set; }

        /// <summary>
        /// Json que contém os mapeamentos de campos de, ids de referência para com o campos destino do MGV
        /// </summary>
        public string MapeamentosJson { get; set; }

        /// <summary>
        /// Json que contém os mapeamentos posicionais de campos de, ids de referência para com o campos destino do MGV
        /// </summary>
        public string MapeamentosPosicionaisJson { get; set; }

        /// <summary>
        /// Indica se a integração de origem usa a API do MGV Cloud no destino.
        /// </summary>
        public bool UsaApiMGV { get; set; } = false;

        /// <summary>
        /// ID da Loja de origem na nuvem MGV. Utilizado para extrair os dados de estoque/preço de uma loja específica.
        /// </summary>
        public int? LojaOrigemId { get; set; }

        /// <summary>
        /// Data e Hora da última vez que o serviço leu com sucesso os dados de origem e enviou à nuvem.
        /// </summary>
        public DateTime? DataUltimaIntegracao { get; set; }

        /// <summary>
        /// Coleção transiente de campos de mapeamento carregados da tabela CFG_MAPEAMENTO_CAMPOS_ESL.
        /// </summary>
        public List<MapeamentoCampoESLTO> Mapeamentos { get; set; } = new();

        /// <summary>
        /// Coleção transiente de campos de mapeamento posicional carregados da tabela CFG_MAPEAMENTO_POSICIONAL_ESL.
        /// </summary>
        public List<MapeamentoPosicionalESLTO> MapeamentosPosicionais { get; set; } = new();

        /// <summary>
        /// Serializa os campos de mapeamento para a propriedade JSON para persistência.
        /// </summary>
        public void SerializarMapeamentos()
        {
            // Both lists are serialized even when empty, giving "[]"; a null list gives "null".
            MapeamentosJson = JsonConvert.SerializeObject(this.Mapeamentos);
            MapeamentosPosicionaisJson = JsonConvert.SerializeObject(this.MapeamentosPosicionais);
        }

        /// <summary>
        /// Converte os campos de mapeamento em um objeto do tipo ItemIntegracaoESLTO.
        /// </summary>
        /// <param name="registroOrigem"> Dicionário contendo os valores dos campos de origem, onde a chave é o nome do campo de origem e o valor é o valor do campo de origem.</param>
        /// <returns>Um objeto do tipo ItemIntegracaoESLTO com os valores dos campos de mapeamento convertidos.</returns>
        public ItemIntegracaoESLTO ConverterParaDadosItem(Dictionary<string, string> registroOrigem)
        {
            var itemIntegracaoESL = new ItemIntegracaoESLTO();
            // Lookup uses the dictionary's own comparer, so case-insensitive matching only holds
            // for dictionaries built like MontarRegistroDelimitado.
            foreach (var mapeamento in Mapeamentos)
            {
                // Source fields missing from the record leave the item's default value;
                // Obrigatorio and ValorPadrao are not applied here.
                if (registroOrigem.TryGetValue(mapeamento.CampoOrigem, out var valor))
                {
                    ConverterValoresPostagem.PreencherPropriedadeItemESL(itemIntegracaoESL, mapeamento.CampoDestino, valor);
                }
            }
            return itemIntegracaoESL;
        }

        /// <summary>
        /// Converte os campos posicionais de um registro de texto em um objeto do tipo ItemIntegracaoESLTO.
        /// </summary>
        /// <param name="linhaOrigem"> Linha de texto contendo os campos posicionais, onde cada campo é posicionado por índices de caracteres.</param>
        /// <returns>Um objeto do tipo ItemIntegracaoESLTO com os valores dos campos posicionais convertidos.</returns>
        public ItemIntegracaoESLTO ConverterPosicionalParaDadosItem(string linhaOrigem)
        {
            var itemIntegracaoESL = new ItemIntegracaoESLTO();
            foreach (var mapeamento in MapeamentosPosicionais)
            {
                // Positions are 1-based and inclusive; a field ending past the line is skipped
                // whole, not cut short.
                if (!string.IsNullOrEmpty(linhaOrigem) && mapeamento.PosicaoInicio >= 1 && mapeamento.PosicaoFim <= linhaOrigem.Length)
                {
                    // Example: PosicaoInicio 3 and PosicaoFim 7 read five characters from index 2.
                    // PosicaoFim below PosicaoInicio - 1 makes a negative length and Substring
                    // throws.
                    var valor = linhaOrigem.Substring(mapeamento.PosicaoInicio - 1, mapeamento.PosicaoFim - mapeamento.PosicaoInicio + 1).Trim();
                    ConverterValoresPostagem.PreencherPropriedadeItemESL(itemIntegracaoESL, mapeamento.CampoDestino, valor);
                }
            }
            return itemIntegracaoESL;
        }

        #region Métodos privados 

        /// <summary>
        /// Blank or invalid JSON yields null instead of an exception.
        /// </summary>
        private static T? DeserializarSeguro<T>(string json) where T : class
        {
            if (string.IsNullOrWhiteSpace(json)) return null;
            try { return JsonConvert.DeserializeObject<T>(json); } catch { return null; }
        }


        #endregion
    }
}
