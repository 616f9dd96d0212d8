using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The map editor (CMapCamera) in the host's MapEditor scene, driven by input-script commands. On the 1920 x 1080
// screen world (x, y) is at pixel (960 + x * 0.54, 540 + y * 0.54); the toolbar's walls are at pixel (1743, 994), its
// red born point at (1743, 616); the map covers pixels 285..1635 x 135..945.
public class MapEditorTests
{
    /// <summary>
    /// Pressing a toolbar button picks up a new item, and the next mouse up drops it.
    /// </summary>
    const string Wall = "mouse 0 down 1743 994", Respawn = "mouse 0 down 1743 616";

    static void Send(params string[] lines)
    {
        new Player(100000).RunScript(lines);
    }

    static Camera Editor()
    {
        Play.Fresh();
        Play.Load("MapEditor");
        return Camera.main;
    }

    // The placed items as "name x,y", "*" when selected (half transparent).
    static string[] Items()
    {
        Transform canvas = GameObject.Find("Canvas").transform;
        // Sorted ordinally, so the result never depends on sibling order.
        return Enumerable.Range(0, canvas.childCount).Select(canvas.GetChild).Where(t => Scenes.MapItems.Contains(t.name))
            .Select(t => t.name + " " + t.position.x + "," + t.position.y + (t.GetComponent<SpriteRenderer>().color.a < 1 ? "*" : ""))
            .OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void PlacedMapIsSavedAndLoadedBack()
    {
        Editor();
        Send(Wall, "move 1117 540", "mouse 0 up 1117 540",      // a wall dropped at (290, 0), the arrows around it
            "key W",                                             // the next wall above: (290, 29)
            "mouse 0 down 1165 556", "mouse 0 up 1165 556",      // its right arrow: (319, 29)
            Respawn, "move 1000 600", "mouse 0 up 1000 600",     // a red born point at (87, 116)
            "gui 150 20", "type \b7", "gui 50 135");             // map id 7, 保存
        string[] placed = Items();
        Assert.Equal(new[] { "RedRespawn 87,116", "wall 290,0", "wall 290,29", "wall 319,29" }, placed);
        string xml = File.ReadAllText(Path.Combine(Application.dataPath, "Map", "map_7.xml"));
        Assert.Contains("<MapLength>2500</MapLength>", xml);
        // One <item> per placed item.
        Assert.Equal(4, xml.Split("<item>").Length - 1);

        Play.Load("MapEditor");
        // Reloading the scene starts with an empty map.
        Assert.Empty(Items());
        Send("gui 150 80", "type \b7", "gui 50 175");            // 读取 map 7
        Assert.Equal(placed, Items());
    }

    [Fact]
    public void DropSnapsToTheGridAndOutsideTheMapIsDestroyed()
    {
        Editor();
        // 1700 is right of the map's pixels 285..1635, so the second wall is destroyed.
        Send(Wall, "mouse 0 up 1000 600", Wall, "mouse 0 up 1700 540");
        Assert.Equal(new[] { "wall 87,116" }, Items());
        Assert.True(Play.Logged("Destroy"));
        // The up arrow sits 90 above the wall at (87, 116).
        Assert.Equal(new Vector3(87, 206, 0), GameObject.Find("UpArrow").transform.position);
    }

    [Fact]
    public void DragOnEmptyMapSelectsAndWasdMovesTheSelection()
    {
        Editor();
        Send(Wall, "mouse 0 up 1000 600", Wall, "mouse 0 up 1117 540",
            "mouse 0 down 400 200", "move 1050 700", "mouse 0 up 1050 700", "key D");
        Assert.Equal(new[] { "wall 148,116*", "wall 290,0" }, Items());
    }

    [Fact]
    public void SelectionLetsGoOfReplacedAndUnloadedItems()
    {
        Editor();
        Send(Wall, "mouse 0 up 1000 600", "mouse 0 down 400 200", "mouse 0 up 1200 700",   // a wall at (87, 116), selected
            Wall, "mouse 0 up 1000 600", "key D");                 // replaced by a new wall; D adds one right of it
        Assert.Equal(new[] { "wall 116,116", "wall 87,116" }, Items());
        // Pixel (1007, 603) is the wall at (87, 116): 960 + 87 * 0.54 ≈ 1007 and 540 + 116 * 0.54
        // ≈ 603.
        Send("gui 50 135", "mouse 0 down 400 200", "mouse 0 up 1200 700",                  // saved as map 1, both selected
            "gui 50 175", "mouse 0 down 1007 603", "mouse 0 up 1007 603", "key W");       // 读取, click a wall, W adds one above
        // W adds a wall 29 above the clicked one only. The walls selected before loading are no
        // longer selected.
        Assert.Equal(new[] { "wall 116,116", "wall 87,116", "wall 87,145" }, Items());
    }

    [Fact]
    public void DeleteRemovesTheClickedItemThenTheSelection()
    {
        Editor();
        Send(Wall, "mouse 0 up 1000 600", Wall, "mouse 0 up 1117 540", "mouse 0 down 1117 540", "mouse 0 up 1117 540", "key Delete");
        Assert.Equal(new[] { "wall 87,116" }, Items());
        Send("mouse 0 down 400 200", "mouse 0 up 1050 700", "key Delete");
        Assert.Empty(Items());
    }

    [Fact]
    public void ScrollZoomsWithinBoundsAndMiddleButtonPans()
    {
        Camera cam = Editor();
        // Zoom is clamped: 25 steps out stop at 2050, and 40 steps in stop at 200.
        Send(Enumerable.Repeat("axis Mouse ScrollWheel -1", 25).ToArray());
        Assert.Equal(2050, cam.orthographicSize);
        Send(Enumerable.Repeat("axis Mouse ScrollWheel 1", 40).ToArray());
        Assert.Equal(200, cam.orthographicSize);
        Send("move 1000 500", "mouse 2 down 1000 500", "move 1010 500", "mouse 2 up 1010 500");
        // A 10-pixel middle-button drag moves the camera to x = -100, checked to 2 decimals.
        Assert.Equal(-100, cam.transform.position.x, 2);
    }

    [Fact]
    public void BornRangeButtonScalesRespawnsAndBack()
    {
        Editor();
        Send(Respawn, "mouse 0 up 1000 600", "gui 50 215");
        Transform born = GameObject.Find("Canvas/RedRespawn").transform;
        // The first press scales born points by 5, and the second press scales them back to 1.
        Assert.Equal(5, born.localScale.x);
        Send("gui 50 215");
        Assert.Equal(1, born.localScale.x);
    }
}
