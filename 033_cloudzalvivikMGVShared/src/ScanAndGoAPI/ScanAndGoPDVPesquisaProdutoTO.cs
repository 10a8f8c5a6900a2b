/*
 * Extends ScanAndGoUsuarioPdvTO with a produtoBase and a requisitaFoto flag that defaults to true.
 */
namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoPDVPesquisaProdutoTO: ScanAndGoUsuarioPdvTO
    {
        public ScanAndGoProdutoBaseTO produtoBase { get; set; }
        
        public bool requisitaFoto { get; set; } = true;
    }
}
