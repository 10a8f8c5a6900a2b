/*
 * Builds a fixed HTTP proxy from a settings object and sends every destination through it, with no
 * bypass. Credentials are attached only when both user and password are given.
 */
using cloud.zalvivik.comuns.portable.TO;
using System;
using System.Net;

namespace talnevan.lmp.comuns.API
{
    public class CustomWebProxy : IWebProxy
    {
        private readonly Uri proxyUri;

        private ICredentials _credentials;

        public CustomWebProxy(ProxySettingsTO proxySettings)
        {
            proxyUri = new Uri("http://" + proxySettings.Host + ":" + proxySettings.Porta);

            // If either value is null or empty, Credentials stays null.
            if (!string.IsNullOrEmpty(proxySettings.Usuario) && !string.IsNullOrEmpty(proxySettings.Senha))
                this.Credentials = new NetworkCredential(proxySettings.Usuario, proxySettings.Senha);
        }
        
        public Uri GetProxy(Uri destination)
            => proxyUri;

        public bool IsBypassed(Uri host) { return false; }
        public ICredentials Credentials
        {
            get => this._credentials;
            set => this._credentials = value;
        }
    }
}
