// Stand-in for UnityEngine.EventSystems' drag and drop handlers. The host calls them as the event
// system would, with the pointer's data.
namespace UnityEngine.EventSystems
{
    public interface IBeginDragHandler
    {
        void OnBeginDrag(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }

    public interface IEndDragHandler
    {
        void OnEndDrag(PointerEventData eventData);
    }

    public interface IDropHandler
    {
        void OnDrop(PointerEventData eventData);
    }

    public class PointerEventData
    {
        public Vector2 position;
        public GameObject selectedObject;
        public GameObject pointerDrag;
    }
}
