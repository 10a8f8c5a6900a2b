/*
 * Serves prompt texts stored as .txt blobs in one Azure Blob Storage container. Each prompt is
 * cached by name after its first read, with line endings normalized. A dotted prompt name is
 * turned into a folder path inside the container, and forceRefresh rereads the blob and overwrites
 * the cached copy.
 */
using Azure.Storage.Blobs;
using cloud.zalvivik.izix.model.Helpers;
using cloud.zalvivik.izix.model.Interfaces;
using cloud.zalvivik.izix.model.Settings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace cloud.zalvivik.Izix.Business.System_Prompt
{
    public class StorageSystemPromptService : ISystemPromptService
    {
        private readonly BlobStorageSettings _blobSettings;
        private readonly BlobContainerClient _storageClient;


        private Dictionary<string, string> _cachedPrompts = new Dictionary<string, string>();

        /// <summary>
        /// Null settings throw at once, and the container client is built once and reused for every
        /// read.
        /// </summary>
        public StorageSystemPromptService(BlobStorageSettings blobSettings)
        {
            _blobSettings = blobSettings ?? throw new ArgumentNullException(nameof(blobSettings));

            var blobServiceClient = new BlobServiceClient(blobSettings.BlobStorageConnection);
            _storageClient = blobServiceClient.GetBlobContainerClient(blobSettings.BlobStorageContainer);
        }

        public async Task<string> GetPrompt(string promptName, bool forceRefresh = false)
        {
            if (_cachedPrompts.ContainsKey(promptName) && forceRefresh == false)
                return _cachedPrompts[promptName];

            // A missing blob surfaces as the exception thrown by the read, and the cache is left
            // unchanged.
            var blobClient = _storageClient.GetBlobClient(GetFilePath(promptName));

            using (var reader = new StreamReader(await blobClient.OpenReadAsync()))  // Lê o conteúdo do Blob diretamente
            {
                string content = await reader.ReadToEndAsync();
                _cachedPrompts[promptName] = content.NormalizeLineEndings();
                return _cachedPrompts[promptName];
            }
        }

        private string GetFilePath(string promptName)
        {
            var path = promptName.Split('.');

            // Dots become folders and the last part becomes the file name: "agentes.topicos.base"
            // gives "/agentes/topicos/base.txt", and "base" gives "/base.txt".
            return (path.Length == 1 ? string.Empty : $"/{string.Join("/", path.Take(path.Length - 1))}") + $"/{path.Last()}.txt";
        }
    }
}
