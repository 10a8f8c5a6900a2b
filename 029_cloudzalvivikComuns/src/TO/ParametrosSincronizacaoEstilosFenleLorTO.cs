using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    ///  Classe usada na integração com a API das Resultado do Prix. Onde a mesma necessita das credenciais de autenticação para retornar o resultado
    /// </summary>
    public class ParametrosSincronizacaoEstilosFenleLorTO
    {
        /// <summary>
        /// The cloud compares this local list to build the sync reply.
        /// </summary>
        public List<EstiloCartazIAFenleLorMIT7> CartazesDisponiveis { get; set; } //Lista de cartazes desktop IA disponíveis localmente

        public string DevId { get; set; }
        public string SharedKey { get; set; }

        public string MacAddress { get; set; } //MACAddress do integrador -> EX: RPi, Balança, etc

        public int ProdutoTALNEVAN { get; set; } //ID do produtoTALNEVAN
        public string VersaoProduto { get; set; }
        /// <summary>
        /// IdiomaDesktop is the value that travels; Idioma is excluded from database mapping.
        /// </summary>
        public int IdiomaDesktop { get; set; } //Id do idioma aplicado do lado do desktop, para o sistema aplicar a tradução correta
        /// <summary>
        /// NotMapped keeps this enum out of the database schema.
        /// </summary>
        [NotMapped]
        public EnumTipoIdioma Idioma { get; set; }
    }
}
