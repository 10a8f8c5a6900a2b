/*
 * Lists the grade layouts and describes each one through attributes. Zonas gives the number of
 * zones. GradeRotacionada, GradeComSenha, GradeComDataHora, GradeComPrevisaoTempo, GradeComRodape,
 * GradeComDataHoraCabecalho, ModeloDoMITLight, MultiplasSenha and VideoWall are boolean flags.
 * Modelo1 to Modelo39 sit at 1 to 39. ModeloT1 to ModeloT4 start at 1001 and carry ModeloDoTotem
 * instead of the Light flags. Several models carry identical attribute sets, so only their numbers
 * tell them apart.
 */
namespace Alnolor.MIT.Comuns.Enumerates
{
    public enum ModeloGrade
    {
        /// <summary>
        /// Nenhum, the default value 0, carries no attributes, so it has no zone count or flags of
        /// its own.
        /// </summary>
        Nenhum = 0,
        /// <summary>
        /// One zone, and every flag false except ModeloDoMITLight; each of Modelo1 to Modelo39
        /// carries ModeloDoMITLight(true).
        /// </summary>
        [Zonas(1), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo1 = 1,
        [Zonas(2), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo2 = 2,
        /// <summary>
        /// Modelo3 and Modelo25 carry the same set (two zones, no flags), so their attributes alone
        /// cannot tell them apart.
        /// </summary>
        [Zonas(2), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo3 = 3,
        [Zonas(3), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo4 = 4,
        /// <summary>
        /// Modelo5, Modelo9 and Modelo11 share this set: three zones and no flag but
        /// ModeloDoMITLight.
        /// </summary>
        [Zonas(3), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo5 = 5,
        /// <summary>
        /// Modelo6, Modelo10 and Modelo12 share this set: four zones with GradeComRodape.
        /// </summary>
        [Zonas(4), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo6 = 6,
        /// <summary>
        /// First model with GradeComSenha; Modelo8 repeats exactly the same set.
        /// </summary>
        [Zonas(3), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo7 = 7,
        [Zonas(3), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo8 = 8,
        [Zonas(3), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo9 = 9,
        [Zonas(4), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo10 = 10,
        [Zonas(3), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo11 = 11,
        [Zonas(4), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo12 = 12,
        /// <summary>
        /// Modelo13 to Modelo18 are the first rotated models, and each of them also has
        /// GradeComRodape.
        /// </summary>
        [Zonas(2), GradeRotacionada(true), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo13 = 13,
        [Zonas(3), GradeRotacionada(true), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo14 = 14,
        [Zonas(3), GradeRotacionada(true), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo15 = 15,
        [Zonas(4), GradeRotacionada(true), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo16 = 16,
        [Zonas(3), GradeRotacionada(true), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo17 = 17,
        [Zonas(2), GradeRotacionada(true), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo18 = 18,
        /// <summary>
        /// Modelo19 to Modelo21 share one set and are the only models with GradeComDataHora and
        /// GradeComPrevisaoTempo, which are always true together.
        /// </summary>
        [Zonas(2), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(true), GradeComPrevisaoTempo(true), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo19 = 19,
        [Zonas(2), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(true), GradeComPrevisaoTempo(true), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo20 = 20,
        [Zonas(2), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(true), GradeComPrevisaoTempo(true), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo21 = 21,
        /// <summary>
        /// GradeComDataHoraCabecalho is true only on Modelo22, Modelo26 and Modelo27; Modelo22 and
        /// Modelo26 are identical.
        /// </summary>
        [Zonas(1), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(true), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo22 = 22,
        /// <summary>
        /// MultiplasSenha is true only where GradeComSenha is also true: Modelo23, 24, 36, 37 and
        /// 39.
        /// </summary>
        [Zonas(4), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(true), VideoWall(false)]
        Modelo23 = 23,
        /// <summary>
        /// Seven zones, the highest count in the enum.
        /// </summary>
        [Zonas(7), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(true), VideoWall(false)]
        Modelo24 = 24,
        [Zonas(2), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo25 = 25,
        [Zonas(1), GradeRotacionada(false), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(true), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo26 = 26,
        [Zonas(1), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(true), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(false)]
        Modelo27 = 27,
        /// <summary>
        /// From here GradeRotacionada is listed first, but each model still sets the same flags.
        /// VideoWall is true on Modelo28 to Modelo35 and Modelo37 to Modelo39.
        /// </summary>
        [GradeRotacionada(false), Zonas(4), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo28 = 28,
        /// <summary>
        /// Each rotated video-wall model (29, 31 and 34) also has GradeComRodape.
        /// </summary>
        [GradeRotacionada(true), Zonas(4), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo29 = 29,
        /// <summary>
        /// Same set as Modelo28.
        /// </summary>
        [GradeRotacionada(false), Zonas(4), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo30 = 30,
        /// <summary>
        /// Five zones appear only on Modelo31, Modelo34 and Modelo35.
        /// </summary>
        [GradeRotacionada(true), Zonas(5), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo31 = 31,
        [GradeRotacionada(false), Zonas(3), GradeComSenha(false), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo32 = 32,
        [GradeRotacionada(false), Zonas(4), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo33 = 33,
        [GradeRotacionada(true), Zonas(5), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(true), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo34 = 34,
        [GradeRotacionada(false), Zonas(5), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo35 = 35,
        /// <summary>
        /// Same attribute set as Modelo23; VideoWall stays false here.
        /// </summary>
        [Zonas(4), GradeRotacionada(false), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(true), VideoWall(false)]
        Modelo36 = 36,
        /// <summary>
        /// Modelo37 and Modelo39 share this set; Modelo38 differs from them only by
        /// MultiplasSenha(false).
        /// </summary>
        [GradeRotacionada(false), Zonas(3), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(true), VideoWall(true)]
        Modelo37 = 37,
        [GradeRotacionada(false), Zonas(3), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(false), VideoWall(true)]
        Modelo38 = 38,
        [GradeRotacionada(false), Zonas(3), GradeComSenha(true), GradeComDataHora(false), GradeComPrevisaoTempo(false), GradeComRodape(false), GradeComDataHoraCabecalho(false), ModeloDoMITLight(true), MultiplasSenha(true), VideoWall(true)]
        Modelo39 = 39,
        /// <summary>
        /// Totem models jump to 1001 and carry only GradeRotacionada, Zonas and ModeloDoTotem. The
        /// other flags, ModeloDoMITLight included, are not set on them.
        /// </summary>
        [GradeRotacionada(false), Zonas(2), ModeloDoTotem(true)]
        ModeloT1 = 1001,
        /// <summary>
        /// ModeloT2 is the only rotated totem model.
        /// </summary>
        [GradeRotacionada(true), Zonas(2), ModeloDoTotem(true)]
        ModeloT2 = 1002,
        /// <summary>
        /// Same attributes as ModeloT1.
        /// </summary>
        [GradeRotacionada(false), Zonas(2), ModeloDoTotem(true)]
        ModeloT3 = 1003,
        /// <summary>
        /// ModeloT4 is the only totem model with four zones.
        /// </summary>
        [GradeRotacionada(false), Zonas(4), ModeloDoTotem(true)]
        ModeloT4 = 1004
    }
}
