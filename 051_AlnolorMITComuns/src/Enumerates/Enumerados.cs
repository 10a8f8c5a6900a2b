/*
 * Attaches grid-layout and video-file traits to enum members through small attribute classes, and
 * the static Enumerador helpers read them back by reflection. Each Recupera method looks up the
 * public field named by the value's ToString(), asks for one attribute type without inherited
 * lookup, and returns the first instance's property. When the attribute is missing, the methods
 * split: description, placeholder and video extension give an empty string and the three model
 * checks give false, while rotation, video wall, password, zones, date/time, forecast and footer
 * throw. GetEnumFromString and GetValues work over the whole enum type rather than one member.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.Enumerates
{
    /// <summary>
    /// None of these attribute classes declares AttributeUsage, so the default applies: any target
    /// is allowed and at most one instance per member. That is why the readers below can take
    /// element zero as the only match.
    /// </summary>
    public class GradeRotacionadaAttribute : Attribute
    {
        /// <summary>
        /// Essa propriedade informa se a grade é rotacionada (o aparelho de vídeo está de lado, no MIT Light é usado para rotacionar um vídeo)
        /// </summary>
        public bool Rotacionado { get; set; }

        /// <summary>
        /// Construtor de <seealso cref="GradeRotacionadaAttribute"/>
        /// </summary>
        /// <param name="rotacionado"></param>
        public GradeRotacionadaAttribute(bool rotacionado)
        {
            this.Rotacionado = rotacionado;
        }
    }

    /// <summary>
    /// The zone count is stored as given, with no range check, so zero or negative values reach
    /// RecuperaZonas callers unchanged.
    /// </summary>
    public class ZonasAttribute : Attribute
    {
        /// <summary>
        /// Essa propriedade informa as zonas pelas quais as senhas passam
        /// </summary>
        public int Zonas { get; set; }

        /// <summary>
        /// Construtor de <seealso cref="ZonasAttribute"/>
        /// </summary>
        /// <param name="zonas"></param>
        public ZonasAttribute(int zonas)
        {
            this.Zonas = zonas;
        }
    }

    public class GradeComSenhaAttribute : Attribute
    {
        /// <summary>
        /// Essa propriedade informa se a grade terá senha
        /// </summary>
        public bool GradeComSenha { get; set; }

        /// <summary>
        /// Construtor de <seealso cref="GradeComSenhaAttribute"/>
        /// </summary>
        /// <param name="gradeComSenha"></param>
        public GradeComSenhaAttribute(bool gradeComSenha)
        {
            this.GradeComSenha = gradeComSenha;
        }
    }

    public class GradeComDataHoraAttribute : Attribute
    {
        /// <summary>
        /// Essa proprieadade informa se a grade terá data/hora na grade
        /// </summary>
        public bool GradeComDataHora { get; set; }
        /// <summary>
        /// Construtor de <seealso cref="GradeComDataHoraAttribute"/>
        /// </summary>
        /// <param name="gradeComDataHora"></param>
        public GradeComDataHoraAttribute(bool gradeComDataHora)
        {
            this.GradeComDataHora = gradeComDataHora;
        }
    }
    public class GradeComPrevisaoTempoAttribute : Attribute
    {
        /// <summary>
        /// Essa propriedade informa se a grade terá previsão do tempo
        /// </summary>
        public bool GradeComPrevisaoTempo { get; set; }

        /// <summary>
        /// Construtor da <seealso cref="GradeComPrevisaoTempoAttribute"/>
        /// </summary>
        /// <param name="valor"></param>
        public GradeComPrevisaoTempoAttribute(bool valor)
        {
            this.GradeComPrevisaoTempo = valor;
        }
    }
    public class GradeComRodapeAttribute : Attribute
    {

        /// <summary>
        /// Essa propriedade informa se a grade terá rodapé
        /// </summary>
        public bool GradeComRodape { get; set; }
        /// <summary>
        /// Construtor da <seealso cref="GradeComRodapeAttribute"/>
        /// </summary>
        /// <param name="valor"></param>
        public GradeComRodapeAttribute(bool valor)
        {
            this.GradeComRodape = valor;
        }
    }

    public class GradeComDataHoraCabecalhoAttribute : Attribute
    {
        /// <summary>
        /// Essa proprieadade informa se a grade terá data/hora no cabecalho da grade
        /// </summary>
        public bool GradeComDataHoraCabecalho { get; set; }
        /// <summary>
        /// Construtor de <seealso cref="GradeComDataHoraCabecalhoAttribute"/>
        /// </summary>
        /// <param name="gradeComDataHoraCabecalho"></param>
        public GradeComDataHoraCabecalhoAttribute(bool gradeComDataHoraCabecalho)
        {
            this.GradeComDataHoraCabecalho = gradeComDataHoraCabecalho;
        }
    }

    /// <summary>
    /// Unlike the grid attributes above, this flag has a get-only property, so only the constructor
    /// argument sets its value. RecuperaSeModeloEhDoMITLight treats a member without it as false.
    /// </summary>
    public class ModeloDoMITLightAttribute : Attribute
    {
        public bool ModeloMITLight { get; }
        public ModeloDoMITLightAttribute(bool valor)
        {
            this.ModeloMITLight = valor;
        }
    }

    public class ModeloDoTotemAttribute : Attribute
    {
        public bool ModeloTotem { get; }
        public ModeloDoTotemAttribute(bool valor)
        {
            this.ModeloTotem = valor;
        }
    }

    public class MultiplasSenhaAttribute : Attribute
    {
        public bool MultiplasSenhas { get; }

        public MultiplasSenhaAttribute(bool valor)
        {
            this.MultiplasSenhas = valor;
        }
    }

    public class VideoWallAttribute : Attribute
    {
        public bool VideoWall { get; }

        public VideoWallAttribute(bool valor)
        {
            this.VideoWall = valor;
        }
    }

    /// <summary>
    /// Carries one string per enum member, which RecuperaPlaceHolder returns. A member without this
    /// attribute gives an empty string, but a null passed here comes back as null, not as empty.
    /// </summary>
    public class PlaceHolderAttribute: Attribute
    {
        public string Conteudo { get; set; }
        public PlaceHolderAttribute(string conteudo)
        {
            this.Conteudo = conteudo;
        }
    }

    /// <summary>
    /// Classe com os atributos customizados dos enumeradores
    /// </summary>
    public class Enumerador
    {
        /// <summary>
        /// Returns the DescriptionAttribute text for the member. It falls back to an empty string
        /// both when the attribute is absent and when its Description is null, so callers never get
        /// null from here.
        /// </summary>
        public static string RecuperaDescricao(Enum valor)
        {
            // valor.ToString() gives a member name only for a defined single value. For an
            // undefined number or a combination of values, GetField finds no field and returns
            // null, and the next GetCustomAttributes call raises a NullReferenceException; the
            // same holds in every Recupera method below.
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            // Passing false skips inherited attributes. The cast relies on the returned array
            // already being typed to the requested attribute.
            DescriptionAttribute[] Atributo = (DescriptionAttribute[])FieldInf.GetCustomAttributes(typeof(DescriptionAttribute), false);

            return Atributo.Length == 0 ? string.Empty : Atributo[0].Description ?? string.Empty;

        }

        /// <summary>
        /// Unlike RecuperaDescricao, a member without GradeRotacionadaAttribute is an error here:
        /// the method throws a plain Exception naming the value instead of returning a default.
        /// RecuperaVideoWall, RecuperaGradeComSenha and RecuperaZonas follow the same rule.
        /// </summary>
        public static bool RecuperaRotacao(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            GradeRotacionadaAttribute[] Atributo = (GradeRotacionadaAttribute[])FieldInf.GetCustomAttributes(typeof(GradeRotacionadaAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].Rotacionado;
            else
                throw new Exception("Valor não é valido para o atributo do enumerador: " + valor.ToString());

        }


        public static bool RecuperaVideoWall(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            VideoWallAttribute[] Atributo = (VideoWallAttribute[])FieldInf.GetCustomAttributes(typeof(VideoWallAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].VideoWall;
            else
                throw new Exception("Valor não é valido para o atributo do enumerador: " + valor.ToString());

        }

        public static bool RecuperaGradeComSenha(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            GradeComSenhaAttribute[] Atributo = (GradeComSenhaAttribute[])FieldInf.GetCustomAttributes(typeof(GradeComSenhaAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].GradeComSenha;
            else
                throw new Exception("Valor não é valido para o atributo do enumerador: " + valor.ToString());

        }

        /// <summary>
        /// Returns the integer from ZonasAttribute, so a member tagged [Zonas(3)] gives 3. An
        /// untagged member throws, with the value interpolated into the message.
        /// </summary>
        public static int RecuperaZonas(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            ZonasAttribute[] Atributo = (ZonasAttribute[])FieldInf.GetCustomAttributes(typeof(ZonasAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].Zonas;
            else
                throw new Exception($"Valor não é valido para o atributo do enumerador: {valor}");

        }

        /// <summary>
        /// Parses text to an enum member by comparing lowercased names, so " nenhum " and "NENHUM"
        /// both resolve to ModeloGrade.Nenhum. The struct and IConvertible constraint still admits
        /// non-enum structs such as int, and for those Enum.GetValues throws an ArgumentException.
        /// </summary>
        public static T GetEnumFromString<T>(string value)
                                    where T : struct, IConvertible
        {
            foreach (T type in Enum.GetValues(typeof(T)))
            {
                // Only the input is trimmed, and a null value fails on Trim. Comparison is by
                // name, so numeric text such as "0" does not match, and the first member whose
                // name matches is returned.
                if (type.ToString().ToLower().Equals(value.Trim().ToLower())) return type;
            }

            // No member matched, so the method throws rather than returning default(T).
            throw new Exception($"Enumerator does not exists: {value}");
        }

        /// <summary>
        /// Returns the bool boxed as object, so callers must cast or unbox it; an untagged member
        /// throws, as in RecuperaRotacao. RecuperaGradePrevisaoTempo and RecuperaGradeRodape have
        /// the same shape.
        /// </summary>
        public static object RecuperaGradeDataHora(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            GradeComDataHoraAttribute[] Atributo = (GradeComDataHoraAttribute[])FieldInf.GetCustomAttributes(typeof(GradeComDataHoraAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].GradeComDataHora;
            else
                throw new Exception($"Valor não é valido para o atributo do enumerador: {valor}");
        }
        public static object RecuperaGradePrevisaoTempo(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            GradeComPrevisaoTempoAttribute[] Atributo = (GradeComPrevisaoTempoAttribute[])FieldInf.GetCustomAttributes(typeof(GradeComPrevisaoTempoAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].GradeComPrevisaoTempo;
            else
                throw new Exception($"Valor não é valido para o atributo do enumerador: {valor}");
        }
        public static object RecuperaGradeRodape(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            GradeComRodapeAttribute[] Atributo = (GradeComRodapeAttribute[])FieldInf.GetCustomAttributes(typeof(GradeComRodapeAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].GradeComRodape;
            else
                throw new Exception($"Valor não é valido para o atributo do enumerador: {valor}");
        }

        /// <summary>
        /// Treats an untagged member as not an MIT Light model, so only members marked
        /// [ModeloDoMITLight(true)] report true.
        /// </summary>
        public static bool RecuperaSeModeloEhDoMITLight(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            ModeloDoMITLightAttribute[] Atributo = (ModeloDoMITLightAttribute[])FieldInf.GetCustomAttributes(typeof(ModeloDoMITLightAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].ModeloMITLight;

            return false;

        }

        /// <summary>
        /// Same lookup as the MIT Light check, for ModeloDoTotemAttribute; absence means false.
        /// </summary>
        public static bool RecuperaSeModeloEhDoTotem(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            ModeloDoTotemAttribute[] Atributo = (ModeloDoTotemAttribute[])FieldInf.GetCustomAttributes(typeof(ModeloDoTotemAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].ModeloTotem;

            return false;
        }

        /// <summary>
        /// Reads the name from MitVideoNomeExtensaoAttribute, declared further down, and gives an
        /// empty string for an untagged member.
        /// </summary>
        public static string RecuperaNomeExtensaoVideo(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            MitVideoNomeExtensaoAttribute[] Atributo = (MitVideoNomeExtensaoAttribute[])FieldInf.GetCustomAttributes(typeof(MitVideoNomeExtensaoAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].Nome;

            return string.Empty;

        }

        public static string RecuperaPlaceHolder(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            PlaceHolderAttribute[] Atributo = (PlaceHolderAttribute[])FieldInf.GetCustomAttributes(typeof(PlaceHolderAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].Conteudo;

            return String.Empty;
        }
        
        /// <summary>
        /// Yields every value of T in the order Enum.GetValues returns them, which is sorted by
        /// underlying value rather than by declaration. T is unconstrained, so a non-enum type
        /// throws an ArgumentException as soon as this is called.
        /// </summary>
        public static IEnumerable<T> GetValues<T>()
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// Defaults to false for members without MultiplasSenhaAttribute, like the other model
        /// checks.
        /// </summary>
        public static bool RecuperaSeModeloEhDeMultiplasSenhas(Enum valor)
        {
            FieldInfo FieldInf = valor.GetType().GetField(valor.ToString());

            MultiplasSenhaAttribute[] Atributo = (MultiplasSenhaAttribute[])FieldInf.GetCustomAttributes(typeof(MultiplasSenhaAttribute), false);

            if (Atributo.Length != 0)
                return Atributo[0].MultiplasSenhas;

            return false;
        }




    }



    /// <summary>
    /// Informa para o código do MITPlayer se o arquivo .mit no qual ele tá lendo
    /// é de propriedade dele
    /// </summary>
    public class MitPlayerVideoAttribute : Attribute
    {
        /// <summary>
        /// Settable only inside the class, so the flag cannot change after construction.
        /// </summary>
        public bool Pertence
        {
            get;
            private set;
        }

        public MitPlayerVideoAttribute(bool pertence)
        {
            this.Pertence = pertence;
        }

        /// <summary>
        /// Lets the attribute be written without arguments; this records false, the same as passing
        /// false explicitly.
        /// </summary>
        public MitPlayerVideoAttribute()
        {
            Pertence = false;
        }
    }

    /// <summary>
    /// Informa para o código do MITLight se o arquivo .mit no qual ele tá lendo
    /// é de propriedade dele
    /// </summary>
    public class MitLightVideoAttribute : Attribute
    {
        public bool Pertence
        {
            get;
            private set;
        }
        public MitLightVideoAttribute(bool pertence)
        {
            this.Pertence = pertence;
        }

        /// <summary>
        /// Same as the parameterless MitPlayerVideoAttribute form: an argument-less use records
        /// false.
        /// </summary>
        public MitLightVideoAttribute()
        {
            Pertence = false;
        }
    }

    /// <summary>
    /// Holds the name that Enumerador.RecuperaNomeExtensaoVideo returns. The private setter fixes
    /// it at construction, and a null name passed here is returned as null there.
    /// </summary>
    public class MitVideoNomeExtensaoAttribute : Attribute
    {
        public string Nome
        {
            get;
            private set;
        }
        public MitVideoNomeExtensaoAttribute(string nome)
        {
            this.Nome = nome;
        }
    }



}
