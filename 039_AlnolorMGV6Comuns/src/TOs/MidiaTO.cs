using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Mídia
    /// </summary>
    [DataContract]
    [Serializable]
    public class MidiaTO : AbstractTO
    {
        /// <summary>
        /// The DataContract path skips constructors, so after deserialization
        /// this field may be null until DiasInt or Dias is assigned.
        /// </summary>
        [OptionalField]
        private List<EnumDia> _dias;

        private String _midiaPath = string.Empty;
        private Boolean _reproduzir = true;
        private Boolean _impArqTexto = false;

        public MidiaTO()
        {
            _dias = new List<EnumDia>();
        }

        /// <summary>
        /// Descrição da mídia
        /// </summary>
        [DataMember]
        public String Descricao { get; set; }

        /// <summary>
        /// Tipo da mídia 
        /// Expõe enum "TipoMidiaEnum" para usuários finais do gerenciador e de sistemas WEB, que são incopativeis 
        /// com os serviços da balança e outros sistemas windows.
        /// </summary>
        [IgnoreDataMember]
        public TipoMidiaEnum Tipo { get; set; }
        /// <summary>
        /// Only values defined in the enum are accepted. An undefined integer leaves Tipo unchanged
        /// instead of failing.
        /// </summary>
        [DataMember]
        public Int32 TipoInt
        {
            get { return (Int32)this.Tipo; }
            set { if (Enum.IsDefined(typeof(TipoMidiaEnum), value))
                    this.Tipo = (TipoMidiaEnum)value; }
        }

        /// <summary>
        /// Caminho fisico completo da mídia.
        /// Obs.: Uso interno, NÃO deve ser processada em ambiente WEB.
        /// </summary>
        [IgnoreDataMember]
        public String MidiaPath
        {
            get
            {
                // With no directory set, the file is resolved under the common data area's MIDIAS
                // folder. Otherwise it is resolved under MidiaDiretorio.
                return String.IsNullOrEmpty(this.MidiaDiretorio) ? Metodos.CompositeFullPath(InfoProduto.AreaSalvacaoDadosComum() + "\\MIDIAS\\", this.MidiaArquivo) : Metodos.CompositeFullPath(this.MidiaDiretorio, this.MidiaArquivo);
            }
        }

        /// <summary>
        /// Nome do arquivo da mídia
        /// </summary>
        [DataMember]
        public String MidiaArquivo { get; set; }

        /// <summary>
        /// Pasta física onde a mídia esta armazenada
        /// Obs.: Uso interno, NÃO deve ser processada em ambiente WEB.
        /// </summary>
        [IgnoreDataMember]
        public String MidiaDiretorio { get; set; }

        /// <summary>
        /// Data/hora da última alteração da mídia
        /// </summary>
        [IgnoreDataMember]
        public DateTime DataUltimaAlteracao { get; set; }

        /// <summary>
        /// Descrição do tipo da mídia para carga nos combos
        /// </summary>
        [IgnoreDataMember]
        public String TipoTraduzido { get; set; }

        /// <summary>
        /// Código da balança mídia, apenas para ser utilizado na tela de exibição
        /// com a expressão SQL finalizando com o "as" correto. 
        /// Devido a necessidade de verificar se a mídia está associada ao próprio ou outro local.
        /// </summary>
        [IgnoreDataMember]
        public Int32 CodigoBalMidia { get; set; }

        /// <summary>
        /// Ordem a qual a Mídia está sendo exibida
        /// </summary>
        [IgnoreDataMember]
        public Int32 Ordem { get; set; }

        /// <summary>
        /// Descrição da Entidade
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { return this.Descricao; }
        }

        /// <summary>
        /// Lista dos dias que a mídia estará disponível
        /// </summary>
        [IgnoreDataMember]
        public IEnumerable<EnumDia> Dias 
        { 
            get {return _dias;}
            set
            {
                // Null clears the list, and any other sequence is copied into a new list.
                _dias = new List<EnumDia>();
                if (value != null)
                    _dias = value.ToList<EnumDia>();
            }
        }
        [DataMember]
        public List<Int32> DiasInt
        {
            // Always returns a new list, so adding to the result does not change the days.
            get
            {
                List<Int32> diasInt = new List<Int32>();
                if (_dias != null && _dias.Any())
                    diasInt = _dias.Cast<int>().ToList();

                return diasInt;
            }
            set 
            {
                // Null or an empty list leaves the current days untouched, so this setter cannot
                // clear them. Values outside EnumDia are silently dropped.
                if (value != null && value.Any())
                {
                    _dias = new List<EnumDia>();
                    value.ForEach((p) =>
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
        public String DiasString
        {
            // Concatenates the day numbers without a separator, so days 1, 3 and 5 give "135".
            // This only round-trips while every value is one digit.
            get { return String.Join("", this.DiasInt); }
            set 
            { 
                if (!String.IsNullOrEmpty(value))
                {
                    List<Int32> diasInt = new List<Int32>();
                    // Each character is parsed on its own and non-digits are skipped, so "1a3"
                    // yields days 1 and 3.
                    foreach(Char c in value)
                    {
                        Int32 i;
                        if( Int32.TryParse(c.ToString(), out i) )
                            diasInt.Add(i); 
                    }
                    this.DiasInt = diasInt;
                }
            }
        }

        /// <summary>
        /// Data inicial da mídia. Padrão: nulo
        /// </summary>
        [DataMember]
        public DateTime? DataInicial { get; set; }

        /// <summary>
        /// Data final da mídia. Padrão: nulo
        /// </summary>
        [DataMember]
        public DateTime? DataFinal { get; set; }

        /// <summary>
        /// Indica se a imagem será exibida. Padrão: true
        /// </summary>
        [DataMember]
        public Boolean Reproduzir
        {
            get { return _reproduzir; }
            set { _reproduzir = value; }
        }

        /// <summary>
        /// Indica o código de cross-selling associado à imagem. Padrão: nulo
        /// </summary>
        [DataMember]
        public Int32? CodigoMidiaCrossSelling { get; set; }

        #region Atributos para manter compatibilidade com as balanças versão 5
        
        [IgnoreDataMember]
        public Boolean CampoMidiaAlteradoNaBalanca { get; set; }

        #endregion

        /// <summary>
        /// Conteúdo de arquivo em Base64. Propriedade Publica.
        /// </summary>
        [DataMember]
        public String FileBase64 { get; set; }

        /// <summary>
        /// Does nothing when there is no content. The stream is disposed after the action, so it
        /// must not be kept past the callback.
        /// </summary>
        public void GetFile(System.Action<MemoryStream> action)
        {
            if (this.FileBase64 != null && this.FileBase64.Length > 0)
            {
                Byte[] buffer = Convert.FromBase64String(this.FileBase64);

                if (buffer != null && buffer.Length > 0)
                {
                    using (MemoryStream ms = new MemoryStream(buffer))
                    {
                        action.Invoke(ms);
                    }
                }
            }
        }

        /// <summary>
        /// Gera nome do arquivo atualizado (dinamico) da midia.
        /// </summary>
        /// <returns>Nome completo do arquivo da midia.</returns>
        public string ObtemNomeAtualDoArquivo(int lojaId)
        {
            // Codigo must parse as an integer. The code is padded to six digits, so 42 becomes
            // "000042".
            string codigo = Convert.ToInt32(this.Codigo).ToString("000000");
            // For example, code 42, store 7 and type 3 with a ".jpg" path give "000042_7_03.jpg".
            return string.Concat(codigo, "_", lojaId, "_", string.Format("{0:00}", (int)this.Tipo), Path.GetExtension(this.MidiaPath.Trim()));
        }

        /// <summary>
        /// Não deve ser utilizado em ambiente WEB.
        /// </summary>
        [IgnoreDataMember]
        public Boolean ImportacaoArquivoTexto 
        {
            get
            {
                return this._impArqTexto;
            }
            set 
            {
                this._impArqTexto = value;
            } 
        }

        [IgnoreDataMember]
        public String ArquivoDeOrigem { get; set; }
    }
}
