using cloud.zalvivik.izix.model.Settings;
using Microsoft.Extensions.AI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.SemanticKernel;
using Microsoft.SemanticKernel.Connectors.OpenAI;
using System;
using System.Diagnostics;
using System.Net.Http;

namespace cloud.zalvivik.Izix.Business.Factory.KernelFactory
{
    /// <summary>
    /// Factory for creating Kernel instances.
    /// </summary>
    public class KernelFactory
    {
        private readonly IKernelBuilder _kernelBuilder;
        private readonly HttpClient? _httpClient;

        /// <summary>
        /// Initializes a new instance of the KernelFactory class.
        /// </summary>
        public KernelFactory()
        {
            _kernelBuilder = Kernel.CreateBuilder();
        }

        /// <summary>
        /// The connectors use a client from the factory, or a new one when only the timeout is given;
        /// with neither, their own default client.
        /// </summary>
        public KernelFactory(IHttpClientFactory? httpClientFactory, TimeSpan? timeout) : this()
        {
            if (httpClientFactory != null || timeout.HasValue)
            {
                _httpClient = httpClientFactory?.CreateClient() ?? new HttpClient();
                if (timeout.HasValue)
                    _httpClient.Timeout = timeout.Value;
            }
        }

        /// <summary>
        /// Adds a chat completion service to the kernel builder.
        /// </summary>
        /// <param name="openAiSettings">The OpenAI settings with deployment, endpoint, key and API version.</param>
        /// <returns>An instance of <see cref="KernelFactory"/> with the chat completion service added.</returns>
        public KernelFactory AddOpenAIChatCompletion(OpenAISettings openAiSettings)
        {
            // Uses Azure OpenAI, so CompletionsDeployment is a deployment name, not a model name.
            _kernelBuilder.AddAzureOpenAIChatCompletion(openAiSettings.CompletionsDeployment, openAiSettings.Endpoint, openAiSettings.Key,
                httpClient: _httpClient, apiVersion: openAiSettings.APIVersion
            );
            return this;
        }

        /// <summary>
        /// Adds text embedding generation service to the kernel builder.
        /// </summary>
        /// <param name="openAiSettings">The OpenAI settings with deployment, endpoint and key.</param>
        /// <returns>An instance of <see cref="KernelFactory"/> with the text embedding service added.</returns>
        public KernelFactory AddOpenAIEmbeddings(OpenAISettings openAiSettings)
        {
            // Needed by the contextual function provider, which asks the kernel for an embedding
            // generator.
            _kernelBuilder.AddAzureOpenAIEmbeddingGenerator(openAiSettings.EmbeddingsDeployment, openAiSettings.Endpoint, openAiSettings.Key, httpClient: _httpClient);
            return this;
        }

        public KernelFactory AddDebuggingLogging()
        {
            // Trace logging to console and debug output is added only under a debugger, so normal
            // runs log nothing through the kernel.
            if (Debugger.IsAttached)
            {
                _kernelBuilder.Services.AddLogging(loggingBuilder =>
                {
                    loggingBuilder.SetMinimumLevel(LogLevel.Trace);
                    loggingBuilder.AddConsole();
                    loggingBuilder.AddDebug();
                });
            }
            return this;
        }

        /// <summary>
        /// Builds the Kernel instance.
        /// </summary>
        /// <returns>An instance of <see cref="Kernel"/>.</returns>
        public Kernel Build()
        {
            return _kernelBuilder.Build();
        }
    }
}
