using System;
using priralix.iot.cloud.prix.core.Attributes;

namespace priralix.iot.cloud.prix.core.Enums
{
    /// <summary>
    /// Enum para tipo do produto.
    /// </summary>
    /// <remarks>
    /// <para>
    ///     Escopo reservado Mgv 46..100
    /// </para>
    /// <para>
    ///     Escopo reservado Cliente 200..300
    /// </para>
    /// <para>
    ///     Escopo reservado WIS 300..400
    /// </para>
    /// <para>
    ///     Escopo reservado Produtos Prix 500..1999
    /// </para>
    /// <para>
    ///     Escopo reservado Aplicativos Prix 2000..2999
    /// </para>
    /// <para>
    ///     Escopo reservado Drivers e Perifericos 3000..3999
    /// </para>
    /// <para>
    ///     Escopo reservado Hardware Terceiros 4000..4999
    /// </para>
    /// <para>
    ///     Escopo reservado Firmware <see cref="EnumProduto"/> 5000..5999
    /// </para>
    /// <para>
    ///     Escopo reservado Firmware 6000..6999
    /// </para>
    /// <para>
    ///     Escopo reservado Firmware 7000..7999
    /// </para>
    /// </remarks>
    public enum EnumProdutoTALNEVAN
    {
        /// <summary>
        /// Zero is default(EnumProdutoTALNEVAN), so a field that was never set, or a number that
        /// Json.NET never filled in, reads as FenleLor rather than Undefined. Code that treats a
        /// missing product as unknown must check for Undefined or null explicitly.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        FenleLor = 0,
        /// <summary>
        /// The TipoDispositivo attribute gives each member its device category. Members without the
        /// attribute have no category, so any lookup that reads the attribute finds nothing for
        /// them.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4N = 4,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4Flex = 6,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4SFlex = 7,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5 = 8,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5SelfService30 = 9,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5SelfService40 = 15,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4Plus = 16,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4W = 17,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4WPlus = 18,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UNO = 19,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5Plus = 20,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4Due = 21,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix520k = 22,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix6Touch = 23,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix6 = 24,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix6i = 25,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix6DD = 26,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4WDue = 27,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UnoExportacao = 28,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UnoLight1linha = 29,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UnoLight2linhas = 30,
        /// <summary>
        /// This member has no TipoDispositivo attribute, unlike its neighbours, so it gets no
        /// device category from an attribute lookup.
        /// </summary>
        AclasTS5X = 31,      // Prix_SWIM: Reservado placa TS5X SWIM p/(IND402)
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5PlusLC = 32,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4DueV8 = 33,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5PlusV88 = 34,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5WV87 = 35,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5WV88 = 36,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix7T = 37,       // pp 2.2a898.1e081.f000.256f0b PLACAS C,C1,D1,E1(Novas) 04/09/2019 16:25
        /// <summary>
        /// There is no member numbered 38. A value of 38 still casts to the enum without error, but
        /// Enum.IsDefined returns false for it and ToString gives only the digits.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UnoV9 = 39,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5V89 = 40,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix5WV89 = 41,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4Trend = 42,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4UnoV9Exportacao = 43,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix4DueV9 = 44,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix7E = 45,   // Pertence ao projeto Prix5PlusV88 Família LP
        // 46..100 Reservado para uso MGV
        Reservado_MGV_46 = 46,
        Reservado_MGV_47 = 47,
        Reservado_MGV_48 = 48,
        Reservado_MGV_49 = 49,
        Reservado_MGV_50 = 50,
        Reservado_MGV_51 = 51,
        Reservado_MGV_52 = 52,
        Reservado_MGV_53 = 53,
        Reservado_MGV_54 = 54,
        Reservado_MGV_55 = 55,
        FenleLorMGV55 = 55,
        Reservado_MGV_56 = 56,
        Reservado_MGV_57 = 57,
        Reservado_MGV_58 = 58,
        Reservado_MGV_59 = 59,
        Reservado_MGV_60 = 60,
        Reservado_MGV_61 = 61,
        Reservado_MGV_62 = 62,
        Reservado_MGV_63 = 63,
        /// <summary>
        /// These members sit among the reserved numbers of the 46..100 range, so the reserved names
        /// stop at 63 and the range is not entirely placeholders.
        /// </summary>
        SelfCheckout = 64,    // Pertence ao projeto Prix5PlusV88 Família LP
        NaoUsar = 65,    // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B8217Light = 66,     // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B2095Light = 67,     // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9094PlusAlnolorJr = 68, // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        MGR4000Campo = 69,     // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9098Bateria = 70,     // Pertence ao projeto Prix5PlusV88 Família LP
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Prix3PlusAT = 71,     // Pertence ao projeto Prix5PlusV88 Família LP
        /// <summary>
        /// From here on, several members in this block carry no TipoDispositivo attribute and so
        /// have no device category.
        /// </summary>
        Prix3Fit = 72,     // Pertence ao projeto Prix5PlusV88 Família LP
        B2099PP = 73,     // Pertence ao projeto Prix5PlusV88 Família LP

