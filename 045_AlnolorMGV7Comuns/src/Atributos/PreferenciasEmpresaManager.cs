using System;
using System.Reflection;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Atributos
{
    /// <summary>
    /// Without AttributeUsage this attribute may be placed on any target, unlike its siblings,
    /// which are limited to fields.
    /// </summary>
    public class TipoHardKeyAttribute : Attribute
    {
        public Enums.EnumTipoHardKey[] TiposHardKey { get; private set; }

        /// <summary>
        /// The params array is stored as given, so an attribute written with no arguments holds an
        /// empty array rather than null.
        /// </summary>
        public TipoHardKeyAttribute(params Enums.EnumTipoHardKey[] valor)
        {
            this.TiposHardKey = valor;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TipoInformativaAttribute : Attribute
    {
        private Alnolor.MGV7.Comuns.Enums.TipoInformativaEnum tipoInformativa;
        public Alnolor.MGV7.Comuns.Enums.TipoInformativaEnum TipoInformativa
        {
            get { return tipoInformativa; }
            set { tipoInformativa = value; }
        }

        public TipoInformativaAttribute(Alnolor.MGV7.Comuns.Enums.TipoInformativaEnum tipoInformativa)
        {
            this.TipoInformativa = tipoInformativa;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class AcumuladoAttribute : Attribute
    {
        private readonly bool _UtilizaAcumulados;

        public bool UtilizaAcumulados
        {
            get { return this._UtilizaAcumulados; }
        }

        /// <summary>
        /// The parameter value is stored as UtilizaAcumulados despite its name; true marks the
        /// field as using totals.
        /// </summary>
        public AcumuladoAttribute(bool utilizaImagemNativa)
        {
            this._UtilizaAcumulados = utilizaImagemNativa;
        }

        /// <summary>
        /// Private so the attribute can only be applied with an explicit flag.
        /// </summary>
        private AcumuladoAttribute() : base()
        {
        }
    }

    /// <summary>
    /// Usado para marcar um campo de uma PreferenciaEmpresaTO como um tipo de mídia.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TipoMidiaAttribute : Attribute
    {
        /// <summary>
        /// A categoria da mídia em questão.
        /// </summary>
        public CategoriaMidiaEnum Categoria { get; set; }

        /// <summary>
        /// Construtor do atributo, com a categoria da mídia.
        /// </summary>
        /// <param name="categoria">A categoria da mídia.</param>
        public TipoMidiaAttribute(CategoriaMidiaEnum categoria)
        {
            this.Categoria = categoria;
        }

        /// <summary>
        /// Private so a category must always be supplied when the attribute is applied.
        /// </summary>
        private TipoMidiaAttribute()
            : base()
        {
        }

        /// <summary>
        /// As opções de categoria de mídia.
        /// </summary>
        public enum CategoriaMidiaEnum
        {
            /// <summary>
            /// Imagens.
            /// </summary>
            Imagem = 0,

            /// <summary>
            /// Áudios.
            /// </summary>
            Som = 1,

            /// <summary>
            /// Vídeos.
            /// </summary>
            Video = 2
        }
    }

    /// <summary>
    /// Usado para marcar um campo de uma PreferenciaEmpresaTO como um tipo de api.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public sealed class TipoAPIAttribute : Attribute
    {
        public Enums.TipoAPIsEnum TipoAPI { get; }

        public TipoAPIAttribute(Enums.TipoAPIsEnum tipoAPI)
        {
            this.TipoAPI = tipoAPI;
        }

        /// <summary>
        /// Reads the API type from a preference field through reflection.
        /// </summary>
        public static Enums.TipoAPIsEnum? GetTipoAPI(FieldInfo field)
        {
            var attrs = (TipoAPIAttribute[])field.GetCustomAttributes(typeof(TipoAPIAttribute), false);
            // Returns null when the field carries no TipoAPIAttribute; inherited attributes are
            // not searched, and if several were present only the first would be used.
            return attrs.Length > 0 ? attrs[0].TipoAPI : default(Enums.TipoAPIsEnum?);
        }
    }

    /// <summary>
    /// Atributo para configurar a disponibilidade da preferência.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public sealed class PermissionavelAttribute : Attribute
    {
    }
}
