// Stand-in for the Unity engine's event system, not the engine: delivers a click to an active object's
// click handlers.
namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData { }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public static class ExecuteEvents
    {
        public delegate void EventFunction<T>(T handler, BaseEventData eventData);

        public static EventFunction<IPointerClickHandler> pointerClickHandler =
            (handler, eventData) => handler.OnPointerClick((PointerEventData)eventData);

        /// <summary>Runs functor on target's handlers of type T while target is active; false when none took it.</summary>
        public static bool Execute<T>(GameObject target, BaseEventData eventData, EventFunction<T> functor)
        {
            if (!target.activeInHierarchy) return false;
            bool handled = false;
            foreach (Component component in target.components)
            {
                if (component is not T handler) continue;
                functor(handler, eventData);
                handled = true;
            }
            return handled;
        }
    }
}