        // faixa CELULAS DIGITAIS E RFID : 80..99
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        ti400 = 80, // Show antenna
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        ti500 = 81, // Show antenna
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        tc420 = 82,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        MGR4000Digital = 83,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        MGR4000Jr = 84,
        ti420 = 85,
        ti310 = 86,
        ti510 = 87,
        ti200 = 88,
        B3400 = 89,
        MGRCampoBateria = 90,
        B3400Fit = 91,
        PrixRebanho = 92,
        // fim CELULAS

        // faixa PeRIFeRICOS INDUSTRIAIS : 100..149
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        IPD = 100,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        MicroIPD = 101,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        MiniIPD = 102,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        TDBLC = 103,
        BM500 = 104,
        ADCZigBee = 105,
        CelulaPrixCabo = 106,
        // fim de periféricos.

        //faixa BALANcAS PROCLIENTE 111..150
        Tolflux = 111,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Cripto = 112,

        /// <summary>
        /// The TS3x to FS40 members have no TipoDispositivo attribute, so a category lookup finds
        /// nothing for them.
        /// </summary>
        TS3x = 113,             // Somente Tolfluid II 
        TS4 = 114,              // Somente Tolfluid II
        TS5 = 115,              // Somente Tolfluid II
        TS6 = 116,              // Somente Tolfluid II
        FS40 = 117,             // Somente Tolfluid II

        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9091AC = 118,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9091WEB = 119,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9091T = 120,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9096H = 121,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9096HT = 122,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        B9098CT = 123,
        /// <summary>
        /// Members with IO, ModuloControle, Leitor, Display, Camera, Impressor, Sensor, Cancelas or
        /// Semaforo attributes are categorised as something other than a scale, even though they
        /// are listed alongside scales.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.IO)]
        CSE111 = 124,
        [TipoDispositivo(EnumTipoDispositivo.IO)]
        CSE488 = 125,
        [TipoDispositivo(EnumTipoDispositivo.IO)]
        CSW111 = 126,
        [TipoDispositivo(EnumTipoDispositivo.IO)]
        Firex = 127,
        [TipoDispositivo(EnumTipoDispositivo.IO)]
        FirexMWS = 128,

        E451MWS = 129,
        E451AT = 130,
        E451Industrial = 131,
        ITT40 = 132,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        EnsakDuplo = 133,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        Tolfluid = 134,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        ST34X = 135,
        //fim bALANcAS PROCLIENTE 

        IHMX = 136,
        [TipoDispositivo(EnumTipoDispositivo.ModuloControle)]
        MCA = 137, // Usa MGV BIOS
        [TipoDispositivo(EnumTipoDispositivo.ModuloControle)]
        MCD = 138, // Usa MGV BIOS
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LCBLight = 139,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LFE01 = 140,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        UHF01 = 141,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        UHF02 = 142,
        IGM00 = 143,
        IG100 = 144,
        IG200 = 145,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        CCT = 146,      // Usa LCBLight BIOS

