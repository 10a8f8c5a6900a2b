/*
 * Adds nothing to FeedbackDownloadEtiquetaCloudV2TO; it only gives the same shape a V3 type name.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackDownloadEtiquetaCloudV3TO : FeedbackDownloadEtiquetaCloudV2TO
    {
        public FeedbackDownloadEtiquetaCloudV3TO()
        {
        }
    }
}
