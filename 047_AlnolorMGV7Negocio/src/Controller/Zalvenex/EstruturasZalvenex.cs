/*
 * Describes, as marshaling layouts, several fixed-width record formats whose fields are all raw
 * bytes. Each nested struct uses sequential layout with Pack = 1, and every field is either a
 * single byte or a byte array with a fixed SizeConst. The marshaled image is therefore the fields
 * laid end to end in declaration order, with no gaps. Text and numbers stay as undecoded bytes, so
 * any parsing or padding is left to whatever code fills or reads these structs.
 */
namespace Alnolor.MGV7.Negocio.Controller.Zalvenex
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Container only: it holds no state or methods, and the nested structs are reached as
    /// EstruturasZalvenex.REGISTRO_... from elsewhere in the assembly. Because every member is a
    /// byte or a byte array, reordering, adding or resizing a field shifts the offset of every
    /// field after it in that record.
    /// </summary>
    internal class EstruturasZalvenex
    {
        /// <summary>
        /// Marshals to 6+12+2+18+9+2 = 49 bytes. Each byte[] field is null in a default-constructed
        /// struct and should be given an array of exactly its SizeConst length, so the record keeps
        /// its fixed width. Copying this struct copies the array references, so the copy and the
        /// original share the same buffers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_EM_LINEA
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Plu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 12)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Sublinea;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] Descripcion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] PrecioVenta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DiasCaducidad;
        }

        /// <summary>
        /// Marshals to 160 bytes: 2+13+7+18+20 = 60 for the leading fields, plus 100 bytes for the
        /// 24 numeric-looking fields that follow, each 4 to 7 bytes wide. Field order is the byte
        /// order, so the sequence here must match the record it is read from or written to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_INF_NUTRI_07
        {
            /// <summary>
            /// Two bytes at offset 0, like the type field that opens the other numbered records.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoDeRegistro;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] CodigoPlu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 18)]
            public byte[] Porcion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Contiene;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Calorias;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] CalGrasa;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Grasa;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDGrasa;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] GrasaSat;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDGrasaSat;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Trans;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Colest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDColest;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Sodio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDSodio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VitA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VitC;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] CarbTotal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDCarbTotal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Fibra;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDFibra;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Azucares;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Proteina;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] VDProteina;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Calcio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Hierro;
        }

        /// <summary>
        /// Marshals to 2+1+13+7+50+1+200 = 274 bytes, most of it in the 200-byte OtrosIngredientes
        /// field at the end, which starts at offset 74.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_INSTRUCIONES_06
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoDeRegistro;
            /// <summary>
            /// A plain byte rather than an array: it takes exactly one byte at offset 2, defaults
            /// to 0 and needs no allocation.
            /// </summary>
            public byte Consecutivo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] CodigoPlu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 50)]
            public byte[] InstruccionesUso;
            /// <summary>
            /// Although it is only one byte wide, this is declared as a one-element array rather
            /// than a plain byte, so, unlike Consecutivo, it is null until assigned.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public byte[] NumEtiquetas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 200)]
            public byte[] OtrosIngredientes;
        }

        /// <summary>
        /// Marshals to 264 bytes: 2+13+6+100+25+25+25+20+2+11+14+21. Ingredientes is 100 bytes
        /// starting at offset 21.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_PRODUTO_03
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoRegistro;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Plu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 100)]
            public byte[] Ingredientes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] Fabricante;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] Direccion1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 25)]
            public byte[] Direccion2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Pais;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] DiasCaducidad;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
            public byte[] Conservese;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 14)]
            public byte[] RegistroSanitario;
            /// <summary>
            /// 0x15 is 21, so this last field covers bytes 243 to 263 of the record.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x15)]
            public byte[] DescripcionDelProducto;
        }

        /// <summary>
        /// Marshals to 204 bytes. It mixes single-byte fields with arrays, and each single byte
        /// advances the offset by one. For example, TipoMovimiento (2) and EAN (13) end at offset
        /// 15, so Grupo is the byte at offset 15 and Sublinea starts at 16.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_PRODUTO_05
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoMovimiento;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            /// <summary>
            /// A single byte at offset 15. Moving or widening it would shift every later field,
            /// including Plu at offset 103.
            /// </summary>
            public byte Grupo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Sublinea;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] PrecioVenta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] Descripcion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Consecutivo;
            public byte PluConcesion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] PrecioMaximoPublico;
            public byte TipoPrecioVenta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Dependencia;
            public byte UnidadVenta;
            public byte IdDesctoTecla;
            public byte UnidadVentaM;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] EstrategiaComercialPrecio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] IndicadordeSacdataentry;
            public byte DescuentoTelas;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Categoria;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Subcategoria;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Marca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ValorIVA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] CodigoIndustriaComercio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ImpuestoAlConsumoImpoconsumo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ValorDelDescuentoEmpleadoParaProductosMarcasPropias;
            public byte CambioPrecio;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] CodigoFranqueo;
            public byte FoodStamp;
            public byte FlagTejidoHumano;
            public byte FlagDePuntos;
            public byte FlagDescuentoCicup;
            public byte FlagCodensaCodigoConvenio;
            /// <summary>
            /// Starts at offset 103, after the run of five one-byte flag fields that ends at 102.
            /// In this record the PLU sits far from the EAN, unlike REGISTRO_PRODUTO_03, where it
            /// follows the EAN directly.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Plu;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ReservaCodigoDeDependencia;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] CodigoDeDependencia;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] IndicadorDeSacoDataEntry;
            public byte Indicadordepagoconpuntos;
            public byte Exceptodeincrementoclientesstaff;
            public byte VentaExclusivaCampanasFidelizacion;
            public byte Flagpermitidalaventaenpos;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] Cupon;
            public byte Flagdesobrecostoyuvt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Valordelsobrecostoodeluvt;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Pludeancheta;
            public byte ExceptosDescuentoEmpleadoCICUP;
            /// <summary>
            /// 0x26 is 38 bytes, occupying offsets 154 to 191.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x26)]
            public byte[] DescripciónNacionalmásPresentación;
            /// <summary>
            /// The last six fields are three pairs of 2-byte arrays at offsets 192 to 203, which
            /// bring the record to its 204-byte total.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Unidadvendida1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Porcentajededescuento1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Unidadvendida2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Porcentajededescuento2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Unidadvendida3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Porcentajededescuento3;
        }

        /// <summary>
        /// Marshals to 311 bytes. The opening fields run to offset 58. The 18-byte Descripcion and
        /// 38-byte NomeRef follow, then the classification fields end at 169. Seven flags, the
        /// Atrib fields and NroRegistro bring the total to 296, and a 15-byte Filler ends the
        /// record.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_PRODUTO_05_NOV_PLUS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoMovimiento;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] PLU;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] PrecioVenta;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DataEntry;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] PluLinkeado;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] IVA;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] ImpoConsumo;
            public byte TipoImpuesto;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] ValorImpuesto;
            /// <summary>
            /// 0x12 is 18 bytes (offsets 58 to 75). NomeRef then takes 0x26 = 38 bytes (offsets 76
            /// to 113).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x12)]
            public byte[] Descripcion;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x26)]
            public byte[] NomeRef;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Dependencia;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Gen;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] UEN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] Sublinea;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
            public byte[] Categoria;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] SubCategoria;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Segmento;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
            public byte[] Articulo;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] MarcaUnificada;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 7)]
            public byte[] Submarca;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] ECP;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] CodigoPAC;
            public byte TipoNegociacion;
            public byte PesoVariable;
            public byte AutorizadoParaLaVenta;
            public byte DarPuntos;
            public byte PagoPuntos;
            public byte ExigePuntos;
            public byte ExceptoIncrementoStaff;
            /// <summary>
            /// The trailing digit in each Atrib name equals its byte width: N2 fields take 2 bytes,
            /// A1 fields are single bytes, N4 take 4 and N6 take 6. Atrib11N6 to Atrib25N6 are
            /// fifteen 6-byte arrays totalling 90 bytes, starting at offset 195.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Atrib1N2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Atrib2N2;
            public byte Atrib3A1;
            public byte Atrib4A1;
            public byte Atrib5A1;
            public byte Atrib6A1;
            public byte Atrib7A1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Atrib8N4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
            public byte[] Atrib9N4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] Atrib10N2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib11N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib12N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib13N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib14N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib15N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib16N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib17N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib18N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib19N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib20N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib21N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib22N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib23N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib24N6;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] Atrib25N6;
            public byte Atrib26A1;
            public byte Atrib27A1;
            public byte Atrib28A1;
            public byte Atrib29A1;
            public byte Atrib30A1;
            /// <summary>
            /// NroRegistro starts at offset 290, after the five single-byte Atrib26A1 to Atrib30A1
            /// fields.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
            public byte[] NroRegistro;
            /// <summary>
            /// The final 15 bytes, offsets 296 to 310, have no named meaning here but still count
            /// toward the 311-byte width.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 15)]
            public byte[] Filler;
        }

        /// <summary>
        /// Marshals to 273 bytes: 2+13, four 30-byte name and address fields (120), then
        /// 3+30+25+60+20.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct REGISTRO_PRODUTO_08
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
            public byte[] TipoRegistro;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 13)]
            public byte[] EAN;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] Fabricante;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] DireccionFabricante;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] Fraccionador;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] DireccionFraccionador;
            /// <summary>
            /// Three bytes here, whereas REGISTRO_EM_LINEA and REGISTRO_PRODUTO_03 give
            /// DiasCaducidad two. Values moved between those records need their width adjusted.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
            public byte[] DiasCaducidad;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
            public byte[] Conservese;
            /// <summary>
            /// 0x19 is 25 bytes (offsets 168 to 192), wider than the 21-byte field of the same name
            /// in REGISTRO_PRODUTO_03.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 0x19)]
            public byte[] DescripcionDelProducto;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 60)]
            public byte[] DenominacionLegal;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
            public byte[] RegistroSanitario;
        }
    }
}
