/*
 * Holds lookup tables and marker attributes for MCA modules. A struct maps each
 * ModeloLeitorEthernet value to a one-letter code in both directions, and four attribute classes
 * each store the single value passed to their constructor.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes.MCA
{
    public struct ModeloLeitorEthernetConstantesEquivalentes
    {
        #region Padroes retorno
        /// <summary>
        /// These three constants are the shared keys of both dictionaries below, so changing one
        /// changes both mappings.
        /// </summary>
        public const string ViaOnda01 = "A";
        public const string PainelLCBLight02 = "B";
        public const string LeitorUHF03 = "C";

        /// <summary>
        /// Enum-to-letter map; indexing it with an enum value not listed throws
        /// KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<ModeloLeitorEthernet, String> ModeloLeitorEthernetEnumStringEquivalente =
            new Dictionary<ModeloLeitorEthernet, string>()
        {
            {ModeloLeitorEthernet.ViaOnda01, ViaOnda01},
            {ModeloLeitorEthernet.PainelLCBLight02, PainelLCBLight02},
            {ModeloLeitorEthernet.LeitorUHF03, LeitorUHF03}
        };


        /// <summary>
        /// Letter-to-enum map, built from the same constants so that it stays the exact inverse of
        /// the map above.
        /// </summary>
        public static readonly Dictionary<String, ModeloLeitorEthernet> ModeloLeitorEthernetEnumPelaStringEquivalente =
        new Dictionary<string, ModeloLeitorEthernet>()
        {
            {ViaOnda01, ModeloLeitorEthernet.ViaOnda01 },
            {PainelLCBLight02, ModeloLeitorEthernet.PainelLCBLight02},
            {LeitorUHF03, ModeloLeitorEthernet.LeitorUHF03}
        };

        #endregion
    }

    /// <summary>
    /// Carries an integer event code that can also be changed after construction through the
    /// property.
    /// </summary>
    public class TraducaoEventoMCAAttribute : System.Attribute
    {
        private int _traducaoEventoMCA;

        public TraducaoEventoMCAAttribute(int evento)
        {
            traducaoEventoMCA = evento;
        }

        public int traducaoEventoMCA
        {
            get { return _traducaoEventoMCA; }
            set { _traducaoEventoMCA = value; }
        }
    }

    /// <summary>
    /// Same shape as VersaoMCAAttribute: a version string stored through the property setter.
    /// </summary>
    public class VersaoMCA8Attribute : System.Attribute
    {
        private string _versaoMCA;

        public VersaoMCA8Attribute(string versao)
        {
            versaoMCA = versao;
        }

        public string versaoMCA
        {
            get { return _versaoMCA; }
            set { _versaoMCA = value; }
        }
    }

    public class VersaoMCAAttribute : System.Attribute
    {
        private string _versaoMCA;

        public VersaoMCAAttribute(string versao)
        {
            versaoMCA = versao;
        }

        public string versaoMCA
        {
            get { return _versaoMCA; }
            set { _versaoMCA = value; }
        }
    }

    /// <summary>
    /// AttributeUsage(All) lets Sinotico be placed on any kind of target.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class SinoticoAttribute : System.Attribute
    {

        private int _Sequencial;


        public SinoticoAttribute(int sequencial)
        {
            // The constructor goes through the property setter, so Sequencial can also be changed
            // later.
            Sequencial = sequencial;
        }

        public int Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
        }
    }
}
