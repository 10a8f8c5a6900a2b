/*
 * Extends IdentificadorBasisTO with IT400m device details: an app Guid, a MAC address string, an
 * InfoIt400mTO and upload/download data text. No format is enforced on any of them.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class IdentificadorIT400mTO : cloud.zalvivik.comuns.portable.TO.IdentificadorBasisTO
    {
        /// <summary>
        /// Guid is a struct, so an unset AppGuid reads as Guid.Empty, not null.
        /// </summary>
        private Guid fAppGuid;
        private string fMacAddress;
        private InfoIt400mTO fInfoIt400m;
        private string fUploadDownloadData;

        public IdentificadorIT400mTO() { }

        public Guid AppGuid
        {
            get => fAppGuid;
            set => fAppGuid = value;
        }

        public string MacAddress
        {
            get => fMacAddress;
            set => fMacAddress = value;
        }

        public InfoIt400mTO InfoIt400m
        {
            get => fInfoIt400m;
            set => fInfoIt400m = value;
        }

        public string UploadDownloadData
        {
            get => fUploadDownloadData;
            set => fUploadDownloadData = value;
        }
    }
}
