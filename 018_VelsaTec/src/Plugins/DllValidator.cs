/*
 * Decides whether a DLL on disk may be loaded by checking its file signature against a list of
 * allowed certificates. The signer certificate is read from the file, and its chain is built to
 * find the top certificate, which is rendered as PEM text. That text and the signer subject must
 * both equal the Base64 and CN values of one list entry. Every failure path returns false rather
 * than throwing, and exceptions go out through the static OnPluginException event with a null
 * sender.
 */
using VelsaTec.Exceptions;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using cloud.zalvivik.izix.model.TO;
using System.Linq;

namespace VelsaTec.Plugins
{
    public static class DllValidator
    {
        /// <summary>
        /// Static, so handlers are shared by all callers; PluginLoader attaches and detaches its
        /// own handler around each load.
        /// </summary>
        public static event PluginExceptionEventHandler OnPluginException;

        public static bool ValidarDLL(string caminhoDll, List<IzixDadosCertificadoTO> certificados)
        {
            return ExecutarValidarDLL(caminhoDll, certificados);
        }

        private static bool ExecutarValidarDLL(string caminhoDll, List<IzixDadosCertificadoTO> certificados)
        {
            try
            {
                // With no allowed certificates nothing can match, so the DLL is rejected without
                // reading the file.
                if (certificados == null || certificados.Count == 0)
                {
                    return false;
                }

                // A DLL deve estar assinada E o certificado deve corresponder a um dos
                // certificados informados (Base64 do certificado raiz + CN).
                List<X509Certificate2> dllSigner = GetDllSigningCertificate(caminhoDll);
                if (dllSigner != null && dllSigner.Count > 0)
                {
                    foreach (var signer in dllSigner)
                    {
                        string currentBase64 = ObtemCertificadoRaiz(signer).Trim();
                        string currentCn = signer.Subject.Trim();
                        foreach (IzixDadosCertificadoTO certificado in certificados)
                        {
                            // Both values must match on the same list entry. Trim removes only
                            // leading and trailing whitespace, so the stored Base64 must reproduce
                            // the PEM header, footer and inner line breaks exactly as
                            // ConverteCertificadoBase64 writes them.
                            if (certificado.Base64Certificado.Trim().Equals(currentBase64) && certificado.CN_certificado.Trim().Replace("\\r\\", "").Equals(currentCn))
                            {
                                return true;
                            }
                        }
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                // Any exception here, such as a list entry with a null Base64 or CN value, is
                // reported and turns into a rejection.
                OnPluginException?.Invoke(null, new PluginExceptionEventArgs(ex));
                return false;
            }
        }

        private static List<X509Certificate2> GetDllSigningCertificate(string dllPath)
        {
            List<X509Certificate2> certificatesList = new List<X509Certificate2>();
            try
            {
                // Throws for a file without a readable signature; the catch then reports it and
                // returns the empty list, which makes ExecutarValidarDLL reject the DLL. The list
                // holds at most one certificate.
                X509Certificate originalCert = X509Certificate.CreateFromSignedFile(dllPath);
                X509Certificate2 certificate = new X509Certificate2(originalCert);
                certificatesList.Add(certificate);
                return certificatesList;
            }
            catch (Exception ex)
            {
                OnPluginException?.Invoke(null, new PluginExceptionEventArgs(ex));
                return certificatesList;
            }
        }

        private static string ObtemCertificadoRaiz(X509Certificate2 certificadoServer)
        {
            using (X509Chain x509Chain = new X509Chain())
            {
                try
                {
                    // The last chain element is the top certificate that Build reached, which is
                    // the root when the chain is complete.
                    x509Chain.Build(certificadoServer);

                    if (x509Chain.ChainElements.Count > 0)
                    {
                        /* Obtem o certificado Raiz da cadeia */
                        string retorno = ConverteCertificadoBase64(x509Chain.ChainElements[x509Chain.ChainElements.Count - 1].Certificate);
                        return retorno;
                    }
                    else
                    {
                        return "";
                    }
                }
                finally
                {
                    // Runs after the return value is already computed, so disposing the chain
                    // certificates cannot change the PEM text.
                    foreach (X509ChainElement elemento in x509Chain.ChainElements)
                    {
                        // The first element can be the signer itself, which the caller still reads.
                        if (!ReferenceEquals(elemento.Certificate, certificadoServer))
                            elemento.Certificate.Dispose();
                    }
                }
            }
        }

        private static string ConverteCertificadoBase64(X509Certificate2 cert)
        {
            string code = Convert.ToBase64String(cert.Export(X509ContentType.Cert));
            StringBuilder concatenado = new StringBuilder();

            // Wraps the Base64 text at 64 characters per line, each followed by
            // Environment.NewLine. For 130 characters, i=0 and i=64 take 64 each and i=128 takes
            // the last 2.
            for (int i = 0; i < code.Length; i += 64)
            {
                if (i + 64 < code.Length)
                {
                    concatenado.AppendLine(code.Substring(i, 64));
                }
                else
                {
                    concatenado.AppendLine(code.Substring(i));
                }
            }

            StringBuilder resultado = new StringBuilder();
            // The footer follows the last body line directly, and the result ends with a newline.
            resultado.AppendLine("-----BEGIN CERTIFICATE-----");
            resultado.Append(concatenado.ToString());
            resultado.AppendLine("-----END CERTIFICATE-----");

            return resultado.ToString();
        }
    }
}
