namespace cloud.zalvivik.comuns.Enums
{
    using System.Reflection;

    /// <summary>EnumLicencasPerpetuasGuardian</summary>
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public enum EnumLicencasPerpetuasGuardian : int
    {
        /// <summary>Guardian Standard 6.03</summary>
        GuardianStandard = 803,

        /// <summary>Guardian + Eixo 6.03</summary>
        GuardianEixo = 804,

        /// <summary>Guardian + Tag 6.03</summary>
        GuardianTag = 805,

        /// <summary>Guardian + TI TXT 6.03</summary>
        GuardianTiTxt = 806,

        /// <summary>Guardian + TI WS 6.03</summary>
        GuardianTiWs = 807,

        /// <summary>Guardian + TI TXT + Eixo GW 6.03</summary>
        GuardianTiTxtGW = 808,

        /// <summary>Guardian + TI WS + Eixo GW 6.03</summary>
        GuardianTiWsGW = 809,

        /// <summary>Guardian PRO 6.03</summary>
        GuardianPro = 810,

        /// <summary>Guardian Standard 6.16</summary>
        GuardianStandard616 = 819,

        /// <summary>Guardian + Eixo 6.16</summary>
        GuardianEixo616 = 820,

        /// <summary>Guardian + Tag 6.16</summary>
        GuardianTag616 = 821,

        /// <summary>Guardian + TI TXT 6.16</summary>
        GuardianTiTxt616 = 822,

        /// <summary>Guardian + TI WS 6.16</summary>
        GuardianTiWs616 = 823,

        /// <summary>Guardian + TI TXT + Eixo GW 6.16</summary>
        GuardianTiTxtGW616 = 824,

        /// <summary>Guardian + TI WS + Eixo GW 6.16</summary>
        GuardianTiWsGW616 = 825,

        /// <summary>Guardian PRO 6.16</summary>
        GuardianPro616 = 826
    }
}
