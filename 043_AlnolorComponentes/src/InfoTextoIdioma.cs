namespace Alnolor.Componentes
{
    /// <summary>
    /// Um texto da tabela de textos de um idioma: número, referência e texto.
    /// </summary>
    public struct InfoTextoIdioma
    {
        public int Numero;
        public int Referencia;
        public string Texto;
    }

    /// <summary>
    /// Texto traduzido achado numa busca: tag (número do texto), texto e idioma.
    /// </summary>
    public class ETextoTraducao
    {
        public int Tag { get; set; }
        public string Texto { get; set; }
        public int Idioma { get; set; }
    }
}
