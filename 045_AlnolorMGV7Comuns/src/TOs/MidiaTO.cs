/*
 * Describes a media item: its file location, its type, the days and date range it applies to, and
 * optionally the file content as Base64. Enum-typed members are kept out of the data contract and
 * travel through integer views. Tipo goes through TipoInt and Dias through DiasInt, and both
 * setters drop numbers that are not defined in the enum. DiasString gives a third view of the same
 * days as a string of digits. GetFile decodes FileBase64 into a stream for a callback.
 * ObtemNomeAtualDoArquivo builds a file name from the code, the store id, the type and the
 * extension of MidiaPath.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.Componentes;
using Alnolor.Componentes.Utils;
using Alnolor.MGV7.Comuns.Enums;
using System.IO;
using System.Linq.Expressions;

namespace Alnolor.MGV7.Comuns.TOs
{
    [DataContract, Serializable]
    public class MidiaTO : AbstractTO
    {
        /// <summary>
        /// The data contract ignores Dias, so there days travel only through DiasInt. The DiasInt
        /// getter treats a null list as empty.
        /// </summary>
        [OptionalField]
        private List<EnumDia> _dias;

        private bool _impArqTexto;

        private string _midiaPath = string.Empty;

        /// <summary>
        /// A MidiaTO created with new is marked to play unless Reproduzir is set to false.
        /// </summary>
        private bool _reproduzir = true;

        public MidiaTO()
        {
            _dias = new List<EnumDia>();
        }

        #region Propriedades

        [DataMember]
        public string Descricao { get; set; }

        [IgnoreDataMember]
        public TipoMidiaEnum Tipo { get; set; }

        [DataMember]
        public int TipoInt
        {
            get { return (int)this.Tipo; }
            set
            {
                // A number with no TipoMidiaEnum member is ignored, so Tipo keeps its previous
                // value.
                if (Enum.IsDefined(typeof(TipoMidiaEnum), value))
                    this.Tipo = (TipoMidiaEnum)value;
            }
        }

        [IgnoreDataMember]
        public string MidiaPath
        {
            get
            {
                // With no directory set, the file is looked up in a MIDIAS folder under the common
                // data area given by InfoProduto. Otherwise MidiaArquivo is combined with
                // MidiaDiretorio.
                if (string.IsNullOrEmpty(MidiaDiretorio))
                {
                    return Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComumInterop() + @"\MIDIAS\", this.MidiaArquivo);
                }
                return Metodos.CompositeFullPath(MidiaDiretorio, this.MidiaArquivo);
            }
        }

        [DataMember]
        public string MidiaArquivo { get; set; }

        [IgnoreDataMember]
        public string MidiaDiretorio { get; set; }

        [IgnoreDataMember]
        public DateTime DataUltimaAlteracao { get; set; }

        [IgnoreDataMember]
        public string TipoTraduzido { get; set; }

        [IgnoreDataMember]
        public int CodigoBalMidia { get; set; }

        [IgnoreDataMember]
        public int Ordem { get; set; }

        /// <summary>
        /// Descrição da Mídia para exibição em componente de construção de rede.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return this.Descricao;
            }
        }

        [IgnoreDataMember]
        public IEnumerable<EnumDia> Dias
        {
            get
            {
                return _dias;
            }
            set
            {
                // The list is reset first, so assigning null leaves no days instead of the old
                // ones. A non-null sequence is copied with ToList, so later changes to the
                // caller's sequence do not reach this object.
                _dias = new List<EnumDia>();
                if (value != null)
                {
                    _dias = value.ToList();
                }
            }
        }

        [DataMember]
        public List<int> DiasInt
        {
            get
            {
                // A new list is built on every read, so adding to the returned list does not
                // change the stored days.
                List<int> dias = new List<int>();
                if (_dias != null && _dias.Any())
                {
                    dias = _dias.Cast<int>().ToList();
                }
                return dias;
            }
            set
            {
                // A null or empty list leaves the current days unchanged. A non-empty list
                // replaces them, keeping only the numbers that are defined in EnumDia.
                if (value != null && value.Any())
                {
                    _dias = new List<EnumDia>();
                    value.ForEach(p =>
                        {
                            if (Enum.IsDefined(typeof(EnumDia), p))
                            {
                                _dias.Add((EnumDia)p);
                            }
                        });
                }
            }
        }

        [IgnoreDataMember]
        public string DiasString
        {
            get
            {
                // The numeric day values are joined with no separator. For example, days with
                // values 1, 3 and 5 give "135".
                return string.Join(string.Empty, DiasInt);
            }
            set
            {
                // Each character is parsed on its own, so "1,3 5" yields 1, 3 and 5 and any
                // non-digit character is skipped. The result then goes through DiasInt, which
                // drops undefined days. A null or empty string changes nothing.
                if (!string.IsNullOrEmpty(value))
                {
                    List<int> ints = new List<int>();

                    foreach (char c in value)
                    {
                        int integer;
                        if (Int32.TryParse(c.ToString(), out integer))
                        {
                            ints.Add(integer);
                        }
                    }
                    DiasInt = ints;
                }
            }
        }

        [DataMember]
        public DateTime? DataInicial { get; set; }

        [DataMember]
        public DateTime? DataFinal { get; set; }

        [DataMember]
        public bool Reproduzir
        {
            get { return _reproduzir; }
            set { _reproduzir = value; }
        }

        [DataMember]
        public int? CodigoMidiaCrossSelling { get; set; }

        [IgnoreDataMember]
        public bool CampoMidiaAlteradoNaBalanca { get; set; }

        [DataMember]
        public string FileBase64 { get; set; }

        #endregion

        public void GetFile(Action<MemoryStream> action)
        {
            // Nothing happens when FileBase64 is null or empty. A string that is not valid Base64
            // makes Convert.FromBase64String throw a FormatException.
            if (FileBase64 != null && FileBase64.Length > 0)
            {
                var buffer = Convert.FromBase64String(this.FileBase64);

                if (buffer != null && buffer.Length > 0)
                {
                    // The stream is disposed as soon as the action returns, so the action must
                    // finish all its work with the stream before returning.
                    using (MemoryStream stream = new MemoryStream(buffer))
                    {
                        action(stream);
                    }
                }
            }
        }

        public string ObtemNomeAtualDoArquivo(int lojaId)
        {
            // Codigo is converted to an integer and padded to six digits, and a non-numeric code
            // throws. For example, code "42", store 7, type 3 and a MidiaPath ending in ".jpg"
            // give "000042_7_03.jpg".
            string prefixo = Convert.ToInt32(this.Codigo).ToString("000000");
            return prefixo + "_" + lojaId + "_" + string.Format("{0:00}", (int)this.Tipo) + Path.GetExtension(this.MidiaPath.Trim());
        }

        [IgnoreDataMember]
        public bool ImportacaoArquivoTexto
        {
            get { return _impArqTexto; }
            set { _impArqTexto = value; }
        }

        [IgnoreDataMember]
        public string ArquivoDeOrigem { get; set; }
    }
}
