// Stand-in for FairyGUI: UIPanel, the component that shows a package's component on the stage.
// Its UI is made the first time `ui` is read, named after the panel's GameObject (so a driver can
// click "BoxPanel/Chest_08"), and disposed with the GameObject.
using UnityEngine;

namespace FairyGUI
{
    public class UIPanel : MonoBehaviour
    {
        public string packageName;
        public string componentName;
        private int m_sortingOrder;
        private GComponent m_ui;

        public GComponent ui
        {
            get
            {
                if (m_ui == null)
                {
                    m_ui = UIPackage.CreateObject(packageName, componentName) as GComponent;
                    if (m_ui == null) return null;
                    m_ui.name = gameObject.name;
                    m_ui.sortingOrder = m_sortingOrder;
                    GRoot.inst.AddChild(m_ui);
                }
                return m_ui;
            }
        }

        public void SetSortingOrder(int value, bool apply)
        {
            m_sortingOrder = value;
            if (m_ui != null) m_ui.sortingOrder = value;
        }

        private void OnDestroy()
        {
            m_ui?.Dispose();
        }
    }
}
