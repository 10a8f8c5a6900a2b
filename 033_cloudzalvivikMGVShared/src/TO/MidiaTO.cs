using System;
using System.IO;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Media file (image, video, sound) sent to the scales.
    /// </summary>
    public class MidiaTO : AbstractTO
    {
        public EnumTipoMidia Tipo { get; set; }
        public string Descricao { get; set; }
        public int Ordem { get; set; }
        public bool Reproduzir { get; set; }
        public string MidiaArquivo { get; set; }
        public string MidiaDiretorio { get; set; }
        public DateTime? DataInicial { get; set; }
        public DateTime? DataFinal { get; set; }
        public string DiasString { get; set; }
        public int? CodigoMidiaCrossSelling { get; set; }
        public bool ImportacaoArquivoTexto { get; set; }
        public bool CampoMidiaAlteradoNaBalanca { get; set; }

        /// <summary>
        /// Full path of the media file: MidiaArquivo inside MidiaDiretorio when one is set.
        /// </summary>
        public string MidiaPath
        {
            get
            {
                if (string.IsNullOrEmpty(MidiaDiretorio))
                    return MidiaArquivo;
                return Path.Combine(MidiaDiretorio, MidiaArquivo);
            }
        }

        /// <summary>
        /// Name the file takes in the store: code on six digits, store and media type, e.g. "000042_3_02.jpg".
        /// </summary>
        public string ObtemNomeAtualDoArquivo(int lojaId)
        {
            string prefixo = Convert.ToInt32(this.Codigo).ToString("000000");
            return prefixo + "_" + lojaId + "_" + string.Format("{0:00}", (int)this.Tipo) + Path.GetExtension(this.MidiaPath.Trim());
        }
    }
}
