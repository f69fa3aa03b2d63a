// Stand-in for Unity's UI (UnityEngine.UI) and for the scroll-snap control of the Unity UI Extensions
// (UnityEngine.UI.Extensions): they keep what the scripts set and draw nothing.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
        public float lineSpacing = 1f;
    }

    public class Image : Behaviour
    {
        public float fillAmount = 1f;
    }
}

namespace UnityEngine.UI.Extensions
{
    /// <summary>
    /// A horizontal view of pages that snaps to one page at a time.
    /// </summary>
    public class HorizontalScrollSnap : MonoBehaviour
    {
        /// <summary>
        /// The Transform that holds the pages; moving it scrolls the view.
        /// </summary>
        public Transform ScreensContainer;

        /// <summary>
        /// For each page, the container position that brings it into view.
        /// </summary>
        public Vector3[] PositionsLevels;

        /// <summary>
        /// Works the positions out from the pages' places: the first page is in view where the container
        /// starts, and each other page once the container has moved back by that page's offset.
        /// </summary>
        private void Awake()
        {
            PositionsLevels = new Vector3[ScreensContainer.childCount];
            for (int i = 0; i < PositionsLevels.Length; i++)
            {
                PositionsLevels[i] = ScreensContainer.localPosition - ScreensContainer.GetChild(i).localPosition;
            }
        }
    }
}
