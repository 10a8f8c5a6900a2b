namespace Alnolor.MGV7.WebService.Negocio.MGVService {
    
    
    /// <summary>
    /// Retorno do GetToken do MGVService, com o nome e o namespace do contrato de dados do servico.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="ERetornoToken", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MGV7.Negocio.Importacao.JwtToken")]
    public partial class ERetornoToken : object {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Sucesso { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExpireAt { get; set; }
    }
}
