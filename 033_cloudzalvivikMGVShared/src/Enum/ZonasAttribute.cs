/*
 * Attribute carrying one integer, set through the property in the constructor; no range is
 * checked, so zero and negatives are accepted.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class ZonasAttribute : Attribute
    {
        private int _zonas;

        public ZonasAttribute(int zonas)
            {
                Zonas = zonas;
            }
            public int Zonas
            {
                get
                {
                    return _zonas;
                }
                set
                {
                    _zonas = value;
                }
            }
	}
}
