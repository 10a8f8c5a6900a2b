using System.Runtime.InteropServices;
using Alnolor.Componentes;

// Stand-in for the obfuscated structure ax.ay, the MCA controller's binary synoptic as InfoSinoticoARM reads it: only the
// fields it reads, in the order of their names, with the widths and offsets of the text synoptic (InfoSinoticoBasis and
// the Constantes indices; each display slot is QtdCharsMensagem plus one). The fields named rd to rr, which nothing reads,
// are not given by the tree; here the I/O states (rs to sc) follow the reader sensors directly.
internal static class ax
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct ay
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsPeso)] public byte[] ph;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsTara)] public byte[] pi;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsPeso)] public byte[] pj;
        public byte pk, pl, pm, pn, po, pp, pq, pr, ps, pt, pu;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsMensagem + 1)] public byte[] pv;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsMensagem + 1)] public byte[] pw;
        public byte px;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsUltimoEvento)] public byte[] py;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsVersao)] public byte[] pz;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsNumCtrlCfg)] public byte[] qa;
        public byte qb, qc, qd, qe;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsPlaca)] public byte[] qf;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsPlaca)] public byte[] qg;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = Constantes.QtdCharsSequencial)] public byte[] qh;
        public byte qi, qj, qk, ql, qm, qn, qo, qp, qq, qr;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)] public byte[] qs;
        public byte qt, qu, qv, qw, qx, qy, qz, ra, rb, rc;
        public byte rs, rt, ru, rv, rw, rx, ry, rz, sa, sb, sc;
    }
}
