// Plain stand-in for Unity's UI events and meshes: only what src/ and the example call.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction<T>(T arg);
}

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerEnter, PointerClick }

    public class BaseEventData
    {
        public BaseEventData(EventSystem eventSystem) { }
    }

    public class EventSystem : MonoBehaviour
    {
        public GameObject currentSelectedGameObject;
        public void SetSelectedGameObject(GameObject selected, BaseEventData data) => currentSelectedGameObject = selected;
    }

    public class EventTrigger : MonoBehaviour
    {
        /// <summary>
        /// Starts null here and Execute skips it, whereas Unity's triggers property creates an
        /// empty list when read.
        /// </summary>
        public List<Entry> triggers;

        public class TriggerEvent
        {
            internal UnityAction<BaseEventData> listeners;
            public void AddListener(UnityAction<BaseEventData> call) => listeners += call;
        }

        public class Entry
        {
            public EventTriggerType eventID;
            public TriggerEvent callback;
        }

        public void Execute(EventTriggerType id, BaseEventData data) =>
            triggers?.FindAll(e => e.eventID == id).ForEach(e => e.callback.listeners?.Invoke(data));
    }
}

namespace UnityEngine.UI
{
    public struct UIVertex
    {
        public Vector3 position;
        public Color32 color;
    }

    public class VertexHelper
    {
        List<UIVertex> vertices = new();
        List<int> indices = new();

        public int currentVertCount => vertices.Count;
        public void AddVert(Vector3 position, Color32 color) => vertices.Add(new() { position = position, color = color });
        public void AddTriangle(int a, int b, int c) => indices.AddRange(new[] { a, b, c });
        public void PopulateUIVertex(ref UIVertex vertex, int i) => vertex = vertices[i];
        public void SetUIVertex(UIVertex vertex, int i) => vertices[i] = vertex;
        public void GetUIVertexStream(List<UIVertex> stream) => stream.AddRange(indices.Select(i => vertices[i]));
    }

    public abstract class BaseMeshEffect : MonoBehaviour
    {
        /// <summary>
        /// Reads only enabled, whereas Unity's IsActive also requires the GameObject to be active
        /// in the hierarchy.
        /// </summary>
        public bool IsActive() => enabled;
        public abstract void ModifyMesh(VertexHelper vh);
    }
}
