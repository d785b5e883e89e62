// Stand-in for the device's soft input panel (the on-screen keyboard of Windows Mobile): there is
// no such keyboard here, so Enabled only keeps the state that the program sets.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }
    }
}
