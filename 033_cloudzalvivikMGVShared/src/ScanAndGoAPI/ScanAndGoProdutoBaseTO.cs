/*
 * Holds the base product fields, a codigo string and a Double quantidade. ScanAndGoProdutoTO
 * extends this type.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoProdutoBaseTO
    {
        public String codigo { get; set; }

        public Double quantidade { get; set; }
    }
}
