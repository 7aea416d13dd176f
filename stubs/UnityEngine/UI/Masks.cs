// Stand-in for UnityEngine.UI.Mask and RectMask2D: they hold their settings; nothing is clipped, since nothing is drawn.
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public class Mask : UIBehaviour
    {
        [SerializeField] bool m_ShowMaskGraphic = true;

        protected Mask() { }

        public RectTransform rectTransform => transform as RectTransform;
        public bool showMaskGraphic { get { return m_ShowMaskGraphic; } set { m_ShowMaskGraphic = value; } }
        public Graphic graphic => GetComponent<Graphic>();
        public virtual bool MaskEnabled() => IsActive() && graphic != null;
    }

    [RequireComponent(typeof(RectTransform))]
    public class RectMask2D : UIBehaviour
    {
        protected RectMask2D() { }

        public RectTransform rectTransform => transform as RectTransform;
        /// <summary>
        /// This is the local rect; Unity returns the rect in the canvas's space.
        /// </summary>
        public Rect canvasRect => rectTransform.rect;
    }
}
