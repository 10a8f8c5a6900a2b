/*
 * Describes one field placed on a label: its position, density, text, barcode and line settings,
 * character type and owning label code, with Info doubling as DescricaoTO. Besides plain
 * accessors, CamposFlexiveis reads Info as a semicolon-separated list of TipoDadoEnum codes when
 * TcpCodigo is 121, building a fresh list on every read.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns.TOs {
    public class ConfCampoEtiquetaTO : AbstractTO {
        private string FInfo = string.Empty;
        public string Info {
            get { return FInfo; }
            set { FInfo = value; }
        }

        private int FPosicaoX = 0;
        public int PosicaoX {
            get { return FPosicaoX; }
            set { FPosicaoX = value; }
        }

        private int FPosicaoY = 0;
        public int PosicaoY {
            get { return FPosicaoY; }
            set { FPosicaoY = value; }
        }

        private int FDensidade = 0;
        public int Densidade {
            get { return FDensidade; }
            set { FDensidade = value; }
        }

        private string FTexto = string.Empty;
        public string Texto {
            get { return FTexto; }
            set { FTexto = value; }
        }

        private bool FVariavelPreEmpac = false;
        public bool VariavelPreEmpac {
            get { return FVariavelPreEmpac; }
            set { FVariavelPreEmpac = value; }
        }

        private int FTipoFormatacao = 0;
        public int TipoFormatacao {
            get { return FTipoFormatacao; }
            set { FTipoFormatacao = value; }
        }

        private int FTipoCodigoBarras = 0;
        public int TipoCodigoBarras {
            get { return FTipoCodigoBarras; }
            set { FTipoCodigoBarras = value; }
        }

        /// <summary>
        /// AlturaCodigoBarras, PosicaoLinha and TipoCaracter are nullable but start at 0, so null
        /// appears only when a caller assigns it.
        /// </summary>
        private int? FAlturaCodigoBarras = 0;
        public int? AlturaCodigoBarras {
            get { return FAlturaCodigoBarras; }
            set { FAlturaCodigoBarras = value; }
        }

        private bool FImprimeRotacionadoCodigoBarras = false;
        public bool ImprimeRotacionadoCodigoBarras {
            get { return FImprimeRotacionadoCodigoBarras; }
            set { FImprimeRotacionadoCodigoBarras = value; }
        }

        private int FTcpCodigo = 0;
        public int TcpCodigo {
            get { return FTcpCodigo; }
            set { FTcpCodigo = value; }
        }

        private int? FPosicaoLinha = 0;
        public int? PosicaoLinha {
            get { return FPosicaoLinha; }
            set { FPosicaoLinha = value; }
        }

        private int FEspessuraLinha = 0;
        public int EspessuraLinha {
            get { return FEspessuraLinha; }
            set { FEspessuraLinha = value; }
        }

        private int FTamanhoLinha = 0;
        public int TamanhoLinha {
            get { return FTamanhoLinha; }
            set { FTamanhoLinha = value; }
        }

        private int? FTipoCaracter = 0;
        public int? TipoCaracter {
            get { return FTipoCaracter; }
            set { FTipoCaracter = value; }
        }

        private bool FReverso;
        public bool Reverso {
            get { return FReverso; }
            set { FReverso = value; }
        }

        private int FEtqCodigo = 0;
        public int EtqCodigo {
            get { return FEtqCodigo; }
            set { FEtqCodigo = value; }
        }

        private int FCfcOpcaoImpNumBal = 0;
        public int CfcOpcaoImpNumBal {
            get { return FCfcOpcaoImpNumBal; }
            set { FCfcOpcaoImpNumBal = value; }
        }

        /// <summary>
        /// Set from the clock at construction, so each instance records its creation moment until
        /// it is overwritten.
        /// </summary>
        private DateTime FData = System.DateTime.Now;
        public DateTime Data {
            get { return FData; }
            set { FData = value; }
        }

        public override string DescricaoTO {
            get { return FInfo; }
        }
        /// <summary>
        /// Computed on each read from Info, so editing the returned list changes neither Info nor
        /// later reads.
        /// </summary>
        public List<TipoDadoEnum> CamposFlexiveis {
            get {
                List<TipoDadoEnum> lItens = new List<TipoDadoEnum>();
                // Any other TcpCodigo, or a null or empty Info, yields an empty list rather than
                // null.
                if (TcpCodigo == 121 && !string.IsNullOrEmpty(Info)) {
                    foreach (string valor in Info.Split(';')) {
                        // Tokens that are not numbers, including empty tokens from a trailing or
                        // doubled ';', and values too large for Int32 make Convert throw; the
                        // empty catch skips them.
                        try {
                            // Numbers outside TipoDadoEnum are skipped as well. For example, Info
                            // "3;abc;;7" splits into 3, abc, an empty token and 7; abc and the
                            // empty token are dropped, and 3 and 7 are added in that order if each
                            // is a defined member. Duplicate values are kept.
                            if (!Enum.IsDefined(typeof(TipoDadoEnum), Convert.ToInt32(valor)))
                                continue;
                            lItens.Add((TipoDadoEnum)Convert.ToInt16(valor));
                        } catch { }
                    }
                }
                return lItens;
            }
        }
    }
}
