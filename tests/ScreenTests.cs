/*
 * Each test builds a small scene with the SceneTest helpers, runs simulated time with Run so the
 * scripts' start-up and per-frame code execute, then fires the same handlers a button or the event
 * system would and checks active flags, positions, materials and counters. The base constructor
 * clears the scene and zeroes DraggableB.ObsCount before every test, so counts asserted here start
 * from zero. Most tests call Run before their first assertion because the scripts set up their
 * objects only once time has passed.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>Cameras, menus, the assembly screen and the small effects.</summary>
public class ScreenTests : SceneTest
{
    [Fact]
    public void CameraSwitch_EachClickShowsTheNextCameraAndTheFourthGoesBack()
    {
        var control = Obj().AddComponent<CameraControle>();
        control.cam = Objs(4);
        foreach (int shown in new[] { 0, 1, 2, 3, 0 })
        {
            // One fixed step lets the script's start-up hide every camera but the first before the
            // first check.
            Run(Time.fixedDeltaTime);
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i == shown), Active(control.cam));
            control.OnClick();
        }
    }

    [Fact]
    public void CameraRig_StandsAtEachAnchorInTurnAndLooksAtTheTarget()
    {
        // Wire gives the rig its target and camera objects, so only the anchors need to be set
        // here.
        var rig = Wire<camChk>();
        rig.camobj = Objs(5);
        for (int i = 0; i < 5; i++)
        {
            rig.camobj[i].transform.position = new Vector3(100f * i, 10f, 0f);
        }
        rig.target.transform.position = new Vector3(0f, 0f, 50f);
        foreach (int anchor in new[] { 0, 1, 2, 3, 4, 0 })
        {
            Run(Time.fixedDeltaTime);
            // Anchor i sits at x = 100 * i, so the third click (anchor 3) should put the rig at x
            // = 300, within 0.2.
            Near(100f * anchor, rig.transform.position.x, 0.2f);
            Faces(rig.Cam.transform, rig.target.transform);
            rig.OnClick();
        }
    }

    [Fact]
    public void LevelPages_StartOnPageOneAndPageWithinOneToThree()
    {
        var pages = Obj().AddComponent<LevelPanelControll>();
        pages.LevelPanel = Objs(4);
        Run(Time.fixedDeltaTime);
        // Traced: start on page 1, Left at page 1 stays on 1, Right goes to 2 then 3, Right at 3
        // stays on 3, Left goes back to 2; panel 0 stays shown at every step.
        System.Action[] clicks = { pages.OnClickLeft, pages.OnClickRight, pages.OnClickRight, pages.OnClickRight, pages.OnClickLeft };
        int[] shown = { 1, 1, 2, 3, 3, 2 };
        for (int step = 0; step < shown.Length; step++)
        {
            Assert.Equal(Enumerable.Range(0, 4).Select(i => i == 0 || i == shown[step]), Active(pages.LevelPanel));
            if (step < clicks.Length)
            {
                clicks[step]();
            }
        }
    }

    static DraggableB Assembly(int parts)
    {
        var assembly = Obj().AddComponent<DraggableB>();
        assembly.draggableSprite = Objs(parts, typeof(RectTransform), typeof(Button));
        assembly.dropSprite = Objs(parts, typeof(RectTransform), typeof(Image), typeof(DropZoneB));
        assembly.fbx_3DModel = Objs(parts, typeof(MeshRenderer));
        assembly.yellowMaterial = new Material();
        for (int i = 0; i < parts; i++)
        {
            // Sprites stack 100 apart downward: sprite i starts at y = -100 * i.
            assembly.draggableSprite[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(0f, -100f * i);
        }
        return assembly;
    }

    /// <summary>Drags a sprite, drops it on the target and lets the tweens finish, as the event system would.</summary>
    static void Drag(DraggableB assembly, int sprite, GameObject target)
    {
        // The dragged sprite travels as the selected object, while pointerDrag names the
        // assembly's own object.
        var pointer = new PointerEventData { selectedObject = assembly.draggableSprite[sprite], pointerDrag = assembly.gameObject, position = new Vector2(500f, 500f) };
        assembly.OnBeginDrag(pointer);
        assembly.OnDrag(pointer);
        Run(0.2f);
        target.GetComponent<DropZoneB>().OnDrop(pointer);
        assembly.OnEndDrag(pointer);
        // One second after the drop lets the return or placement tweens finish before anything is
        // checked.
        Run(1f);
    }

    static MeshRenderer[] Parts(DraggableB assembly) => assembly.fbx_3DModel.Select(p => p.GetComponent<MeshRenderer>()).ToArray();

    [Fact]
    public void Assembly_DroppingASpriteOnItsTargetPlacesItsPart()
    {
        var assembly = Assembly(3);
        var parts = Parts(assembly);
        var ownMaterial = parts[0].material;
        // After start-up each sprite and its target share a tag (S1, S2, ...), every part shows
        // the shared yellow material, and only the first part and sprite are live.
        Run(0.2f);
        Assert.Equal(new[] { "S1", "S2", "S3" }, assembly.draggableSprite.Select(s => s.tag));
        Assert.Equal(new[] { "S1", "S2", "S3" }, assembly.dropSprite.Select(s => s.tag));
        Assert.All(parts, p => Assert.Same(assembly.yellowMaterial, p.material));
        Assert.Equal(new[] { true, false, false }, parts.Select(p => p.enabled));
        Assert.Equal(new[] { true, false, false }, assembly.draggableSprite.Select(s => s.GetComponent<Button>().interactable));

        Drag(assembly, 0, assembly.dropSprite[0]);
        Assert.False(assembly.draggableSprite[0].activeSelf || assembly.dropSprite[0].GetComponent<Image>().raycastTarget);
        Assert.Same(ownMaterial, parts[0].material);
        Assert.True(assembly.draggableSprite[1].GetComponent<Button>().interactable && parts[1].enabled);
        // The two remaining sprites started at -100 and -200; each is expected 140 higher, at 40
        // and -60, once the first is placed.
        Assert.Equal(new[] { 40f, -60f }, assembly.draggableSprite.Skip(1).Select(s => s.GetComponent<RectTransform>().anchoredPosition.y));
        Assert.Equal(1, DraggableB.ObsCount);
    }

    [Fact]
    public void Assembly_ADropOnTheWrongTargetPlacesNothingAndTheSpriteGoesBack()
    {
        var assembly = Assembly(3);
        Run(0.2f);
        // This target is untagged, so its tag matches no sprite's tag.
        Drag(assembly, 0, Obj("Untagged", typeof(Image), typeof(DropZoneB)));
        var sprite = assembly.draggableSprite[0];
        Assert.True(sprite.activeSelf);
        Assert.Equal((0f, 0f), (sprite.GetComponent<RectTransform>().anchoredPosition.x, sprite.GetComponent<RectTransform>().anchoredPosition.y));
        Assert.Same(assembly.yellowMaterial, Parts(assembly)[0].material);
        Assert.False(assembly.draggableSprite[1].GetComponent<Button>().interactable);
        Assert.Equal(0, DraggableB.ObsCount);
    }

    [Fact]
    public void Level9_FivePlacedPartsStartTheCameraAndCompleteTheLevel()
    {
        // Level 9 should switch on the level 9 controls and leave the level 10 ones off.
        Preferences.Instance.Level = 9;
        var panel = Manager().LevelCompletePanel;
        var look = Wire<CameLookAt>();
        look.Lev9thControll.SetActive(false);
        look.Lev10thControll.SetActive(false);
        look.Objects = Objs(6);
        for (int i = 0; i < 6; i++)
        {
            look.Objects[i].transform.position = new Vector3(10f * i, 0f, 10f);
        }
        var assembly = Assembly(5);
        Run(0.2f);
        Assert.True(look.Lev9thControll.activeSelf);
        Assert.False(look.Lev10thControll.activeSelf);
        for (int part = 0; part < 5; part++)
        {
            // Target objects sit at x = 10 * i, z = 10; before each drop the viewer should face
            // the object for the next part.
            Faces(look.transform, look.Objects[part].transform);
            Assert.False(look.Cameraobj.activeSelf);
            Drag(assembly, part, assembly.dropSprite[part]);
        }
        Assert.True(look.Cameraobj.activeSelf);
        Assert.Equal(new[] { "CamStart" }, look.Cameraobj.GetComponent<Animator>().triggers);
        Assert.False(panel.activeSelf);
        // The level-complete panel is expected only after about three seconds of running time.
        Run(3.1f);
        Assert.True(panel.activeSelf);
        // Completing the level is expected to bring the static part counter back to zero.
        Assert.Equal(0, DraggableB.ObsCount);
    }

    [Fact]
    public void FadingImage_FadesItsOwnMaterialOutAndIn()
    {
        var fading = Obj("Untagged", typeof(Image), typeof(FadingImage)).GetComponent<FadingImage>();
        fading.FadeRate = 5f;
        var other = Obj("Untagged", typeof(Image)).GetComponent<Image>();
        // Both images hold the same material, so the unchanged alpha on the other image shows the
        // fade must act on a material of its own.
        fading.GetComponent<Image>().material = other.material = new Material();
        Run(0.1f);
        fading.FadeOut();
        Run(3f);
        Near(0f, fading.GetComponent<Image>().material.color.a, 0.001f);
        Assert.Equal(1f, other.material.color.a);
        fading.FadeIn();
        Run(3f);
        Near(1f, fading.GetComponent<Image>().material.color.a, 0.001f);
    }

    [Fact]
    public void PingPong_MovesFromMinimumToMaximumInTwoSecondsAndBack()
    {
        var mover = Obj().AddComponent<Example>();
        // Expected positions: x near 0 after one second, near 1 after two and near -1 after four,
        // with a looser tolerance on the last check.
        Run(1f);
        Near(0f, mover.transform.position.x, 0.03f);
        Run(1f);
        Near(1f, mover.transform.position.x, 0.03f);
        Run(2f);
        Near(-1f, mover.transform.position.x, 0.05f);
    }
}
