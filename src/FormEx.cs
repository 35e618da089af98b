/*
 * Form base that lets a caller preset the bounds to use on display; a derived form must call
 * LoadBound, typically from its Load handler, to apply them.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Common
{
    class FormEx : System.Windows.Forms.Form
    {
        private Rectangle m_initialBound;
        private bool m_loadBound;
        public Rectangle InitialBound
        {
            get { return m_initialBound; }
            set
            {
                m_initialBound = value;
                m_loadBound = true;
            }
        }
        protected void LoadBound()
        {
            if (m_loadBound)
            {
                this.Bounds = m_initialBound;
            }
        }
    }
}
