/*
 * Pairs a simulator Status with an Erros dictionary from string to string. The dictionary stays
 * null until it is assigned.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoSimuladorResolucaoTO
    {
        public ScanAndGoSimuladorStatusTO Status { get; set; }

        public Dictionary<string, string> Erros { get; set; }
    }
}
