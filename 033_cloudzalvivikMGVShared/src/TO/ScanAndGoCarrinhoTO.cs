/*
 * Extends ScanAndGoQRDataTO with store, tare, signature and cart ids, and turns itself into JSON.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    #region

    using Newtonsoft.Json;

    #endregion

    public class ScanAndGoCarrinhoTO : ScanAndGoQRDataTO
    {
        #region Propriedades

        public int Loja { get; set; }
        public int Tara { get; set; }
        public int Assinatura { get; set; }
        public int CarrinhoID { get; set; }

        #endregion

        #region Serialized

        /// <summary>
        /// Serializes the whole object, so the inherited Checksum is written alongside Loja, Tara,
        /// Assinatura and CarrinhoID.
        /// </summary>
        public override string GetJsonData()
        {
            return JsonConvert.SerializeObject(this);
        }

        #endregion
    }
}
