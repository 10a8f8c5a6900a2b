/*
 * Declares sequential, fixed-size value types, nested in the partial class Estruturas, whose
 * marshaled images are byte records such as Configuracao, Etiqueta, the BUFFER_TARA and
 * BUFFER_TECLA tables, the price entries and the HEADER records. Fixed storage comes in two forms:
 * a nested struct that declares one byte but sets a StructLayout Size, so the struct reserves a
 * whole inline block, and a managed array marked ByValArray, whose SizeConst elements the interop
 * marshaler copies inline. Larger records are built from smaller ones: Etiqueta holds the
 * Campo*Etiqueta types, ConfiguracaoComOperador nests ConfiguracaoFlex, which nests Configuracao,
 * and the tare and key tables repeat their entry types. Sequential layout places members in
 * declaration order, so each offset follows from the sizes before it. Inserting, removing or
 * resizing a member moves every later offset in that record and in each record that contains it.
 */
namespace Alnolor.MGV7.Comunicacao.RedeFast
{
    internal partial class Estruturas
    {
        public partial struct BUFFER_MENSAGEM_H7
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct dx
            {
                
                /// <summary>
                /// StructLayout Size=4 makes this struct 4 bytes long although it declares one
                /// byte. This byte is the first of the block, and the other three have no name, so
                /// they can only be reached by offset from this field's address.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=150)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct dy
            {
                
                /// <summary>
                /// Same single-byte pattern, but Size=150 reserves a 150-byte inline block that
                /// begins at this byte.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct dz
            {
                
                /// <summary>
                /// Size=4 again reserves a 4-byte block that starts at this byte, the same width as
                /// the first block in this struct.
                /// </summary>
                public byte FixedElementField;
            }
        }
        
        /// <summary>
        /// Five 32-bit ints in declaration order at offsets 0, 4, 8, 12 and 16, 20 bytes in all.
        /// Every field is already 4-aligned, so the default packing adds no padding.
        /// </summary>
        public struct BUFFER_MIDIA
        {
            
            public int CodigoMidia;
            
            public int TipoMidia;
            
            public int TamanhoMidia;
            
            public int MidiaDesativada;
            
            public int AtualizacaoMidia;
        }
        
        /// <summary>
        /// Two 6-byte blocks: CodigoDoItem at offsets 0..5 and Preco at 6..11, 12 bytes in all. The
        /// blocks contain only bytes, so their alignment is 1 and no padding comes between them.
        /// </summary>
        public struct BUFFER_PRECO
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDoItemBuffer
            {
                
                /// <summary>
                /// Size=6 reserves six bytes, starting at this one, for the item code. Nothing in
                /// this type gives those bytes a number format; their meaning is set by the code
                /// that fills them.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PrecoBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Declaration order, not the order of the nested type declarations, fixes the layout,
            /// so CodigoDoItem comes first and Preco follows it at offset 6.
            /// </summary>
            public Estruturas.BUFFER_PRECO.CodigoDoItemBuffer CodigoDoItem;
            
            public Estruturas.BUFFER_PRECO.PrecoBuffer Preco;
        }
        
        /// <summary>
        /// Same shape as BUFFER_PRECO, two 6-byte blocks and 12 bytes in all, but it is a separate
        /// type. A value of one cannot be assigned to the other; the bytes have to be copied
        /// across.
        /// </summary>
        public struct BUFFER_PRECO_MGV7
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDoItemBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PrecoBuffer
            {
                
                public byte FixedElementField;
            }
            
            public Estruturas.BUFFER_PRECO_MGV7.CodigoDoItemBuffer CodigoDoItem;
            
            public Estruturas.BUFFER_PRECO_MGV7.PrecoBuffer Preco;
        }
        
        /// <summary>
        /// Pairs a 32-bit item code with a 3-byte price block. There is no Pack=1 here, so default
        /// sequential layout aligns the struct to its int and rounds the marshaled size up from 7
        /// to 8 bytes, leaving one trailing pad byte after Preco.
        /// </summary>
        public struct BUFFER_PRECO_PRIX
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=3)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PrecoBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Unlike the other price records, the item code here is a numeric int rather than a
            /// 6-byte block, so it is stored in the host's native byte order.
            /// </summary>
            public int CodigoDoItem;
            
