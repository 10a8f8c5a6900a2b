using System.Runtime.InteropServices;

/// <summary>
/// Records of DadosRedeFast (extra information, nutrition, suppliers, tares, conservation) under
/// the names the builders use, declared nowhere else. Fields are in the order each builder fills
/// them, because the record is cut to the bytes filled; widths as the builders copy them, text
/// wide enough for QTD_MAX_LINHAS lines of 56 bytes.
/// </summary>
internal static class ac
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct nd
    {
        public nd_bqq bqq;
        public nd_bqp bqp;
        public nd_bqr bqr;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct nd_bqq { public byte bqu; }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct nd_bqp { public byte bqt; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct nd_bqr { public byte bqs; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct cw
    {
        public cw_apq apq;
        public cw_app app;
        public cw_apr apr;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct cw_apq { public byte apu; }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct cw_app { public byte apt; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct cw_apr { public byte aps; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ae
    {
        public ae_ajv ajv;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct ae_ajv { public byte ajw; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct bc
    {
        public bc_alz alz;
        public bc_ama ama;
        public bc_amb amb;
        public byte amc;
        public byte amd;
        public bc_ame ame;
        public bc_amf amf;
        public bc_amg amg;
        public bc_amh amh;
        public bc_ami ami;
        public bc_amj amj;
        public bc_amk amk;
        public bc_aml aml;
        public bc_amm amm;
        public bc_amn amn;
        public bc_amo amo;
        public bc_amp amp;
        public bc_amq amq;
        public bc_amr amr;
        public bc_ams ams;
        public bc_amt amt;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct bc_alz { public byte amz; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bc_ama { public byte anb; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bc_amb { public byte amx; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bc_ame { public byte amw; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bc_amf { public byte anf; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amg { public byte amy; }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bc_amh { public byte anl; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_ami { public byte anm; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amj { public byte ann; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amk { public byte ane; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_aml { public byte anc; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amm { public byte amv; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amn { public byte amu; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amo { public byte anh; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amp { public byte anj; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amq { public byte ang; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amr { public byte ana; }
    [StructLayout(LayoutKind.Sequential, Size = 5)] public struct bc_ams { public byte ani; }
    [StructLayout(LayoutKind.Sequential, Size = 3)] public struct bc_amt { public byte ank; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct bz
    {
        public bz_ant ant;
        public bz_ans ans;
        public bz_anu anu;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct bz_ant { public byte anx; }
    [StructLayout(LayoutKind.Sequential, Size = 2)] public struct bz_ans { public byte anw; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct bz_anu { public byte anv; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ml
    {
        public ml_blt blt;
        public ml_bls bls;
        public ml_blu blu;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct ml_blt { public byte blx; }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct ml_bls { public byte blw; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct ml_blu { public byte blv; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ez
    {
        public ez_ats ats;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct ez_ats { public byte att; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct vc
    {
        public vc_cqb cqb;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct vc_cqb { public byte cqc; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct pu
    {
        public pu_bxe bxe;
        public pu_bxd bxd;
        public pu_bxf bxf;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct pu_bxe { public byte bxi; }
    [StructLayout(LayoutKind.Sequential, Size = 2)] public struct pu_bxd { public byte bxh; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct pu_bxf { public byte bxg; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct ow
    {
        public ow_buf buf;
        public ow_bue bue;
        public ow_bug bug;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct ow_buf { public byte buj; }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct ow_bue { public byte bui; }
    [StructLayout(LayoutKind.Sequential, Size = 1120)] public struct ow_bug { public byte buh; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct cu
    {
        public cu_apn apn;
    }
    [StructLayout(LayoutKind.Sequential, Size = 4)] public struct cu_apn { public byte apo; }
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct uz
    {
        public uz_cpy cpy;
    }
    [StructLayout(LayoutKind.Sequential, Size = 6)] public struct uz_cpy { public byte cpz; }
}

namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    // Fractioner and extra field 1 records of DadosRedeFast.9, in the same form.
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_Frac_Consolidado17Byte
        {
            public TP_Frac_Consolidado17Byte_bup bup;
            public TP_Frac_Consolidado17Byte_buo buo;
            public TP_Frac_Consolidado17Byte_buq buq;
        }
        public unsafe struct TP_Frac_Consolidado17Byte_bup { public fixed byte but[4]; }
        public unsafe struct TP_Frac_Consolidado17Byte_buo { public fixed byte bus[2]; }
        public unsafe struct TP_Frac_Consolidado17Byte_buq { public fixed byte bur[1120]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_Frac_Normal21Byte
        {
            public TP_Frac_Normal21Byte_atv atv;
            public TP_Frac_Normal21Byte_atu atu;
            public TP_Frac_Normal21Byte_atw atw;
        }
        public unsafe struct TP_Frac_Normal21Byte_atv { public fixed byte atz[6]; }
        public unsafe struct TP_Frac_Normal21Byte_atu { public fixed byte aty[6]; }
        public unsafe struct TP_Frac_Normal21Byte_atw { public fixed byte atx[1120]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_ExcFracional1OrdemByte
        {
            public TP_ExcFracional1OrdemByte_any any;
        }
        public unsafe struct TP_ExcFracional1OrdemByte_any { public fixed byte anz[4]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_ExcFracional2dzOrdemByte
        {
            public TP_ExcFracional2dzOrdemByte_bly bly;
        }
        public unsafe struct TP_ExcFracional2dzOrdemByte_bly { public fixed byte blz[6]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_CE1_Consolidado17Byte
        {
            public TP_CE1_Consolidado17Byte_bln bln;
            public TP_CE1_Consolidado17Byte_blm blm;
            public TP_CE1_Consolidado17Byte_blo blo;
        }
        public unsafe struct TP_CE1_Consolidado17Byte_bln { public fixed byte blr[4]; }
        public unsafe struct TP_CE1_Consolidado17Byte_blm { public fixed byte blq[2]; }
        public unsafe struct TP_CE1_Consolidado17Byte_blo { public fixed byte blp[1120]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_CE1_Normal21Byte
        {
            public TP_CE1_Normal21Byte_bey bey;
            public TP_CE1_Normal21Byte_bex bex;
            public TP_CE1_Normal21Byte_bez bez;
        }
        public unsafe struct TP_CE1_Normal21Byte_bey { public fixed byte bfc[6]; }
        public unsafe struct TP_CE1_Normal21Byte_bex { public fixed byte bfb[6]; }
        public unsafe struct TP_CE1_Normal21Byte_bez { public fixed byte bfa[1120]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_ExcCampo11OrdemByte
        {
            public TP_ExcCampo11OrdemByte_cdu cdu;
        }
        public unsafe struct TP_ExcCampo11OrdemByte_cdu { public fixed byte cdv[4]; }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public unsafe struct TP_ExcCE1OrdemByte
        {
            public TP_ExcCE1OrdemByte_atq atq;
        }
        public unsafe struct TP_ExcCE1OrdemByte_atq { public fixed byte atr[6]; }
}
