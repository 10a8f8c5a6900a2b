using System;

namespace CargaRemota
{
    public static class Extensoes
    {
        /// <summary>
        /// Compares only the time of day, to the minute (schedule windows are hours and minutes):
        /// below zero before, zero at, above zero after the given time.
        /// </summary>
        public static int ComparaHora(this DateTime data, DateTime hora)
        {
            return new TimeSpan(data.Hour, data.Minute, 0).CompareTo(new TimeSpan(hora.Hour, hora.Minute, 0));
        }
    }
}
