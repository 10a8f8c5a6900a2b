using Newtonsoft.Json;
using System;
using System.Security.Cryptography;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// One keyboard key as sent to the device, with its action and optional texts or image.
    /// </summary>
    public class TeclaTecladoTO : AbstractTO
    {
        private int CodTeclado_F;
        private int LayerTeclado_F;
        private int Tecla_F;
        private int CodItem_F;
        private int Opcao_F;
        private string Texto1_F;
        private string Texto2_F;
        private string Texto3_F;
        /// <summary>
        /// Starts as a one-byte array, so FileBase64 returns a non-empty string until Imagem is
        /// replaced or cleared.
        /// </summary>
        private byte[] Imagem_F = new byte[1];

        /// <summary>
        /// Construtor
        /// </summary>
        public TeclaTecladoTO()
        {

        }

        /// <summary>
        /// Código do teclado
        /// </summary>
        public int CodTeclado { get => this.CodTeclado_F; set => this.CodTeclado_F = value; }

        /// <summary>
        /// Layer 
        /// </summary>
        public int LayerTeclado { get => this.LayerTeclado_F; set => this.LayerTeclado_F = value; }

        /// <summary>
        /// Tecla
        /// </summary>
        public int Tecla { get => this.Tecla_F; set => this.Tecla_F = value; }

        /// <summary>
        /// Código item chave 
        /// </summary>
        public int CodItem { get => this.CodItem_F; set => this.CodItem_F = value; }

        /// <summary>
        /// Opção do teclado a ação a ser tomada ao apertar uma tecla
        /// </summary>
        public int Opcao { get => this.Opcao_F; set => this.Opcao_F = value; }

        /// <summary>
        /// Texto1 do item caso Opcao seja 2 ou 3 
        /// </summary>
        public string Texto1 { get => this.Texto1_F; set => this.Texto1_F = value; }

        /// <summary>
        /// Texto2 do item caso Opcao seja 3 
        /// </summary>
        public string Texto2 { get => this.Texto2_F; set => this.Texto2_F = value; }

        /// <summary>
        /// Texto3 do item caso Opcao seja 3 
        /// </summary>
        public string Texto3 { get => this.Texto3_F; set => this.Texto3_F = value; }

        /// <summary>
        /// Imagem do item caso Opcao seja 4 
        /// </summary>
        public byte[] Imagem { get => this.Imagem_F; set => this.Imagem_F = value; }


        /// <summary>
        /// Binary em Base64 da imagem, para uso em transporte
        /// </summary>
        public string FileBase64 
        {
            get
            {
                var file = string.Empty;

                // Null and zero-length images both yield an empty string, so the two cannot be
                // told apart after transport.
                if (Imagem != null && Imagem.Length > 0)
                {
                    file = Convert.ToBase64String(Imagem);
                }

                return file;

            }
            set
            {
                // Cleared first, so null or empty input leaves Imagem null rather than restoring
                // the one-byte default. Invalid Base64 throws FormatException, and Imagem is then
                // already null.
                Imagem = null;

                if (!string.IsNullOrEmpty(value))
                {
                    Imagem = Convert.FromBase64String(value);
                }

            }
        }
    }
}
