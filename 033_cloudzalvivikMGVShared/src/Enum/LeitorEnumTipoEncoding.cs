/*
 * Translates between the program's EnumTipoEncoding codes and .NET Encoding objects in both
 * directions. Windows code page 1252, obtained from CodePagesEncodingProvider, stands for Default.
 * The int-based pair falls back to 1252 or to Default for anything unrecognized, while the
 * enum-based converter falls back to UTF-8.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;
    using System.Text;

    public static class LeitorEnumTipoEncoding
    {
        /// <summary>
        /// Starts from 1252 and replaces it only on a match, so an int with no matching enum
        /// member, such as 99, still returns 1252; casting the int never throws.
        /// </summary>
        public static Encoding GetEncodingByEnum(Int32 tipoEncoding)
        {
            Encoding encoding = System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1252);

            switch ((EnumTipoEncoding)tipoEncoding)
            {
                case EnumTipoEncoding.ASCII:
                    {
                        encoding = Encoding.ASCII;
                        break;
                    }
                case EnumTipoEncoding.Default:
                    {
                        encoding = System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1252);
                        break;
                    }
                case EnumTipoEncoding.Unicode:
                    {
                        encoding = Encoding.Unicode;
                        break;
                    }
                case EnumTipoEncoding.UTF7:
                    {
                        encoding = Encoding.UTF7;
                        break;
                    }
                case EnumTipoEncoding.UTF8:
                    {
                        encoding = Encoding.UTF8;
                        break;
                    }
            }
            return encoding;
        }

        public static Int32 GetEnumByEncoding(Encoding encoding)
        {
            Int32 tipoEncoding = (Int32)EnumTipoEncoding.Default;

            // == on Encoding compares references, so only these exact static instances are
            // recognized; a 1252 encoding or a separately built UTF8Encoding falls through to
            // Default, so Default survives a round trip through GetEncodingByEnum.
            if (encoding == Encoding.ASCII)
            {
                tipoEncoding = (Int32)EnumTipoEncoding.ASCII;
            }
            else if (encoding == Encoding.Unicode)
            {
                tipoEncoding = (Int32)EnumTipoEncoding.Unicode;
            }
            else if (encoding == Encoding.UTF7)
            {
                tipoEncoding = (Int32)EnumTipoEncoding.UTF7;
            }
            else if (encoding == Encoding.UTF8)
            {
                tipoEncoding = (Int32)EnumTipoEncoding.UTF8;
            }

            return tipoEncoding;
        }

        /// <summary>
        /// Any value other than the four tested, including UTF8 itself and undefined values,
        /// reaches the final UTF-8 return, unlike GetEncodingByEnum, which defaults to 1252.
        /// </summary>
        public static Encoding ConvertEncodeAlnolorToEncodeCSharp(EnumTipoEncoding encodingAlnolor)
        {
            if (encodingAlnolor == cloud.zalvivik.MGV.Shared.Enum.EnumTipoEncoding.ASCII)
            {
                return Encoding.ASCII;
            }
            if (encodingAlnolor == cloud.zalvivik.MGV.Shared.Enum.EnumTipoEncoding.Default)
            {
                return System.Text.CodePagesEncodingProvider.Instance.GetEncoding(1252);
            }
            if (encodingAlnolor == cloud.zalvivik.MGV.Shared.Enum.EnumTipoEncoding.Unicode)
            {
                return Encoding.Unicode;
            }
            if (encodingAlnolor == cloud.zalvivik.MGV.Shared.Enum.EnumTipoEncoding.UTF7)
            {
                return Encoding.UTF7;
            }

            return Encoding.UTF8;
        }

    }
}
