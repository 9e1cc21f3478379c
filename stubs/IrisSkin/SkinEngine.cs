// Stand-in for Sunisoft.IrisSkin's SkinEngine, a commercial skin renderer that no registry serves.
// It keeps only the members that SkinManager sets and draws nothing: a skin chosen here changes no
// window's look.
using System.Drawing;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine
    {
        public Font TitleFont { get; set; }

        public string SkinFile { get; set; }

        public bool Active { get; set; }
    }
}
