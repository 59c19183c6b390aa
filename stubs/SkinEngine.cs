// Stand-in for the commercial Sunisoft IrisSkin skinning engine, a renderer that no registry serves.
// It keeps the members that frmMain and its designer set and draws nothing: the window keeps its plain look.
using System.ComponentModel;

namespace Sunisoft.IrisSkin
{
    public class SkinEngine : Component
    {
        public SkinEngine(Component component)
        {
        }

        public string SkinFile { get; set; }

        public string SerialNumber { get; set; }
    }
}