        I9098BateriaRTM = 147,
        CSE222 = 148,
        B9098C = 149,

        // P7T - 150..160
        SO_P7T = 150, // Sistema Operacional de P7T (Precisa estar igual ao EnumProduto)
        SO_ANDROID_MIT_CAST = 151, // Sistema Operacional de Mit Cast (Precisa estar igual ao EnumProduto)

        /// <summary>
        /// Reserved placeholders for 152..199 continue the same naming scheme. They cover every
        /// number up to the start of the 200 block.
        /// </summary>
        Reservado_MGV_152 = 152,
        Reservado_MGV_153 = 153,
        Reservado_MGV_154 = 154,
        Reservado_MGV_155 = 155,
        Reservado_MGV_156 = 156,
        Reservado_MGV_157 = 157,
        Reservado_MGV_158 = 158,
        Reservado_MGV_159 = 159,
        Reservado_MGV_160 = 160,
        Reservado_MGV_161 = 161,
        Reservado_MGV_162 = 162,
        Reservado_MGV_163 = 163,
        Reservado_MGV_164 = 164,
        Reservado_MGV_165 = 165,
        Reservado_MGV_166 = 166,
        Reservado_MGV_167 = 167,
        Reservado_MGV_168 = 168,
        Reservado_MGV_169 = 169,
        Reservado_MGV_170 = 170,
        Reservado_MGV_171 = 171,
        Reservado_MGV_172 = 172,
        Reservado_MGV_173 = 173,
        Reservado_MGV_174 = 174,
        Reservado_MGV_175 = 175,
        Reservado_MGV_176 = 176,
        Reservado_MGV_177 = 177,
        Reservado_MGV_178 = 178,
        Reservado_MGV_179 = 179,
        Reservado_MGV_180 = 180,
        Reservado_MGV_181 = 181,
        Reservado_MGV_182 = 182,
        Reservado_MGV_183 = 183,
        Reservado_MGV_184 = 184,
        Reservado_MGV_185 = 185,
        Reservado_MGV_186 = 186,
        Reservado_MGV_187 = 187,
        Reservado_MGV_188 = 188,
        Reservado_MGV_189 = 189,
        Reservado_MGV_190 = 190,
        Reservado_MGV_191 = 191,
        Reservado_MGV_192 = 192,
        Reservado_MGV_193 = 193,
        Reservado_MGV_194 = 194,
        Reservado_MGV_195 = 195,
        Reservado_MGV_196 = 196,
        Reservado_MGV_197 = 197,
        Reservado_MGV_198 = 198,
        Reservado_MGV_199 = 199,


        // 200..300 Reservado para uso de Soluções
        B9098 = 200,
        Ensak = 201,
        Tolbag = 202,
        Granel = 203,
        BalancaTolfluid = 204,

        // 300..400 Uso de WHIIM Industria 4.0.
        CSE222_V3 = 304, // NCTS V04
        MCA_V7 = 305,
        MCA_V8 = 306, // Novo firmware com MCA MAC Address, ver tabela ("Device") no MongoDB e Novo firmware do(s) Leitor(es) ver tabela ("Device") no MongoDB para "LCBUHF01", "LCBUHF02" ou "LFE01"
        Cripto_HS_WIM = 325,
        DemaisPerifericosHsWim = 326,

        // 500..999 Uso de BioS.
        BCS21 = 500,

