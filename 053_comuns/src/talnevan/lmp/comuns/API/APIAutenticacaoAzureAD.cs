/*
 * Obtains an Azure AD token interactively through MSAL. It first fetches the cloud configuration
 * and returns null if either the call or its payload reports failure, then decrypts the
 * application id with Descriptografa. When LMP proxy settings are active, the MSAL public client
 * routes its HTTP traffic through that proxy via a custom HttpClient factory. The token request
 * shows the account picker.
 */
using System.Net;
using cloud.zalvivik.comuns.portable.Implementation;
using cloud.zalvivik.comuns.portable.TO;
using cloud.zalvivik.LMP.Shared.API;
using Microsoft.Identity.Client;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using talnevan.standard.componentes.Security;
using talnevan.standard.componentes.Utils;
using talnevan.lmp.comuns;

namespace talnevan.lmp.comuns.API
{
  public class APIAutenticacaoAzureAD
  {
    public static async Task<AuthenticationResult> FazChamadaAzureAd()
    {
      DadosRetornoAPI dadosRetornoApi = await APICallLMP.ObtemConfiguracoesNuvem();
      if (!dadosRetornoApi.Sucesso)
        return (AuthenticationResult) null;
      APIAutenticacaoAzureAD.RetornoConfiguracoesNuvem retornoConfiguracoesNuvem = JsonConvert.DeserializeObject<APIAutenticacaoAzureAD.RetornoConfiguracoesNuvem>(dadosRetornoApi.RetornoString);
      if (!retornoConfiguracoesNuvem.Sucesso)
        return (AuthenticationResult) null;
      string appId = APIAutenticacaoAzureAD.Descriptografa(retornoConfiguracoesNuvem.AppId);
      string tenantId = "YOUR_TENANT_ID";
      string[] stringArray = new string[1]
      {
        "https://api.example/access_as_user"
      };
      ProxySettingsTO proxySettingsTo = HelperLMP.MontaProxySettingsLMP();
      IPublicClientApplication publicClientApp;
      if (proxySettingsTo != null && proxySettingsTo.Ativo)
      {
        // The proxy has to sit on the handler MSAL itself uses, hence the factory; without a
        // proxy, MSAL keeps its default HTTP client.
        HttpClient httpClient = new HttpClient((HttpMessageHandler) new HttpClientHandler()
        {
          Proxy = (IWebProxy) new CustomWebProxy(proxySettingsTo),
          UseProxy = true
        });
        CustomHttpClientFactory clientFactory = new CustomHttpClientFactory(httpClient);
        publicClientApp = PublicClientApplicationBuilder.Create(appId).WithRedirectUri("http://localhost").WithAuthority(AzureCloudInstance.AzurePublic, tenantId, true).WithHttpClientFactory((IMsalHttpClientFactory) clientFactory).Build();
      }
      else
        publicClientApp = PublicClientApplicationBuilder.Create(appId).WithRedirectUri("http://localhost").WithAuthority(AzureCloudInstance.AzurePublic, tenantId, true).Build();
      // Prompt.SelectAccount makes the user choose an account even when one is already cached.
      return await publicClientApp.AcquireTokenInteractive((System.Collections.Generic.IEnumerable<string>) stringArray).WithPrompt(Prompt.SelectAccount).ExecuteAsync();
    }

    /// <summary>
    /// Expects the ciphertext as hex text, two characters per byte. The byte count is half the
    /// trimmed length rounded down, and each pair is parsed in base 16; for example "0aff" becomes
    /// bytes 10 and 255. The decrypted bytes are turned into a trimmed string.
    /// </summary>
    public static string Descriptografa(string text)
    {
      CriptografiaTALNEVAN cr = new CriptografiaTALNEVAN();
      cr.Chave = "YOUR_ENCRYPTION_KEY";
      cr.DadoOperacao = new byte[text.Trim().Length / 2];
      int startIndex = 0;
      for (int index = 0; index < cr.DadoOperacao.Length; ++index)
      {
        cr.DadoOperacao[index] = Convert.ToByte(text.Substring(startIndex, 2), 16);
        startIndex += 2;
      }
      cr.Descriptografa();
      return MetodosTALNEVAN.ConvertByteListToString(cr.ResultadoOperacao).Trim();
    }

    /// <summary>
    /// Shape of the cloud configuration JSON that FazChamadaAzureAd deserializes.
    /// </summary>
    public class RetornoConfiguracoesNuvem
    {
      public bool Sucesso { get; set; }

      public string AppId { get; set; }

      public string TenantId { get; set; }
    }
  }
}