            /// <summary>
            /// Size=3 reserves three bytes at offset 4, immediately after the int code.
            /// </summary>
            public Estruturas.BUFFER_PRECO_PRIX.PrecoBuffer Preco;
        }
        
        /// <summary>
        /// With Pack=1, the marshaled image is 100 consecutive 6-byte BUFFER_VALOR_TARA entries,
        /// 600 bytes with no header. Until Tara is assigned, the field is only a null array
        /// reference, so the struct has no entries to marshal.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TARA
        {
            
            /// <summary>
            /// SizeConst fixes the count at 100 in the byte image. Entry i begins at byte 6*i; for
            /// example, entry 10 begins at byte 60.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=100)]
            public Estruturas.BUFFER_VALOR_TARA[] Tara;
        }
        
        #region Tara250
        /// <summary>
        /// Same entry layout as BUFFER_TARA but 250 entries, 1500 bytes. SizeConst is a
        /// compile-time constant, which is why the larger count needs a type of its own.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TARA_250
        {
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=250)]
            public Estruturas.BUFFER_VALOR_TARA[] Tara;
        }
        #endregion

        /// <summary>
        /// A one-byte VersaoTara followed by 100 entries of 13 bytes each, 1301 bytes in all. Entry
        /// i begins at 1 + 13*i; for example, entry 2 begins at byte 27.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TARA_FAIXA_TARA
        {
            
            /// <summary>
            /// Because this byte comes first, every entry in InfoTaraFaixaTara sits one byte
            /// further in than it would in an array-only record.
            /// </summary>
            public byte VersaoTara;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=100)]
            public Estruturas.BUFFER_VALOR_TARA_FAIXA_TARA[] InfoTaraFaixaTara;
        }
        #region Tara250
        /// <summary>
        /// Same shape as BUFFER_TARA_FAIXA_TARA with 250 entries: 1 + 250*13 = 3251 bytes. Both
        /// types put VersaoTara at offset 0, so the two images differ only in length after that
        /// byte.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
        public struct BUFFER_TARA_FAIXA_TARA_250
        {
            
            public byte VersaoTara;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=250)]
            public Estruturas.BUFFER_VALOR_TARA_FAIXA_TARA[] InfoTaraFaixaTara;
        }
				#endregion
				
        /// <summary>
        /// A 6-byte item code, a 2-byte Tecla block and one Teclado byte, 9 bytes in all. There is
        /// no Pack attribute, but every member is byte-aligned, so there is no padding.
        /// </summary>
        public struct BUFFER_TECLA
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct CodigoDoItemBuffer
            {
                
                /// <summary>
                /// Size=6 reserves a six-byte block at offset 0, the same width as the item code
                /// blocks in the price records.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=2)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct TeclaBuffer
            {
                
                /// <summary>
                /// Size=2 reserves two bytes at offsets 6..7. The value is kept as raw bytes, so
                /// its byte order is whatever the writer puts there.
                /// </summary>
                public byte FixedElementField;
            }
            
            public Estruturas.BUFFER_TECLA.CodigoDoItemBuffer CodigoDoItem;
            
            public Estruturas.BUFFER_TECLA.TeclaBuffer Tecla;
            
            /// <summary>
            /// Teclado is the last byte, at offset 8.
            /// </summary>
            public byte Teclado;
        }
        
        /// <summary>
        /// Three BUFFER_TECLAS_P4 groups of 504 bytes each, 1512 bytes in all. Group g begins at
        /// 504*g.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TECLADO_P4
        {
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)]
            public Estruturas.BUFFER_TECLAS_P4[] Teclado;
        }
        
        /// <summary>
        /// Three BUFFER_TECLAS_P5 groups of 540 bytes each, 1620 bytes in all. Group g begins at
        /// 540*g.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TECLADO_P5
        {
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)]
            public Estruturas.BUFFER_TECLAS_P5[] Teclado;
        }
        
        /// <summary>
        /// 56 BUFFER_TECLA entries of 9 bytes each, 504 bytes. Entry i begins at 9*i; for example,
        /// entry 3 begins at byte 27.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TECLAS_P4
        {
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=56)]
            public Estruturas.BUFFER_TECLA[] Teclas;
        }
        
        /// <summary>
        /// 60 entries of 9 bytes, 540 bytes. This differs from BUFFER_TECLAS_P4 only in count, so
        /// reading a P5 image with the P4 type puts the second group off by 36 bytes and the third
        /// by 72.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct BUFFER_TECLAS_P5
        {
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=60)]
            public Estruturas.BUFFER_TECLA[] Teclas;
        }
        
        /// <summary>
        /// A single 6-byte value block. BUFFER_TARA and BUFFER_TARA_250 are arrays of this 6-byte
        /// unit.
        /// </summary>
        public struct BUFFER_VALOR_TARA
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct ValorBuffer
            {
                
                public byte FixedElementField;
            }
            
            public Estruturas.BUFFER_VALOR_TARA.ValorBuffer Valor;
        }
        
        /// <summary>
        /// 13 bytes: OpcaoTara at offset 0, Tara_Faixa_Inicial at 1..6 and Tara_Faixa_Final at
        /// 7..12. All members are byte-aligned, so there is no padding even without Pack=1.
        /// </summary>
        public struct BUFFER_VALOR_TARA_FAIXA_TARA
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct TaraFaixaInicialBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=6)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct TaraFaixaFinalBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// The leading byte is what makes this entry 13 bytes rather than 12, and every entry
            /// offset in the range tables is counted with it.
            /// </summary>
            public byte OpcaoTara;
            
            /// <summary>
            /// Size=6 reserves six bytes at offsets 1..6.
            /// </summary>
            public Estruturas.BUFFER_VALOR_TARA_FAIXA_TARA.TaraFaixaInicialBuffer Tara_Faixa_Inicial;
            
            /// <summary>
            /// Size=6 reserves the final six bytes, 7..12.
            /// </summary>
            public Estruturas.BUFFER_VALOR_TARA_FAIXA_TARA.TaraFaixaFinalBuffer Tara_Faixa_Final;
        }
        
        /// <summary>
        /// The 8-byte CampoNormalEtiqueta, then TipoLinha, Espessura and a 2-byte length: 12 bytes
        /// in all.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct CampoLinhaEtiqueta
        {
            
            /// <summary>
            /// Embedding CampoNormalEtiqueta at offset 0 gives line fields and text fields the same
            /// first 8 bytes as a plain field, so position and status bytes sit at the same offsets
            /// in all three field types.
            /// </summary>
            public Estruturas.CampoNormalEtiqueta DadosNormais;
            
            public byte TipoLinha;
            
            public byte Espessura;
            
            /// <summary>
            /// Kept as two raw bytes rather than a short, so the marshaler does no byte-order
            /// conversion. TipoLinha sits at offset 8, Espessura at 9, and this pair at 10..11.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] TamanhoDaLinhaEmPixel;
        }
        
        /// <summary>
        /// 8 bytes: X at 0..1, Y at 2..3, then Status1, Status2, TipoDeCharOuAltBarcode and
        /// Densidade at 4..7.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct CampoNormalEtiqueta
        {
            
            /// <summary>
            /// The coordinates are 2-byte arrays rather than numeric types, so their byte order is
            /// whatever the writer puts in the array.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] PosicaoHorizontal_X;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] PosicaoVertical_Y;
            
            public byte Status1;
            
            public byte Status2;
            
            public byte TipoDeCharOuAltBarcode;
            
            public byte Densidade;
        }
        
        /// <summary>
        /// The 8-byte CampoNormalEtiqueta followed by 15 text bytes, 23 bytes in all.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct CampoTextoEtiqueta
        {
            
            public Estruturas.CampoNormalEtiqueta DadosNormais;
            
            /// <summary>
            /// Exactly 15 bytes are reserved inline. Any padding or terminator within them is up to
            /// the writer, since this type does no string conversion.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=15)]
            public byte[] Texto;
        }
        
        /// <summary>
        /// All 57 bytes are single bytes or byte arrays, so Pack=1 and natural alignment give the
        /// same offsets. Key offsets: Senha 5..8, CodigoDaEtiqueta 9..10, UnidadeMonetaria 19..22,
        /// DataHora 23..34, CodigoDoDepartamento 35..36, Tara 37, ContaDiaAtual 56.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct Configuracao
        {
            
            public byte Beeper;
            
            /// <summary>
            /// ImpressaoAutomatica at offset 1 and ImpressaoAuto at offset 44 are separate bytes,
            /// so setting one leaves the other unchanged.
            /// </summary>
            public byte ImpressaoAutomatica;
            
            public byte TipoDescritivo;
            
            public byte SupressaoDeZeros;
            
            public byte ModoCodigo;
            
            /// <summary>
            /// Four raw bytes at offsets 5..8. The marshaler copies them as they are, with no
            /// transformation in this type.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=4)]
            public byte[] Senha;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] CodigoDaEtiqueta;
            
            public byte ImpressaoTextoGenerico;
            
            public byte EtiquetaPersonalizada;
            
            public byte MostraRelogio;
            
            public byte TempoVisualizacaoDescritivo;
            
            public byte TempoVisualizacaoPreco;
            
            public byte DigitoVerificador;
            
            public byte NumeroDeCaracteresCodigo;
            
            public byte TipoPesoOuPreco;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=4)]
            public byte[] UnidadeMonetaria;
            
            /// <summary>
            /// Twelve bytes at offsets 23..34, stored as bytes and not as a date type, so no
            /// parsing or validation happens here.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=12)]
            public byte[] DataHora;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] CodigoDoDepartamento;
            
            /// <summary>
            /// This single byte at offset 37 is unrelated in type to the BUFFER_TARA tables; it is
            /// only one byte of this record.
            /// </summary>
            public byte Tara;
            
            public byte ControleDeSupervisao;
            
            public byte ImpressaoUltimoCodigoBarras;
            
            public byte ImpressaoCabecalho;
            
            public byte ImpressaoRodape;
            
            public byte ImpressaoInvertida;
            
            public byte CasasDecimais;
            
            public byte ImpressaoAuto;
            
            public byte ImpressaoDataLote;
            
            public byte HabilitaAcumulados;
            
            public byte ImpressaoDataEmbalagem;
            
            public byte ImpressaoDataValidade;
            
            public byte ImpressaoInformacaoExtra;
            
            public byte ImpressaoInformacaoNutricional;
            
            public byte TipoCodigoDeBarras;
            
            public byte DiaSeguinte;
            
            public byte UtilizaCadastroFornecedor;
            
            public byte ImprimeHora;
            
            public byte DigitaLote;
            
            /// <summary>
            /// The last byte of Configuracao, at offset 56, which makes the record 57 bytes;
            /// ConfiguracaoFlex places its own fields right after it.
            /// </summary>
            public byte ContaDiaAtual;
        }
        
        /// <summary>
        /// Starts with the 75-byte ConfiguracaoFlex, so ModoComanda is at 75, CampoReservado at 76,
        /// NivelGerenciamentoOperador at 77 and Contingencia at 78, and Operadores begins at 98.
        /// Offsets from Operadores onward depend on the marshaled sizes of Operador and
        /// OperadorCompleto.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct ConfiguracaoComOperador
        {
            
            /// <summary>
            /// Because CfgFlex nests Configuracao at its start, the first 57 bytes of this record
            /// match a standalone Configuracao image byte for byte.
            /// </summary>
            public Estruturas.ConfiguracaoFlex CfgFlex;
            
            public byte ModoComanda;
            
            /// <summary>
            /// This byte holds offset 76; removing it would pull every later field one byte
            /// earlier.
            /// </summary>
            public byte CampoReservado;
            
            /// <summary>
            /// Niveis de Operador
            /// Sem Operador = 0 , Level 1 = 1, level 2 = 2, Supervisor = 3
            /// </summary>
            public byte NivelGerenciamentoOperador;
            
            /// <summary>
            /// One byte at 78, followed by Logincontingencia at 79..90, SenhaContingencia at 91..94
            /// and TempoLoginContingencia at 95..97.
            /// </summary>
            public byte Contingencia;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=12)]
            public byte[] Logincontingencia;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=4)]
            public byte[] SenhaContingencia;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=3)]
            public byte[] TempoLoginContingencia;
            
            /// <summary>
            /// 99 Operador entries here and 401 in OperadoresExtra, separated by the 4-byte
            /// NumeroLoja. Together they make 500, the same count as OperadoresCompleto, but they
            /// are not contiguous in the image.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=99)]
            public Estruturas.Operador[] Operadores;
            
            /// <summary>
            /// The four NumeroLoja bytes sit between the two operator arrays, so OperadoresExtra
            /// begins 4 bytes after the end of Operadores.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=4)]
            public byte[] NumeroLoja;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=401)]
            public Estruturas.Operador[] OperadoresExtra;

            //Remodelagem dos campos flexiveis do operador
            public byte AvancarEtiquetaIniciar;

            /// <summary>
            /// Like the single-byte options that follow, this is one byte whose meaning is set by
            /// the code that reads or writes the record.
            /// </summary>
            public byte TipoGS1;

            public byte RegraArredondamentoPrecoTotal;

            public byte PermiteSolicitarFornecedor;

            public byte PreTaraPermanentementeAtiva;

            public byte SolicitarTaraNaOperacao;

            public byte TipoAtualizacaoInformacoes;           

            /// <summary>
            /// Four raw bytes copied as they are by the marshaler.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ChaveCripto;
            
            /// <summary>
            /// Address and port values are fixed byte slots, 15 and 5 bytes, rather than strings or
            /// numbers. A shorter value has to be padded by the writer to fill its slot.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] IPGerenciadorWEB;
                        
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] PortaGerenciadorWEB;

            /// <summary>
            /// A second 15-byte address slot with its own 5-byte port, followed by one more 5-byte
            /// port; the three 5-byte port fields are not adjacent to each other.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] IPMitManager;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] PortaMitManager;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] PortaTCPPrix5;

            /// <summary>
            /// 500 OperadorCompleto entries. The record therefore carries operator data in both
            /// this array and the Operador arrays above.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 500)]
            public Estruturas.OperadorCompleto[] OperadoresCompleto;

            public byte ImprimePrecoPromoCodBarrasEtq;

            public byte DigitoDestacado;

            public byte DestaqueFundoReverso;

            /// <summary>
            /// Two 33-byte identifier slots, then a 65-byte slot. Each is copied inline at its full
            /// SizeConst length.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] IdDispositivoIOT;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 33)]
            public byte[] IdDispositivoPaiIOT;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 65)]
            public byte[] ChaveDispositivoIOT;

            /// <summary>
            /// NumeroSerie and LoteFabricacao are 31 bytes each, followed by the 71-byte
            /// DescricaoCliente and 8 bytes of ConfiguracoesIoT.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 31)]
            public byte[] NumeroSerie;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 31)]
            public byte[] LoteFabricacao;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 71)]
            public byte[] DescricaoCliente;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 8)]
            public byte[] ConfiguracoesIoT;
                        
            /// <summary>
            /// A run of single-byte options follows. Each one takes exactly one offset, so their
            /// declaration order is part of the layout.
            /// </summary>
            public byte AtivaModoQuebra;

            public byte AtivaImpressaoDadosFlexiveis;
          
            public byte AtivaImpressaoEmPapelContinuo;

            public byte AtivaDataSacrificio;

            public byte PadraoInformacaoNutricional;

            public byte ConsideraImgItemParte2aEtq;

            public byte UtilizaLegendaPersonalisadaPesoLiquido;

            /// <summary>
            /// A 15-byte text slot that follows the UtilizaLegendaPersonalisadaPesoLiquido byte.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst =15)]
            public byte[] TextoLegendaPersonalizadaPesoLiquido;

            public byte AtivaModoProducao;

            public byte PermiteImpressaoPrecoUnitarioZerado;

            //AutoServico
            public byte AtivaModoAutoServico;
            /// <summary>
            /// These single bytes come in declaration order after AtivaModoAutoServico, so swapping
            /// two of them swaps their offsets in the image.
            /// </summary>
            public byte ExibePrecoNoTeclado;
            public byte TempoParaRetornoNoModoAutoServico;
            public byte ExibeCodigoItemoNoTeclado;
            public byte AplicaC13;

            public byte BloqueiaImpressaoAteRetornarZero;

            public byte BloqueiaUsoTecladoLoginOperador;

            public byte PermiteImpressaoSemTampaImpressor;

            /// <summary>
            /// 15 bytes holding one byte per position. How positions map to label fields is decided
            /// by the code that fills it.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] OrdemCamposEtiqueta;

            /// <summary>
            /// One byte, so this value can only range from 0 to 255.
            /// </summary>
            public byte EnderecoBalanca;

            public byte OpcaoDeUsoDoPreco;

            public byte SolicitaPrecoNaOperacao;

            public byte SelecionaEtiquetaNaPesagem;

            /// <summary>
            /// Six 6-byte slots, LegPreco1..3 then LegEtq1..3, make one contiguous 36-byte run in
            /// declaration order.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegPreco1;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegPreco2;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegPreco3;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegEtq1;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegEtq2;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] LegEtq3;

            public byte PermiteImprimirEmEtiquetaGrande;

            // Redução Descrição Embalagens Glaciados MAG-4409
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] GlaciadosDescricaoEmbalagem;

            /// <summary>
            /// Two adjacent 11-byte slots; GlaciadosDescricaoEmbalagem comes first.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] GlaciadosDescricaoTeorAgua;
            #region Configurações UCC 128

            /// <summary>
            /// Four single bytes, then a 4-byte ConfiguracoesQrCode array.
            /// </summary>
            public byte VersaoQrcode;

            public byte TipoCodigo2D;

            public byte RedundanciaQrcode;

            public byte ImprimeIADataMatrix;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] ConfiguracoesQrCode;

			#endregion

            #region LinkQrCode
            /// <summary>
            /// The flag byte comes before the 70-byte LinkQrCode slot, and ImprimeLegendaQRCode
            /// follows the slot.
            /// </summary>
            public byte MontaLinkQrCode;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 70)]
            public byte[] LinkQrCode;
            public byte ImprimeLegendaQRCode;

            #endregion

            #region Reconhecimento de item por machine learning

            /// <summary>
            /// Five single-byte options in a row.
            /// </summary>
            public byte TipoReconhecimentoItem;

            public byte MetodoReconhecimentoItem;

            public byte HabilitaFalaBalanca;

            public byte ColetaAutomaticaFotosTreinamento;

            public byte HabilitaReconhecimentoOperador;
            #endregion

            #region Configurações Code128

            /// <summary>
            /// 20 bytes, followed by a single ValorDigito128Personalizavel byte.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] CamposCode128;

            public byte ValorDigito128Personalizavel;
			#endregion			
            #region Desativa Impressão

            /// <summary>
            /// One byte; its values are interpreted elsewhere.
            /// </summary>
            public byte DesativarImpressao;

            #endregion

            /// <summary>
            /// This byte and the three RDC bytes that follow take four consecutive offsets.
            /// </summary>
            public byte SuprimirRDC429_PorcaoEmbalagem;

            #region Mag-5364 - Atualização Conformidade RDC 429

            public byte SuprimirRDC429_LinhaPorcao;
            public byte SuprimirRDC429_ColVD;
            public byte SuprimirRDC429_ColPorcao100g;
            // END region Mag-5364
            #endregion


            #region Mag-5555 - NTEP peso mínimo impressão
            public byte BloqueioImpressaoAbaixoPesoMinimo;
            /// <summary>
            /// The 5-byte minimum-weight slot comes right after the
            /// BloqueioImpressaoAbaixoPesoMinimo flag byte and is stored as raw bytes, not as a
            /// number.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] PesoMinimoParaImpressao;
            #endregion

			/// <summary>
			/// A 3-byte slot, followed by 30 bytes of ConfiguracoesDeInformacaoNutricional.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] RGBFitaLed;

			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 30)]
			public byte[] ConfiguracoesDeInformacaoNutricional;

			#region RDC (429 | 2020 | MERCOSUL) SUPRIMIDA SE O TAMANHO DA FRENTE FOR MENOR OU IGUAL A 32mm
			/// <summary>
			/// A single byte placed after the 30-byte array.
			/// </summary>
			public byte SuprimirRDC429_AltoEm;
            #endregion
            #region MAG-5445 - Simplificação na configuração de informações adicionais
            public byte FlexibilizacaoGeralDados;

            /// <summary>
            /// 100 bytes following the FlexibilizacaoGeralDados byte; this is the largest plain
            /// byte array in the record.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 100)]
            public byte[] OrdemFlexibilizacaoTotal;
            #endregion
            #region MAG-5483 – Configuração para suprimir símbolo da porcentagem(%) no valor diário de informação nutricional
            /// <summary>
            /// Single-byte options follow one after another up to the next array.
            /// </summary>
            public byte ConfiguracaoSupressaoSimboloPorcentagem;
			#endregion
			#region MAG-6534 – Ajuste Simplificação de Declaração de Quantidades RDC429
			public byte DeclaracaoSimplificadaDeQtdsNaoSignificativasRDC429;
			#endregion
			#region MAG-6553
			public byte SolicitaNumeroEtiquetasAoImprimirItemEan13;
			#endregion
			#region MAG-6592 FITA LED
			public byte HabilitarLed;
			#endregion
			#region MAG-6684 MIT
			/// <summary>
			/// Three consecutive bytes. Because TempoParaSupervisaoAutomaticaEmMinutos is a byte,
			/// it holds at most 255.
			/// </summary>
			public byte HabilitaSupervisaoAutomatica;
			public byte BloqueiaCadastroDeOperadorBalanca;
			public byte TempoParaSupervisaoAutomaticaEmMinutos;
			#endregion
			#region MAG-6962 Identificador PRIX que enviou carga para portal
			/// <summary>
			/// A 15-byte identification slot.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 15)]
			public byte[] IdentificacaoMGVEnviouCarga;
			#endregion
			#region MAG-6836 Teclas Código de Barras Blindagem Fiscal
			public byte IntegracaoMIT;

			#endregion
			#region MAG-7260 Flexibilizar Legenda de barras 2D
			/// <summary>
			/// A 4-byte array, then the 3-byte FormatoData.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4)]
			public byte[] FlexibilizacaoLegenda2D;
			#endregion
			#region MAG-6646 Formato de Data
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
			public byte[] FormatoData;
			#endregion
			#region MAG-7515 Implementações Etiqueta
			/// <summary>
			/// A 70-byte slot, the same width as LinkQrCode, followed by one flag byte.
			/// </summary>
			[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 70)]
			public byte[] URLConsultaEtiqueta;
            public byte HabilitaImpressaoQRCodeNaInfNutricional;
            #endregion

            /// <summary>
            /// The flag byte comes before two 3-byte maximum values. These are byte arrays, so the
            /// marshaler does no numeric conversion on them.
            /// </summary>
            public byte HabilitaSelecaoFaixaDePreco;

            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ValorMaximoFaixaPreco1;
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ValorMaximoFaixaPreco2;

            #region MAG-7847 Segunda Remessa Reconhecimento De Produtos
            /// <summary>
            /// The last byte placed before the block of fields appended below.
            /// </summary>
            public byte UtilizaEspacoEntrePesoEUnidade;
            #endregion

            // Set by DadosRedeFast.BytesDadosRedeFast; appended after the fields above so that every
            // earlier offset stays. New fields go after the last of these.
            public byte EspacamentoLegenda;

            /// <summary>
            /// This byte and the ones after it continue the appended block in declaration order.
            /// </summary>
            public byte TamanhoLegenda;

            public byte TipoArredondamento;

            public byte ReimpressaoViaLeitor;

            public byte TiposSolicitacaoTara;

            public byte PermissaoCriarAtualizarOperador;

            /// <summary>
            /// A 10-byte array, followed by the SobrescreveSequencial128 flag byte.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 10)]
            public byte[] SequencialCode128;

            public byte SobrescreveSequencial128;

            /// <summary>
            /// ComportamentoArmazenamentoCheio is the final byte of the record.
            /// </summary>
            public byte ComportamentoArmazenamentoCheio;
        }
        
        /// <summary>
        /// The 57-byte Configuracao followed by 18 single bytes, 75 bytes in all. TipoCode128 is at
        /// 57 and UtilizaTeclaImprimir at 74.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct ConfiguracaoFlex
        {
            /// <summary>
            /// Configurações Gerais.
            /// </summary>
            public Estruturas.Configuracao CfgGeral;
            
            /// <summary>
            /// tipo de Codigo 128
            /// 0-Padrão,
            /// 1-Fornecedor-Código3
            /// </summary>
            public byte TipoCode128;
            
            /// <summary>
            /// 0-Imprimi 13 digitos, 1-Utiliza quantidade de dígitos configurado no MGV7.
            /// </summary>
            public byte Imprime13DigitosCode128;
            
            /// <summary>
            /// 0-Habilita Preço da Tara, 1-Não Habilita
            /// </summary>
            public byte HABPRETARA;
            
            /// <summary>
            /// Offset 60. Each flag from here on is one byte at the next offset, in declaration
            /// order.
            /// </summary>
            public byte COMUNICA_OPERA;
            
            public byte HABDATARETROATIVA;
            
            public byte HABMP3;
            
            public byte SOLICITA_DATA_INVES_DIAS;
            
            public byte ATVENDA;
            
            public byte MODOOPERADOR;
            
            public byte TipoLote;
            
            public byte UtilizaIU;
            
            public byte UtilizaTeclado30teclas;
            
            public byte UtilizaTeclado123;
            
            public byte UtilizaTeclaLiga;
            
            public byte UtilizaTeclaFxPreco;
            
            public byte UtilizaTeclaTara;

            /// <summary>
            /// Offset 73, just before UtilizaTeclaImprimir, the last byte at 74.
            /// </summary>
            public byte AtivaReimpressaoEtq;

            public byte UtilizaTeclaImprimir;
        }

        /// <summary>
        /// A 12-byte header followed by five field arrays, 1558 bytes in all: 12 + 48*8 + 20*12 +
        /// 22*23 + 14*8 + 38*8.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct Etiqueta
        {
            /// <summary>
            /// Header offsets: CodigoEtiqueta 0..1, NumeroEtiquetasAssociadas 2, TipoImpressao 3,
            /// ImpIMG_Formata_IN 4, PosXBoi 5..6, PosYBoi 7..8, TamanhoLimiteEtiqueta 9..10,
            /// StatusGeral 11.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] CodigoEtiqueta;
            
            public byte NumeroEtiquetasAssociadas;
            
            public byte TipoImpressao;
            
            public byte ImpIMG_Formata_IN;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] PosXBoi;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] PosYBoi;
            
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=2)]
            public byte[] TamanhoLimiteEtiqueta;
            
            public byte StatusGeral;
            
            /// <summary>
            /// 48 entries of 8 bytes, 384 bytes at offsets 12..395.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=48)]
            public Estruturas.CampoNormalEtiqueta[] CamposNormais;
            
            /// <summary>
            /// 20 line entries of 12 bytes, 240 bytes at 396..635.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=20)]
            public Estruturas.CampoLinhaEtiqueta[] CamposLinha;
            
            /// <summary>
            /// 22 text entries of 23 bytes, 506 bytes at 636..1141.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=22)]
            public Estruturas.CampoTextoEtiqueta[] CamposTexto;
            
            /// <summary>
            /// 14 more 8-byte entries, 112 bytes at 1142..1253.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=14)]
            public Estruturas.CampoNormalEtiqueta[] CamposNormaisFlex;

            /// <summary>
            /// 38 entries of 8 bytes, 304 bytes at 1254..1557, the end of the record.
            /// </summary>
            [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst=38)]
            public Estruturas.CampoNormalEtiqueta[] CamposNormais20000;
        }
        
        /// <summary>
        /// Pack=1 gives 24054 bytes: VersaoHeader 0, PalavraAlnolor 1..32, NumeroFrameGeral 33..34,
        /// IdentificacaoHardKey 35..49, NumeroBytesDados 50..53, Dados 54..24053. Without Pack=1,
        /// the short would move to offset 34 and the int to 52.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1)]
        public struct HEADER3_4_BALANCA
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=32)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct PalavraAlnolorBuffer
            {
                
                /// <summary>
                /// Size=32 reserves a 32-byte block that starts at this byte.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=15)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct IdentificacaoHardKeyBuffer
            {
                
                /// <summary>
                /// Size=15 reserves a 15-byte block.
                /// </summary>
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=24000)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct DadosBuffer
            {
                
                /// <summary>
                /// Size=24000 reserves the data area inline, so every instance of this struct
                /// carries all 24000 bytes, however many of them are in use.
                /// </summary>
                public byte FixedElementField;
            }

            public byte VersaoHeader;//vesão do Header atual.

            public Estruturas.HEADER3_4_BALANCA.PalavraAlnolorBuffer PalavraAlnolor;//palavra de identificação do fabricante
            
            /// <summary>
            /// Unlike HEADER3_4_PC, this counter is a short, so it is written in the host's native
            /// byte order.
            /// </summary>
            public short NumeroFrameGeral;//FrameGeral atual.
            
            public Estruturas.HEADER3_4_BALANCA.IdentificacaoHardKeyBuffer IdentificacaoHardKey;//hardkey: 000-000-000/\0.
            
            public int NumeroBytesDados;//numero de bytes do campo dados.
            
            public Estruturas.HEADER3_4_BALANCA.DadosBuffer Dados;
        }

        /// <summary>
        /// No Pack attribute, but every member is byte-aligned, giving 24031 bytes: VersaoHeader 0,
        /// NumeroFrameGeral 1..5, IdentificacaoHardKey 6..20, NumeroBytesDados 21..30, Dados
        /// 31..24030. This header has no PalavraAlnolor block.
        /// </summary>
        public struct HEADER3_4_PC
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=5)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct NumeroFrameGeralBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=15)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct IdentificacaoHardKeyBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=10)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct NumeroBytesDadosBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=24000)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct DadosBuffer
            {
                
                public byte FixedElementField;
            }
            
            public byte VersaoHeader;
            
            /// <summary>
            /// Here the frame number and byte count are 5- and 10-byte blocks rather than a short
            /// and an int, so moving them between this header and HEADER3_4_BALANCA requires
            /// converting these two fields, not copying bytes.
            /// </summary>
            public Estruturas.HEADER3_4_PC.NumeroFrameGeralBuffer NumeroFrameGeral;
            
            public Estruturas.HEADER3_4_PC.IdentificacaoHardKeyBuffer IdentificacaoHardKey;
            
            public Estruturas.HEADER3_4_PC.NumeroBytesDadosBuffer NumeroBytesDados;
            
            public Estruturas.HEADER3_4_PC.DadosBuffer Dados;
        }
        
        public partial struct HEADER5_BALANCA
        {
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=4)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct AltitudeEscolhidaBuffer
            {
                
                public byte FixedElementField;
            }
            
            /// <summary>
            /// Structure with Unsafe pointer inside.
            /// </summary>
            [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size=2)]
            [System.Runtime.CompilerServices.UnsafeValueType()]
            public struct LatitudeEscolhidaBuffer
            {
                
                public byte FixedElementField;
            }

            /// <summary>
            /// VersaoHeader is the first member here, as in both HEADER3_4 records.
            /// </summary>
            public byte VersaoHeader;
            
            public Estruturas.HEADER5_BALANCA.af PalavraGravidadeAlnolor;
            
            /// <summary>
            /// The latitude block, 2 bytes, is laid out before the altitude block, 4 bytes, because
            /// field order sets the layout even though AltitudeEscolhidaBuffer is declared first.
            /// </summary>
            public Estruturas.HEADER5_BALANCA.LatitudeEscolhidaBuffer LatitudeEscolhida;
            
            public Estruturas.HEADER5_BALANCA.AltitudeEscolhidaBuffer AltitudeEscolhida;

            public Estruturas.HEADER5_BALANCA.ag RegiaoEscolhida;//nome da Região escolhida

            /// <summary>
            /// OperacaoEscolhida is the last member of the struct.
            /// </summary>
            public byte OperacaoEscolhida;//operação Escolhida
        }
    }
}