        // 1000..2000 Uso de MGV7.
        MGV6 = 1000,
        MGV6Global = 1001,
        MGVNuvem = 1002,
        Guardian = 1003, // Usa MGV
        MWS = 1004,
        MIT = 1005,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        FenleLorServiceWindows = 1006, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        FenleLorServiceLinux = 1007,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        FenleLorServiceUpdate = 1008,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        PCLink7 = 1009, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        PortalIndustria40 = 1010,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        SparCloud = 1011,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MITPlayerW = 1012,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        LMPUpdate = 1013,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        PedidoMGV7LMP = 1014,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        GuardianPRO = 1014,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        TDBOCR = 1015,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        SPFFase1 = 1018,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        GIPFase1 = 1020, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MGV7 = 1024,
        /// <summary>Cloud-only MGV7, as 047 Licenciamento names it to the LMP installer; its number is not known.</summary>
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MGV7_CLOUD = 1025,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        IAInstalacao = 1026, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        IAUpdate = 1027, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        GIPCloud = 1028, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MWSEasy = 1029,
        /// <summary>
        /// This member's number, 1080, lies outside the run of neighbouring numbers. Its place in
        /// the listing does not reflect its numeric order.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MWSService = 1080,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        GuardianFacilIOS = 1030,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        LojaMGV7 = 1031, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        AppMGR = 1032, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        CRP = 1033, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        CRPUpdate = 1034,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        ISPARM = 1035,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        ISPARMUpdate = 1036,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MGRLINK4 = 1037, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        CPM = 1038, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        BIOS_Prix7T = 1039, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        Prix7T_PlacaBalanca = 1040, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        Prix7T_PlacaImpressor = 1041, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        Prix7T_FirmwareTouchScreen = 1042, // Precisa estar igual ao EnumProduto
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MGDLC = 1043, // Mobile
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        SimuladorDeModoMGDLC = 1044, // MICellular => MGDLC Simulador do Modo MGDLC
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MGDLC_APP = 1045, // MGDLC App Android
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        FirmwarePlacaHubPrix7T = 1046,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MIT_TOTEM = 1047,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        Prix6i_PlacaBalanca = 1048,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        AppMGRiOS = 1049, // Product Balanca no Mongo
        /// <summary>
        /// The trailing comment requires this number to stay equal to the value used by the mobile
        /// app.
        /// </summary>
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MIT_Cast_Easy = 1050, // Precisa estar igual o MobileApp
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MIT_Cast_Pro = 1051, // Precisa estar igual o MobileApp
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        ScanAndGoAppAndroid = 1052, // Precisa estar igual o MobileApp
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        ScanAndGoAppIOS = 1053, // Precisa estar igual o MobileApp
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        IT8000E = 1056, // App Python : Eletronica (MondayRackForget) - Mapeamento no MongoDB.
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        RELTRIO485 = 1057, // App Python : Eletronica (MondayRackForget) - Mapeamento no MongoDB.
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        Easylink_P05_P05A = 1058, // App Python : Eletronica (MondayRackForget) - Mapeamento no MongoDB.
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        WMS = 1059, // WMS = 1059 C++ : Software (MitCastOla)) - Mapeamento em Integração: Backend <=> MitCast ==> WMS
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        AppAjusteRemoto = 1060, // AppAjusteRemoto = 1060 - MGDLC !Eletronica (MondayRackForget) - Mapeamento Ajustae ==> Balança.
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MIT_DriverDeImpressao = 1061, // C++ (MitCastOla) - Mapeamento em Integração: Backend <=> MitCast
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        IT400MStandAloneApp = 1062,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        STCDigital = 1063,  // StcDigital = 1063 - C# (MitCastOla) - Mapeamento em Integração: Backend <=> MitCast
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        MonitorVazamentoGasHelio = 1064,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        SPFCloud = 1065,
        /// <summary>
        /// This member has no TipoDispositivo attribute, unlike its neighbours.
        /// </summary>
        ProgramaPlacaPrincipalMITCast = 1066,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        PrixInitializer = 1067,
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        SO_ANDROID_MINIPC_GUARDIAN = 1068, // Sistema Operacional de Guardian (Precisa estar igual ao EnumProduto)
        // 1069..1075: used by the MGV cloud shared code (033); numbers chosen in the free slots
        LoggerIOT = 1069,
        FirmwarePlacaBalanca = 1070,
        BalancasIotDominioZalvivik = 1071,
        BalancasIotDominioAlnolor = 1072,
        BalancasIotDominioCalneNor = 1073,
        ServidorComunicacao = 1074,
        ServidorScanAndGo = 1075,
        //Fim faixa MGV7 Aplicativos

