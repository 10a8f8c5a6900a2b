/*
 * Lists the grid models as int values and tags each one with a zone count through Zonas and a row
 * of true/false values through GradeRotacionada, GradeComSenha, GradeComDataHora,
 * GradeComPrevisaoTempo, GradeComRodape, GradeComDataHoraCabecalho, ModeloDoMITLight,
 * MultiplasSenha and, from Modelo28 on, VideoWall. The type holds no logic; the tags can only be
 * read back by reflecting over the enum field for a given value. Nenhum, value 0, has no tags.
 * Modelo1 to Modelo57 run from 1 to 57 and ModeloI1 to ModeloI8 restart at 2001, so a model is
 * told apart by its number, not its tags.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.Enum
{
    /// <summary>
    /// The base type is int because none is given. A cast such as (EnumModeloGradeMIT)58 compiles
    /// but yields a value with no matching field and so no attributes; Enum.IsDefined tells such
    /// values from declared ones. Several members carry identical attribute values, for example
    /// Modelo5, Modelo9 and Modelo11. Mapping a set of attribute values back to one member
    /// therefore needs some other rule.
    /// </summary>
    public enum EnumModeloGradeMIT
    {
        /// <summary>
        /// This is the enum's default, the value an unset field or default(EnumModeloGradeMIT)
        /// holds. It carries no Zonas or flag attributes, so a reflection lookup on it finds none,
        /// and a reader must handle it apart from the Modelo members.
        /// </summary>
        Nenhum = 0,
        /// <summary>
        /// Across the table Zonas runs from 1, as here, up to 7 on Modelo24. Modelo1 is the plain
        /// one-zone case, with every flag false except ModeloDoMITLight. Through Modelo27 each
        /// member lists nine attributes and no VideoWallAttribute.
        /// </summary>
        [Zonas(1), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo1 = 1,
        /// <summary>
        /// Modelo2 and Modelo3 both have two zones and differ only in GradeComRodape, true here and
        /// false there. Modelo4 and Modelo5 repeat the same split at three zones.
        /// </summary>
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo2 = 2,
        /// <summary>
        /// Modelo3 and Modelo25 carry identical values: two zones and every flag false except
        /// ModeloDoMITLight. Only their numbers distinguish them.
        /// </summary>
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo3 = 3,
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo4 = 4,
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo5 = 5,
        /// <summary>
        /// Modelo6, Modelo10 and Modelo12 carry the same values: four zones with GradeComRodape on
        /// and every other flag except ModeloDoMITLight off.
        /// </summary>
        [Zonas(4), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo6 = 6,
        /// <summary>
        /// GradeComSenha is true here for the first time. Modelo7 and Modelo8 are identical: three
        /// zones with GradeComSenha and GradeComRodape on and no rotation.
        /// </summary>
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo7 = 7,
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo8 = 8,
        /// <summary>
        /// Modelo9 repeats Modelo5's values exactly, and Modelo11 repeats them again: three zones
        /// with every flag false except ModeloDoMITLight.
        /// </summary>
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo9 = 9,
        [Zonas(4), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo10 = 10,
        [Zonas(3), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo11 = 11,
        [Zonas(4), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo12 = 12,
        /// <summary>
        /// GradeRotacionada is true here for the first time and stays true from Modelo13 through
        /// Modelo18. All six of those members also have GradeComRodape true. Within the block,
        /// Modelo14 and Modelo15 are identical.
        /// </summary>
        [Zonas(2), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo13 = 13,
        [Zonas(3), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo14 = 14,
        [Zonas(3), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo15 = 15,
        [Zonas(4), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo16 = 16,
        /// <summary>
        /// Modelo17 and Modelo18 are the rotated members in this block with GradeComSenha on. They
        /// differ only in zone count: 3 here against 2 on Modelo18.
        /// </summary>
        [Zonas(3), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo17 = 17,
        [Zonas(2), GradeRotacionadaAttribute(true), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo18 = 18,
        /// <summary>
        /// Modelo19, Modelo20 and Modelo21 are the only members with GradeComDataHora or
        /// GradeComPrevisaoTempo true, and all three carry identical values. A check on either flag
        /// therefore selects exactly these three, with two zones each.
        /// </summary>
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(true), GradeComPrevisaoTempoAttribute(true), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo19 = 19,
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(true), GradeComPrevisaoTempoAttribute(true), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo20 = 20,
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(true), GradeComPrevisaoTempoAttribute(true), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo21 = 21,
        /// <summary>
        /// GradeComDataHoraCabecalho is true only on Modelo22, Modelo26 and Modelo27, each with one
        /// zone. Modelo22 and Modelo26 carry identical values.
        /// </summary>
        [Zonas(1), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(true), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo22 = 22,
        /// <summary>
        /// MultiplasSenha is true here for the first time. Every member with MultiplasSenha true
        /// also has GradeComSenha true. The table keeps this pairing but the compiler does not
        /// check it, so a new member that breaks it will still build.
        /// </summary>
        [Zonas(4), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true)]
        Modelo23 = 23,
        /// <summary>
        /// At 7, Modelo24 has the largest zone count in the table; the next largest is 6, on
        /// Modelo42.
        /// </summary>
        [Zonas(7), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true)]
        Modelo24 = 24,
        [Zonas(2), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo25 = 25,
        [Zonas(1), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(true), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo26 = 26,
        /// <summary>
        /// Modelo27 combines one zone with GradeComSenha, GradeComRodape and
        /// GradeComDataHoraCabecalho all true, a mix no other member has.
        /// </summary>
        [Zonas(1), GradeRotacionadaAttribute(false), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(true), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false)]
        Modelo27 = 27,
        /// <summary>
        /// From here on each member lists VideoWallAttribute and puts GradeRotacionadaAttribute
        /// before Zonas; the order of attributes on a member does not change the values read back.
        /// On Modelo1 to Modelo27 a reflection lookup for VideoWallAttribute returns no attribute
        /// at all, not one holding false, so any default there comes from the reader. Modelo28 and
        /// Modelo30 carry identical values.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo28 = 28,
        [GradeRotacionadaAttribute(true), Zonas(4), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo29 = 29,
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo30 = 30,
        [GradeRotacionadaAttribute(true), Zonas(5), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo31 = 31,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo32 = 32,
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo33 = 33,
        [GradeRotacionadaAttribute(true), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo34 = 34,
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo35 = 35,
        /// <summary>
        /// Modelo36 is the first member with VideoWallAttribute false; the others are Modelo44,
        /// Modelo45 and Modelo52 to Modelo55. Modelo36 and Modelo44 carry identical values.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo36 = 36,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo37 = 37,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo38 = 38,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo39 = 39,
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo40 = 40,
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo41 = 41,
        /// <summary>
        /// Modelo42 pairs GradeRotacionada with six zones, the highest zone count among rotated
        /// members.
        /// </summary>
        [GradeRotacionadaAttribute(true), Zonas(6), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo42 = 42,
        [GradeRotacionadaAttribute(true), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo43 = 43,
        [GradeRotacionadaAttribute(false), Zonas(4), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo44 = 44,
        /// <summary>
        /// Modelo45 differs from Modelo44 in two values: five zones instead of four, and
        /// GradeComRodape true.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo45 = 45,
        /// <summary>
        /// Modelo46 and Modelo47 are identical: five zones with GradeComSenha, MultiplasSenha and
        /// VideoWall on.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo46 = 46,
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo47 = 47,
        /// <summary>
        /// Modelo48 and Modelo50 are identical, and Modelo49 between them differs only in having
        /// GradeComSenha false.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo48 = 48,
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(false), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo49 = 49,
        [GradeRotacionadaAttribute(false), Zonas(5), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        Modelo50 = 50,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(true), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo51 = 51,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo52 = 52,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo53 = 53,
        [GradeRotacionadaAttribute(true), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo54 = 54,
        [GradeRotacionadaAttribute(true), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(false)]
        Modelo55 = 55,
        /// <summary>
        /// Modelo54 to Modelo57 all have three rotated zones with GradeComSenha and MultiplasSenha
        /// on. They split by VideoWall, false on Modelo54 and Modelo55 and true on Modelo56 and
        /// Modelo57, and each pair is identical.
        /// </summary>
        [GradeRotacionadaAttribute(true), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo56 = 56,
        [GradeRotacionadaAttribute(true), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(true), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        Modelo57 = 57,
        /// <summary>
        /// Numbering jumps here from 57 to 2001. Code that walks a numeric range instead of
        /// Enum.GetValues would miss these members or hit the undefined values in between.
        /// ModeloDoMITLight is false only on ModeloI1 to ModeloI8, so that flag alone separates the
        /// two groups.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI1 = 2001,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI2 = 2002,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI3 = 2003,
        /// <summary>
        /// ModeloI4 and ModeloI5 are the only ModeloI members with MultiplasSenha false. Apart from
        /// that flag, every ModeloI member carries the same values: three zones with GradeComSenha
        /// and VideoWall on and everything else off.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        ModeloI4 = 2004,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(false), VideoWallAttribute(true)]
        ModeloI5 = 2005,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI6 = 2006,
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI7 = 2007,
        /// <summary>
        /// C# accepts the comma after the last member, so another member can be appended below
        /// without editing this line.
        /// </summary>
        [GradeRotacionadaAttribute(false), Zonas(3), GradeComSenhaAttribute(true), GradeComDataHoraAttribute(false), GradeComPrevisaoTempoAttribute(false), GradeComRodapeAttribute(false), GradeComDataHoraCabecalhoAttribute(false), ModeloDoMITLightAttribute(false), MultiplasSenhaAttribute(true), VideoWallAttribute(true)]
        ModeloI8 = 2008,
    }
}
