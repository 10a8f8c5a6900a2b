/*
 * Result of an integration API operation: a string code, a message, whether the import happened
 * and the store it refers to.
 */
namespace cloud.zalvivik.MGV.Shared.Integracao
{
    public class RetornoIntegracaoAPI
    {
        public RetornoIntegracaoAPI()
        {
        }
        string sv;//código de retorno em relação à operação
        public string Codigo
        {
            get { return this.sv; }
            set { this.sv = value; }
        }

        string sw;
        public string Msg
        {
            get { return this.sw; }
            set { this.sw = value; }
        }

        bool sx;
        public bool Importado
        {
            get { return this.sx; }
            set { this.sx = value; }
        }

        /// <summary>
        /// Reads 0 when the handler never fills it.
        /// </summary>
        int sy;
        public int CodigoDaLoja
        {
            get { return this.sy; }
            set { this.sy = value; }
        }
    }
}
