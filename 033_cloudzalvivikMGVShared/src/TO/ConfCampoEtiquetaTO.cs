/*
 * Describes one field placed on a label as get/set properties on an AbstractTO: position, density,
 * text, barcode type and height, line settings, character type, reverse printing and the owning
 * label code. Most members only store values. CamposFlexiveis is the exception: it derives a list
 * of EnumTipoDado from Info when TcpCodigo is 121.
 */
using cloud.zalvivik.MGV.Shared.Enum;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ConfCampoEtiquetaTO : AbstractTO
    {
        private System.Int32 _PosicaoX;
        private System.Int32 _PosicaoY;
        private System.Int32 _Densidade;
        /// <summary>
        /// Text and Info start as string.Empty, so reading them on a new instance never yields
        /// null.
        /// </summary>
        private System.String _Texto = string.Empty;
        private System.Boolean _VariavelPreEmpac;
        private System.Int32 _TipoFormatacao;
        private System.Int32 _TipoCodigoBarras;
        /// <summary>
        /// These nullable fields start at 0, not null, so HasValue is true until a caller
        /// explicitly sets them to null.
        /// </summary>
        private System.Nullable<System.Int32> _AlturaCodigoBarras = 0;
        private System.Boolean _ImprimeRotacionadoCodigoBarras;
        private System.Int32 _TcpCodigo;
        private System.Nullable<System.Int32> _PosicaoLinha = 0;
        private System.Int32 _EspessuraLinha;
        private System.Int32 _TamanhoLinha;
        private System.Nullable<System.Int32> _TipoCaracter = 0;
        private System.Boolean _Reverso;
        private System.String _Info = string.Empty;
        private System.Int32 _EtqCodigo;
        private System.Int32 _CfcOpcaoImpNumBal;
        /// <summary>
        /// Set from the local clock when the object is constructed.
        /// </summary>
        private System.DateTime _Data = System.DateTime.Now;

        public ConfCampoEtiquetaTO() { }
        public System.String Info
        {
            get { return _Info; }
            set { _Info = value; }
        }
        public System.Int32 PosicaoX
        {
            get { return _PosicaoX; }
            set { _PosicaoX = value; }
        }
        public System.Int32 PosicaoY
        {
            get { return _PosicaoY; }
            set { _PosicaoY = value; }
        }
        public System.Int32 Densidade
        {
            get { return _Densidade; }
            set { _Densidade = value; }
        }
        public System.String Texto
        {
            get { return _Texto; }
            set { _Texto = value; }
        }
        public System.Boolean VariavelPreEmpac
        {
            get { return _VariavelPreEmpac; }
            set { _VariavelPreEmpac = value; }
        }
        public System.Int32 TipoFormatacao
        {
            get { return _TipoFormatacao; }
            set { _TipoFormatacao = value; }
        }
        public System.Int32 TipoCodigoBarras
        {
            get { return _TipoCodigoBarras; }
            set { _TipoCodigoBarras = value; }
        }
        public System.Nullable<System.Int32> AlturaCodigoBarras
        {
            get { return _AlturaCodigoBarras; }
            set { _AlturaCodigoBarras = value; }
        }
        public System.Boolean ImprimeRotacionadoCodigoBarras
        {
            get { return _ImprimeRotacionadoCodigoBarras; }
            set { _ImprimeRotacionadoCodigoBarras = value; }
        }
        public System.Int32 TcpCodigo
        {
            get { return _TcpCodigo; }
            set { _TcpCodigo = value; }
        }
        public System.Nullable<System.Int32> PosicaoLinha
        {
            get { return _PosicaoLinha; }
            set { _PosicaoLinha = value; }
        }
        public System.Int32 EspessuraLinha
        {
            get { return _EspessuraLinha; }
            set { _EspessuraLinha = value; }
        }
        public System.Int32 TamanhoLinha
        {
            get { return _TamanhoLinha; }
            set { _TamanhoLinha = value; }
        }
        public System.Nullable<System.Int32> TipoCaracter
        {
            get { return _TipoCaracter; }
            set { _TipoCaracter = value; }
        }
        public System.Boolean Reverso
        {
            get { return _Reverso; }
            set { _Reverso = value; }
        }
        public System.Int32 EtqCodigo
        {
            get { return _EtqCodigo; }
            set { _EtqCodigo = value; }
        }
        public System.Int32 CfcOpcaoImpNumBal
        {
            get { return _CfcOpcaoImpNumBal; }
            set { _CfcOpcaoImpNumBal = value; }
        }
        public System.DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }
        /// <summary>
        /// Builds a new list on every read. Changes to the returned list do not touch Info, and
        /// each read repeats the parsing.
        /// </summary>
        public List<EnumTipoDado> CamposFlexiveis
        {
            get
            {
                List<EnumTipoDado> lst = new List<EnumTipoDado>();
                // Any other TcpCodigo, or a null or empty Info, yields an empty list.
                if (this.TcpCodigo == 121 && !string.IsNullOrEmpty(this.Info))
                {
                    // Info is read as ';'-separated integers. For example, "1;abc;;1" with 1 a
                    // defined member gives [1, 1]: "abc" and the empty piece make Convert.ToInt32
                    // throw and are skipped, and duplicates are kept in order.
                    foreach (string s in this.Info.Split(new char[] { ';' }))
                    {
                        // An exception raised while converting one piece only skips that piece;
                        // the loop goes on with the rest.
                        try
                        {
                            // Values that are not named members of the enum are dropped rather
                            // than cast.
                            if (System.Enum.IsDefined(typeof(EnumTipoDado), Convert.ToInt32(s)))
                            {
                                // The piece is parsed a second time here, as Int16, before the
                                // cast.
                                lst.Add((EnumTipoDado)Convert.ToInt16(s));
                            }
                        }
                        catch { }
                    }
                }
                return lst;
            }
        }
    }
}
