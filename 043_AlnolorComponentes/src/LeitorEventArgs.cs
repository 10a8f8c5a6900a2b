using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Leitura feita por um leitor (código de barras ou tag): o texto lido e o tipo de código.
    /// </summary>
    public class LeitorEventArgs : EventArgs
    {
        public LeitorEventArgs()
        {
            DadoLido = string.Empty;
            TipoBarcode = TipoBarcode.Indefinido;
        }

        public string DadoLido { get; set; }

        public TipoBarcode TipoBarcode { get; set; }
    }
}