        // 2000..3000 Uso de Produto Prix
        [TipoDispositivo(EnumTipoDispositivo.Aplicativo)]
        IndustriaP03 = 2000,

        //3000..4000 Drivers e Perifericos
        [TipoDispositivo(EnumTipoDispositivo.Impressor)]
        EtiquetadorZebra = 3000,
        [TipoDispositivo(EnumTipoDispositivo.Impressor)]
        EtiquetadorDatamax = 3001,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LCBSymbol = 3002,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LCBCSick = 3003,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LCBMicroscan = 3004,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LRFMicroreader = 3005,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        BalancaOhaus = 3006,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        BalancaOhausAV = 3007,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        BalancaMettler = 3008,
        [TipoDispositivo(EnumTipoDispositivo.Display)]
        Spider1Linha = 3009,
        [TipoDispositivo(EnumTipoDispositivo.Display)]
        Spider3Linhas = 3010,
        [TipoDispositivo(EnumTipoDispositivo.Display)]
        SpiderARM = 3011,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        ServidorImagemFlexWatch = 3012,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        CameraGeoVision = 3013,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        CameraBosh = 3014,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        PlacaGeoVision = 3015,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        CameraPumatronix = 3016,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        CameraAxis = 3017,
        [TipoDispositivo(EnumTipoDispositivo.Impressor)]
        ImpressorBematech = 3018,
        [TipoDispositivo(EnumTipoDispositivo.Camera)]
        CameraGenerica = 3019,
        /// <summary>
        /// The 4000 block follows directly after this member, with no separating comment.
        /// </summary>
        PlacaIOParaTI400 = 3020, // 3020 - C++ : Firmware (MitCastOla)) - Mapeamento Integração: Backend <=> Mit
        Computador = 4000,
        Servidor = 4001,
        PDT = 4002,
        Coletor = 4003,
        [TipoDispositivo(EnumTipoDispositivo.Impressor)]
        EtiquetadorGenerico = 4004,
        [TipoDispositivo(EnumTipoDispositivo.Leitor)]
        LCBGenerico = 4005,
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        ProtocoloP03 = 4006,
        /// <summary>
        /// These two members have no category, while the trailing comments tie them to third-party
        /// clients that have no device type.
        /// </summary>
        TerminalNaoDefinido = 4007, // Cliente de terceiros sem tipo de dispositvo
        EquipamentoNaoMapeado = 4008, // Cliente de terceiros sem tipo de dispositvo    
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        SimuladorBalanca = 4009, // Eletronica - Aplicativo (MondayRackForget)
        [TipoDispositivo(EnumTipoDispositivo.BalancaSemNumeroSerie)]
        P03Segmentado = 4010, // Concrete.D1P03SEG : Firmware (MondayRackForget)) - Mapeamento Integração: Backend <=> ESP32
        [TipoDispositivo(EnumTipoDispositivo.Sensor)]
        SensorGenerico = 4011,
        [TipoDispositivo(EnumTipoDispositivo.Cancelas)]
        CancelaGenerica = 4012,
        [TipoDispositivo(EnumTipoDispositivo.Semaforo)]
        SemaforoGenerico = 4013,
        /// <summary>
        /// The name and number must stay in step with the mappings listed in the trailing comment.
        /// Renumbering it here alone would leave the other mappings pointing at the old value.
        /// </summary>
        Wifi_Espressif = 4014, // no Mongo: physicalType.json : WLan(wi - Fi), C++ : Software(MitCastOla) and Firmware(MondayRackForget)) - Mapeamento Integração: Backend <=>itens.xml <=> MitCast <=> strings P7TW / P05W / P5EEW / P05PM / PI400WE / PI420WE / PJR3W / PTC120W / PTC121W / PTC200W / PTC300W / PTDB3W / PTDBMW / PTDBPW / PMGRW / PMP6W
        WLanP4_P5V6 = 4015, // Firmware (MondayRackForget)) - Mapeamento Integração: Backend <=> ESP32 
        WLanP4_P5V7 = 4016, // C++ : Firmware (MondayRackForget)) - Mapeamento Integração: Backend <=> ESP32
        MBP_ModuloBluetoothPrix = 4017, // C++ : Firmware (MondayRackForget)) - Mapeamento Integração: Backend <=> ESP32
        CSB_ConversorSerialBluetooth = 4018, // Python : Firmware (MondayRackForget)) - Mapeamento Backend <=> Pesos.dll <=> ESP32
        WLan_9098_C = 4019, //  4019 - C - Mapeamento Integração: Backend <=> 9098 <=> Firmware
        DWU_Digitol_Box = 4020,   // 4020 - C# : 9291
        WLan_Espressif_P4v7_P5v86 = 4021, // Firmware Espressif Tanques P04 P05 - C++ Tanques World
        WLan_Espressif_ti400_ti500 = 4022,
        WLan_BS20 = 4023,
        MAGELLAN100 = 4024, // scanner-scale on the MGV integration (numbers 4024/4025 chosen in the free slots)
        MAGELLAN100_CLOUD = 4025,
        /// <summary>
        /// These 5000-range members appear before the 5198..5999 label but use numbers from that
        /// same 5000 span.
        /// </summary>
        GerenciadorModuloPesagens = 5000,
        ModuloPesagem = 5001,
        ModeloTreinamentoP7T = 5100,
        ModeloTreinamentoP7T_V2 = 5101,
        Prix5TOUCH_INTEGRADO = 5102, // training models for the integrated touch scales (numbers chosen in the free slots)
        Prix7TOUCH_INTEGRADO = 5103,
        MODELO_SACHE = 5104, // sachet training model (035 Controle), in a free slot

