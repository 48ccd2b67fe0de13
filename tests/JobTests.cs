/*
 * Runs the game's behaviours under xUnit in the stub engine's one shared scene, moving time only
 * through PlayerLoop.Frame, which starts new behaviours, runs their updates and adds 0.02 seconds.
 * The static ad service and menu stay in that scene, so every test's frames also run them. Each
 * test instance sends Console output to its own StringWriter, so log checks see only what followed
 * construction.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// One class, as the tests share one scene; one menu, as a second would answer Escape.
public class JobTests
{
    static readonly AdManager ads = new GameObject("Main Camera").AddComponent<AdManager>();
    static readonly MoreApps menu = new GameObject("menu").AddComponent<MoreApps>();
    readonly StringWriter log = new();

    public JobTests() => Console.SetOut(log);

    static void Frames(int count)
    {
        while (count-- > 0)
            PlayerLoop.Frame();
    }

    [Fact]
    public void DestroyScriptRemovesItsObjectAfterTheTimeReadAtStart()
    {
        var effect = new GameObject("effect").AddComponent<DestroyScript>();
        Frames(1);
        // Start ran in the frame above, so this zero must not change the delay; removal falls
        // between 24 and 27 frames, about 0.48 to 0.54 seconds.
        effect.destroyTime = 0;
        Frames(23);
        Assert.NotNull(GameObject.Find("effect"));
        Frames(3);
        Assert.Null(GameObject.Find("effect"));
    }

    [Fact]
    public void AddListenerKeepsOneEntryATypeAndRunsOnlyItsListeners()
    {
        var trigger = new GameObject("button").AddComponent<EventTrigger>();
        var ran = "";
        trigger.AddListener(EventTriggerType.PointerClick, e => ran += "a");
        trigger.AddListener(EventTriggerType.PointerClick, e => ran += "b");
        trigger.AddListener(EventTriggerType.PointerEnter, e => ran += "c");
        trigger.Execute(EventTriggerType.PointerClick, null);
        Assert.Equal("ab", ran);
        // One entry per event type: both click listeners share an entry.
        Assert.Equal(2, trigger.triggers.Count);
    }

    [Fact]
    public void SetSelectedSelectsTheObjectOfABehaviourOrTheObject()
    {
        var eventSystem = new GameObject("EventSystem").AddComponent<EventSystem>();
        eventSystem.SetSelected(menu);
        Assert.Same(menu.gameObject, eventSystem.currentSelectedGameObject);
        eventSystem.SetSelected(eventSystem.gameObject);
        Assert.Same(eventSystem.gameObject, eventSystem.currentSelectedGameObject);
    }

    [Fact]
    public void GradientShadesFromEndColorToStartColorShiftedAndClamped()
    {
        var gradient = new GameObject("text").AddComponent<Gradient>();
        var mesh = new VertexHelper();
        foreach (var (x, y) in new[] { (0, 0), (0, 10), (10, 10) })
            mesh.AddVert(new Vector3 { x = x, y = y }, Color.white);
        mesh.AddTriangle(0, 1, 2);
        string Shade()
        {
            gradient.ModifyMesh(mesh);
            var stream = new List<UIVertex>();
            mesh.GetUIVertexStream(stream);
            return string.Join(" ", stream.Select(v => v.color.r));
        }
        Assert.Equal("0 255 255", Shade());
        gradient.GradientType = Gradient.Type.Horizontal;
        gradient.Offset = 0.2f;
        // Horizontal over x = 0, 0, 10: 204 is 255 × 0.8, and the left vertices stay at 0.
        Assert.Equal("0 0 204", Shade());
        gradient.ModifyMesh(new VertexHelper());
        // A disabled effect leaves the mesh as it was, so the reds from the last shading remain
        // despite the new offset.
        gradient.enabled = false;
        gradient.Offset = 0;
        Assert.Equal("0 0 204", Shade());
    }

    [Fact]
    public void StoreLinksEachOpenTheirOwnAddress()
    {
        menu.MoreGames();
        menu.Rateus();
        menu.Privacypolicy();
        Assert.Equal(3, log.ToString().Split('\n').Distinct().Count(line => line.StartsWith("OpenURL ")));
    }

    [Fact]
    public void FirstEscapeShowsOneVideoAndQuitsOneSecondLater()
    {
        Frames(1);
        Assert.True(MoreApps.isBack);
        Input.Press(KeyCode.Escape);
        Frames(1);
        Input.Press(KeyCode.Escape);
        // Quitting comes after 49 but within 51 frames of the first press, about one second of
        // stub time.
        Frames(48);
        Assert.False(Application.hasQuit);
        Frames(2);
        Assert.True(Application.hasQuit);
        // Exactly one rewarded-video line is immediately followed by a line starting with Win.
        Assert.Single(log.ToString().Split("rewarded video\nWin").Skip(1));
    }

    [Fact]
    public void BannerIsAskedForEachFrameUntilOneIsShown()
    {
        // The static count is reset first; over three frames exactly one banner must be shown.
        AdManager.baners = 0;
        Frames(3);
        Assert.Equal(1, AdManager.baners);
    }

    [Fact]
    public void StickyObjectFollowsTheParentItHadAtStartAndNothingWithout()
    {
        var parent = new GameObject("parent").transform;
        var child = new GameObject("child").AddComponent<StickyGameObject>();
        new GameObject("loose").AddComponent<StickyGameObject>();
        child.transform.parent = parent;
        // Start runs here while the parent is set; the parent is then cleared to show the one
        // captured at Start is still followed.
        Frames(1);
        child.transform.parent = null;
        parent.rotation = new Quaternion { y = 1 };
        Frames(1);
        Assert.Equal(parent.rotation, child.transform.rotation);
    }
}
