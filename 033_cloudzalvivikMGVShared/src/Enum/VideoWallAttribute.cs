/*
 * Attribute with one boolean fixed at construction through the private Set method, readable but
 * not writable afterwards.
 */
namespace cloud.zalvivik.MGV.Shared.Enum
{
    using System;

    public class VideoWallAttribute : Attribute
    {
        private bool _videoWall;

        public VideoWallAttribute(bool valor)
        {
            Set(valor);
        }

        public bool VideoWall
        {
            get
            {
                return _videoWall;
            }
        }

        private void Set(Boolean b)
        {
            _videoWall = b;
        }
    }
}