        // 5198..5999 PIE
        Izix_teams = 5198,
        portalizix = 5199,
        Izix_plugin_MGV7 = 5200,
        Izix_plugin_MIT7 = 5201,
        Izix_plugin_MGVCloud = 5202,
        Izix_solucaoChamado = 5203,
        Izix_solucaoNaoAceita = 5204,
        /// <summary>
        /// This member's number, 5002, is below the range labelled just above it. It belongs
        /// numerically next to ModuloPesagem, not with the members it is listed beside.
        /// </summary>
        CadastroSLD = 5002,


        // 6000..6999 TollDaBalanca
        TC420_DriverCelulaPrix = 6000, // Driver para o TC420
        TC420_DriverCelulaPrixMulti = 6001, // Driver para o TC420
        TC420_Automacao_Simples = 6002,
        TC420_Firmware = 6003,
        TC400_BELT_E = 6004,
        TC400_DYN = 6005,
        TC400_PeP = 6006,
        TC400_AUTOMACAO = 6007,
        Integradora_9270_XN = 6008,
        Ensak_9700 = 6009,
        Granel_9700 = 6010,
        Tolbag_9700 = 6011,
        Tolfluid_9700 = 6012,
        Tolflux_9700 = 6013,

        TC510_Dosador_ST35X = 6014, // Dosador SW TC510 em conjunto com ST35X
        TC400_Muilti_tanque = 6015, // TC400 Multi Tanque
        TC400_Fieldbus_Balanca = 6016, // Balanca do TC400 com varios tanques
        TC400_Fieldbus_Tanque = 6017, // Balanca do TC400 com varios tanques

        TC420_FLATWIM = 6018,

        TS4X_ETQ = 6019,
        TS4X_HCU = 6020,

        RTC_FLUSH = 6021,
        Remoto_9700 = 6022,


        // 7000..7999 SmartFarm
        DemaisProdutos = 7000,
        ISPMacAddress = 7001,
        SEAT = 7002,
        ISPArmV3 = 7003,

        /// <summary>
        /// This number lies outside every range listed in the remarks, so it cannot clash with a
        /// number assigned inside any of them. Because zero is FenleLor, this member is never the
        /// enum's default value and has to be assigned explicitly.
        /// </summary>
        Undefined = 9999,
        /// <summary>
        /// Produto de teste do assistente de licenciamento (LMPWizard), outside every assigned range.
        /// </summary>
        Teste = 9998,
    }
}
