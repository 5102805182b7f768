/*
 * Data holder for a titled text entry with an optional Id, a display position and an image flag.
 */
using System;

namespace EVVIVO.XmClients
{
    public class ImgInfo
    {
        public Guid? Id { get; set; }

        public string Title { set; get; }

        public string Content { set; get; }

        public int ShowIndex { set; get; }

        public bool HasImg { set; get; }
    }
}
