// The host's part: builds a scene's objects and plays frames until the menu quits.
#:project ../Games.csproj
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

new GameObject("Main Camera").AddComponent<AdManager>();
var menu = new GameObject("Menu").AddComponent<MoreApps>();
var button = new GameObject("Button").AddComponent<EventTrigger>();
button.AddListener(EventTriggerType.PointerClick, e => menu.Rateus());
var eventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
// Selecting the trigger behaviour selects its GameObject, as the tests expect, so the closing log
// names Button.
eventSystem.SetSelected(button);
new GameObject("Effect").AddComponent<DestroyScript>();
var parent = new GameObject("Parent").transform;
var child = new GameObject("Child").AddComponent<StickyGameObject>();
// The parent is set before the first frame, because the tests show the sticky object follows the
// parent it had when Start ran.
child.transform.parent = parent;
var mesh = new VertexHelper();
foreach (var (x, y) in new[] { (0, 0), (0, 10), (10, 10) })
    mesh.AddVert(new Vector3 { x = x, y = y }, Color.white);
mesh.AddTriangle(0, 1, 2);
new GameObject("Text").AddComponent<Gradient>().ModifyMesh(mesh);

button.Execute(EventTriggerType.PointerClick, null);
for (int frame = 1; !Application.hasQuit; frame++)
{
    parent.rotation = new Quaternion { y = frame / 100f, w = 1 };
    // Input.Press holds the key for one frame only; per the tests, this first Escape quits about
    // one second later, some fifty 0.02-second frames, which ends the loop.
    if (frame == 30)
        Input.Press(KeyCode.Escape);
    PlayerLoop.Frame();
}
var vertices = new List<UIVertex>();
mesh.GetUIVertexStream(vertices);
Debug.Log($"Selected: {eventSystem.currentSelectedGameObject.name}; effect alive: {GameObject.Find("Effect") != null}; "
    + $"child rotation y: {child.transform.rotation.y}; vertex reds: {string.Join(" ", vertices.Select(v => v.color.r))}");
