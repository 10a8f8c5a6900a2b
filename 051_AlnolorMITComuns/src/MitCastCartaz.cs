namespace Alnolor.MIT.Comuns
{
    /// <summary>
    /// Poster package (zip) sent to a MITCast device.
    /// </summary>
    public class MitCastCartaz
    {
        public int Id { get; set; }
        public int SequencialCartaz { get; set; }
        public string CaminhoArquivo { get; set; }
        public string NomeArquivo { get; set; }
        public byte[] ArquivoZip { get; set; }
        public string MD5 { get; set; }
    }
}
