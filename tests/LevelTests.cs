/*
 * Level scripts are exercised by building bare objects, wiring their references, sending tagged
 * trigger messages through Touch and advancing simulated time with Run. The tests then check
 * active flags, animator triggers, positions and static fields. The saved level in
 * Preferences.Instance.Level picks which branch a script takes, so several tests set it first.
 * Static counters are preset to nonzero values and checked back at zero after completion. Timed
 * steps are bracketed by one assertion just before the expected moment and one just after it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The level scripts: environments, guide arrow, traffic, parking bays, walls, lifts and result screens.</summary>
public class LevelTests : SceneTest
{
    [Fact]
    public void LevelEnvironment_OnlyTheSavedLevelIsOnAndIndexZeroKeepsItsState()
    {
        // Level 3 should switch on index 3, so that entry is turned off first; the check then
        // proves the controller turns it on rather than finding it on.
        Preferences.Instance.Level = 3;
        var controller = Obj().AddComponent<AllLevelEnvController>();
        controller.EnvironmentSelection = Objs(6);
        controller.EnvironmentSelection[3].SetActive(false);
        Run(Time.fixedDeltaTime);
        // Index 0 stays on as created while 1, 2, 4 and 5 go off.
        Assert.Equal(new[] { true, false, false, true, false, false }, Active(controller.EnvironmentSelection));
    }

    /// <summary>
    /// The two markers lie in different directions from the origin, at z 10 and x 10, so Faces can
    /// tell which one the arrow points at. The short Run lets both scripts start before any trigger
    /// arrives.
    /// </summary>
    ArrowControll Arrow(out CheckPointsTrigger checkpoint)
    {
        var arrow = Obj().AddComponent<ArrowControll>();
        arrow.Parking = Objs(2);
        arrow.Parking[0].transform.position = new Vector3(0f, 0f, 10f);
        arrow.Parking[1].transform.position = new Vector3(10f, 0f, 0f);
        checkpoint = Obj().AddComponent<CheckPointsTrigger>();
        Run(0.04f);
        return arrow;
    }

    [Fact]
    public void GuideArrow_ATruckPassingACheckpointMovesItToTheNextMarker()
    {
        var arrow = Arrow(out var checkpoint);
        Assert.Equal(new[] { true, false }, Active(arrow.Parking));
        Faces(arrow.transform, arrow.Parking[0].transform);
        Touch(checkpoint, "OnTriggerEnter", "Truck");
        Run(0.04f);
        Assert.Equal(new[] { false, true }, Active(arrow.Parking));
        Faces(arrow.transform, arrow.Parking[1].transform);
    }

    [Fact]
    public void GuideArrow_OtherTagsMoveNothingAndPastTheLastMarkerAllAreOff()
    {
        var arrow = Arrow(out var checkpoint);
        Touch(checkpoint, "OnTriggerEnter", "Car");
        Run(0.04f);
        Assert.Equal(new[] { true, false }, Active(arrow.Parking));
        // Two Player touches step from marker 0 past marker 1, the last one, which leaves both off
        // instead of wrapping round.
        Touch(checkpoint, "OnTriggerEnter", "Player", "Player");
        Run(0.04f);
        Assert.Equal(new[] { false, false }, Active(arrow.Parking));
    }

    [Fact]
    public void TrafficCar_DrivesToEachPointInTurnAndStartsOverAfterTheLast()
    {
        var car = Wire<AICarsControll>();
        // Each point needs a BoxCollider and the Point tag, because the test reads each collider's
        // enabled flag.
        car.Points = Objs(4, typeof(BoxCollider));
        car.Points.ToList().ForEach(p => p.tag = "Point");
        car.Points[1].transform.position = new Vector3(0f, 0f, 100f);
        car.Points[2].transform.position = new Vector3(100f, 0f, 5f);
        car.Points[3].transform.position = new Vector3(-100f, 0f, 5f);
        Run(1f);
        Faces(car.Vehicle.transform, car.Points[1].transform);
        // One second of driving toward point 1, which sits at z 100, leaves the car near z 5.
        Near(5f, car.Vehicle.transform.position.z);
        foreach (int next in new[] { 2, 3, 1 })
        {
            // Leaving point next-1 sends the car on to point next. Leaving point 3, the last,
            // sends it back to point 1, not to point 0.
            car.gameObject.SendMessage("OnTriggerExit", car.Points[next == 1 ? 3 : next - 1].GetComponent<BoxCollider>());
            Faces(car.Vehicle.transform, car.Points[next].transform);
            // Passed points lose their colliders while point 0 keeps its own. Heading for point 2
            // gives true, false, true, true, and heading for point 3 gives true, false, false,
            // true. After wrapping to point 1 all four are on again.
            Assert.Equal(car.Points.Select((p, i) => next == 1 || i == 0 || i >= next), car.Points.Select(p => p.GetComponent<BoxCollider>().enabled));
        }
    }

    Parking DrillingSite()
    {
        Manager();
        var parking = Wire<Parking>();
        // The drill parts start off so the assertions after parking prove the site switches them
        // on.
        parking.DrillMachine.SetActive(false);
        parking.DrillControll.SetActive(false);
        parking.DrillAudio.gameObject.SetActive(false);
        Run(0.1f);
        return parking;
    }

    [Fact]
    public void DrillingSite_EightTyresStartTheDrillAndFourPillarsCompleteTheLevel()
    {
        var parking = DrillingSite();
        var pillars = Enumerable.Range(0, 4).Select(_ => Wire<PipeAnimation>(typeof(BoxCollider))).ToArray();
        pillars.ToList().ForEach(p => p.Sphere.AddComponent<MeshRenderer>());
        // The four tyres sent twice make eight entries, the number that starts the drill.
        Touch(parking, "OnTriggerEnter", Tyres.Concat(Tyres).ToArray());
        Run(0.1f);
        Assert.True(parking.ParkingImage.gameObject.activeSelf);
        Assert.Equal(new[] { "FadeImageStart" }, parking.ParkingImage.GetComponent<Animator>().triggers);
        Assert.True(parking.DrillMachine.activeSelf && parking.DrillControll.activeSelf && parking.DummyTruck.activeSelf);
        Assert.True(parking.DrillAudio.gameObject.activeSelf && parking.DrillAudio.isPlaying);
        Assert.False(parking.LoaderTruck.activeSelf);
        Run(2.5f);
        Assert.False(parking.ParkingImage.gameObject.activeSelf);

        foreach (var pillar in pillars)
        {
            // A Drill entering a pillar starts its particles. The Drill leaving stops them, hides
            // the sphere, disables the pillar's collider and sets PipeUpStart.
            Touch(pillar, "OnTriggerEnter", "Drill");
            Assert.True(pillar.DrillParticle.isPlaying);
            Touch(pillar, "OnTriggerExit", "Drill");
            Assert.False(pillar.DrillParticle.isPlaying || pillar.Sphere.GetComponent<MeshRenderer>().enabled || pillar.GetComponent<BoxCollider>().enabled);
            Assert.Contains("PipeUpStart", pillar.Pipe.GetComponent<Animator>().triggers);
        }
        var panel = Object.FindObjectOfType<GameManager>().LevelCompletePanel;
        // The panel is still hidden 1.4 s after the fourth pillar and shown by 1.6 s.
        Run(1.4f);
        Assert.False(panel.activeSelf);
        Run(0.2f);
        Assert.True(panel.activeSelf);
        AssertCompletesOnce(panel);
    }

    [Fact]
    public void DrillingSite_ATyreLeavingTakesItsCountAway()
    {
        var parking = DrillingSite();
        Touch(parking, "OnTriggerEnter", Tyres.Concat(Tyres).ToArray());
        // The exit comes before any Run, so the site sees seven tyres at its next update and
        // leaves the drill off. One more entry brings the count back to eight and the drill on.
        Touch(parking, "OnTriggerExit", "tyre1");
        Run(0.1f);
        Assert.False(parking.DrillMachine.activeSelf);
        Touch(parking, "OnTriggerEnter", "tyre1");
        Run(0.1f);
        Assert.True(parking.DrillMachine.activeSelf);
    }

    [Fact]
    public void Level4Walls_WallsStepAndTheFourthSlabCompletesTheLevel()
    {
        Preferences.Instance.Level = 4;
        // The counters start at 2 so the final check shows completion resets them to 0.
        WallTrigger.count = WallTrigger.CountDeActive = 2;
        var panel = Manager().LevelCompletePanel;
        var trigger = Obj().AddComponent<WallTrigger>();
        WireWalls(trigger);
        var camera = Obj("Untagged", typeof(Animator));
        var rccCamera = Obj();
        var slabs = Enumerable.Range(0, 5).Select(_ => Obj().AddComponent<HookChildWallSc>()).ToArray();
        slabs.ToList().ForEach(s => (s.CameraObj, s.RccCamera) = (camera, rccCamera));
        var hook = Obj("Hook", typeof(BoxCollider));
        Run(0.1f);
        AssertWallStep(trigger, 0);
        // Slab 0 enters the hook's trigger. Moving the hook to y 5 with no Run in between carries
        // the slab to y 5 at once.
        slabs[0].gameObject.SendMessage("OnTriggerEnter", hook.GetComponent<BoxCollider>());
        hook.transform.position = new Vector3(0f, 5f, 0f);
        Near(5f, slabs[0].transform.position.y, 0.0001f);

        // Each placement takes a Wall touch on the trigger and a Dummy touch on the current slab.
        // The wall step then advances by one and the slab goes inactive. The animated camera comes
        // on only with the fourth placement, when the driving camera goes off.
        for (int placed = 1; placed <= 4; placed++)
        {
            Assert.True(rccCamera.activeSelf);
            Touch(trigger, "OnTriggerEnter", "Wall");
            Touch(slabs[placed - 1], "OnTriggerEnter", "Dummy");
            Run(0.1f);
            AssertWallStep(trigger, placed);
            Assert.Equal(placed == 4, camera.activeSelf);
            Assert.False(slabs[placed - 1].gameObject.activeSelf);
        }
        Assert.False(rccCamera.activeSelf);
        Assert.Equal(new[] { "CameraMoveStart" }, camera.GetComponent<Animator>().triggers);
        AssertStepsStopAtTheLastWall(trigger);
        // The panel appears between 5.3 and 5.6 s after the fourth slab.
        Run(5.2f);
        Assert.False(panel.activeSelf);
        Run(0.3f);
        Assert.True(panel.activeSelf);
        Assert.Equal((0, 0), (WallTrigger.count, WallTrigger.CountDeActive));
    }

    [Fact]
    public void Level4Walls_InAnotherLevelTheWallsAreLeftAlone()
    {
        // In level 3 a Wall touch changes nothing: the original walls stay off and the cube
        // colliders stay on.
        Preferences.Instance.Level = 3;
        var trigger = Obj().AddComponent<WallTrigger>();
        WireWalls(trigger);
        Touch(trigger, "OnTriggerEnter", "Wall");
        Run(0.1f);
        Assert.All(trigger.WallsOrigionall, wall => Assert.False(wall.activeSelf));
        Assert.All(trigger.CubeColliders, cube => Assert.True(cube.activeSelf));
    }

    ParkingLev5 Level5Parking()
    {
        // The count starts at 3, and the truck gets a Rigidbody so the freeze can be checked.
        // Crane control and crane camera start off so the hand-over is visible.
        ParkingLev5.count = 3;
        var parking = Wire<ParkingLev5>();
        parking.Truck.AddComponent<Rigidbody>();
        parking.TowerCraneCntrl.SetActive(false);
        parking.CrainCamObj.SetActive(false);
        Run(0.1f);
        Touch(parking, "OnTriggerEnter", Tyres.Concat(Tyres).ToArray());
        Run(0.1f);
        return parking;
    }

    [Fact]
    public void Level5_TheTruckHandsOverToTheCraneAndTheFourthSlabCompletesTheLevel()
    {
        Preferences.Instance.Level = 5;
        WallTriggerLev5.count = WallTriggerLev5.CountDeActive = 2;
        var manager = Manager();
        var trigger = Obj().AddComponent<WallTriggerLev5>();
        WireWalls(trigger);
        var camera = Obj("Untagged", typeof(Animator));
        var slabs = Enumerable.Range(0, 4).Select(_ => Obj().AddComponent<HookChildLev5>()).ToArray();
        slabs.ToList().ForEach(s => s.CameraObj = camera);
        var loader = Obj().AddComponent<LoaderGameOver>();
        var parking = Level5Parking();
        // Parking turns off truck cameras, truck control and driving control, and turns on crane
        // control, crane camera and the fade image. It also freezes the truck's Rigidbody.
        Assert.False(parking.TruckCameras.activeSelf || parking.TruckControll.activeSelf || parking.RccControll.activeSelf);
        Assert.True(parking.TowerCraneCntrl.activeSelf && parking.CrainCamObj.activeSelf && parking.ParkingImage.gameObject.activeSelf);
        Assert.Equal(RigidbodyConstraints.FreezeAll, parking.Truck.GetComponent<Rigidbody>().constraints);
        Assert.Equal(new[] { "FadeImageStart" }, parking.ParkingImage.GetComponent<Animator>().triggers);
        // OrbitCamChk is still false just after parking and true 2 s later.
        Assert.False(ParkingLev5.OrbitCamChk);
        Run(2f);
        Assert.True(ParkingLev5.OrbitCamChk);

        for (int placed = 1; placed <= 4; placed++)
        {
            Touch(trigger, "OnTriggerEnter", "Wall");
            Touch(slabs[placed - 1], "OnTriggerEnter", "Dummy");
            Run(0.1f);
            AssertWallStep(trigger, placed);
            Assert.Equal(placed == 4, camera.activeSelf);
        }
        Assert.Contains("CameraMoveStart", camera.GetComponent<Animator>().triggers);
        AssertStepsStopAtTheLastWall(trigger);
        // The panel appears between 2.3 and 2.5 s after the fourth slab, and the level's static
        // state is back to zero and false.
        Run(2.2f);
        Assert.False(manager.LevelCompletePanel.activeSelf);
        Run(0.2f);
        Assert.True(manager.LevelCompletePanel.activeSelf);
        Assert.Equal((0, false, 0, 0), (ParkingLev5.count, ParkingLev5.SlabsOnOffChk, WallTriggerLev5.count, WallTriggerLev5.CountDeActive));

        Touch(loader, "OnTriggerEnter", "Load");
        Assert.True(manager.GameOverPanel.activeSelf);
    }

    [Fact]
    public void Level5_InAnotherLevelTheTruckIsNotHandedOver()
    {
        // Level 4 leaves the truck under its own control and never starts the crane.
        Preferences.Instance.Level = 4;
        var parking = Level5Parking();
        Assert.True(parking.TruckControll.activeSelf);
        Assert.False(parking.TowerCraneCntrl.activeSelf || ParkingLev5.SlabsOnOffChk);
    }

    [Fact]
    public void Level8_TheLiftRisesToTheFinishAndTheFifthSlabCompletesTheLevel()
    {
        Preferences.Instance.Level = 8;
        WallTriggerLev8.count = WallTriggerLev8.CountDeActive = 2;
        var panel = Manager().LevelCompletePanel;
        var lift = Wire<LiftControll>();
        lift.Speed = 0.02f;
        var trigger = Obj().AddComponent<WallTriggerLev8>();
        WireWalls(trigger);
        var camera = Obj("Untagged", typeof(Animator));
        var slabs = Enumerable.Range(0, 6).Select(_ => Obj().AddComponent<HookChildLev8>()).ToArray();
        slabs.ToList().ForEach(s => s.CameraObj = camera);
        Run(0.1f);
        Assert.False(lift.TowerCrainControll.activeSelf || lift.CrainOnOff.activeSelf);
        // After one second of rising the lift is at local y 0.5. LiftStop holds it there, and so
        // does a Finish touch made just after another LiftUpMethod. The Finish touch also hides
        // the lift button and truck camera and turns the crane on.
        lift.LiftUpMethod();
        Run(1f);
        Near(0.5f, lift.Lift.transform.localPosition.y, 0.001f);
        lift.LiftStop();
        Run(0.5f);
        Near(0.5f, lift.Lift.transform.localPosition.y, 0.001f);
        lift.LiftUpMethod();
        Touch(lift, "OnTriggerEnter", "Finish");
        Run(0.5f);
        Near(0.5f, lift.Lift.transform.localPosition.y, 0.001f);
        Assert.False(lift.LiftUpBtn.gameObject.activeSelf || lift.TruckCam.activeSelf);
        Assert.True(lift.TowerCrainControll.activeSelf && lift.CrainOnOff.activeSelf);

        // Five of the six slabs are placed, and the camera comes on only with the fifth.
        for (int placed = 1; placed <= 5; placed++)
        {
            Touch(trigger, "OnTriggerEnter", "Wall");
            Touch(slabs[placed - 1], "OnTriggerEnter", "Dummy");
            Run(0.1f);
            AssertWallStep(trigger, placed);
            Assert.Equal(placed == 5, camera.activeSelf);
        }
        Assert.Equal(new[] { "CameraMoveStart" }, camera.GetComponent<Animator>().triggers);
        AssertStepsStopAtTheLastWall(trigger);
        // The panel appears between 6.3 and 6.6 s after the fifth slab.
        Run(6.2f);
        Assert.False(panel.activeSelf);
        Run(0.3f);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void Level6_EachStopOpensTheWindowsAndTheNinthCompletesTheLevel()
    {
        var panel = Manager().LevelCompletePanel;
        var lift = Wire<LiftControll6>();
        lift.Windows = Objs(10, typeof(Animator));
        lift.WindowAnim = new Animator[10];
        lift.BuildingOn.SetActive(false);
        Run(0.1f);
        // One second of LiftUpMethod brings the lift to local y 0.1, where it stays through every
        // stop.
        lift.LiftUpMethod();
        Run(1f);
        Near(0.1f, lift.Lift.transform.localPosition.y, 0.0005f);

        // Each stop is a Player touch followed by a Stop marker. The marker is switched off, the
        // lift button made non-interactable and the animation button shown. Windows 0 through the
        // stop number are on, so stop 3 shows windows 0 to 3, and StartAnim is set on that window.
        for (int stop = 1; stop <= 9; stop++)
        {
            Touch(lift, "OnTriggerEnter", "Player");
            var marker = Obj("Stop", typeof(BoxCollider));
            lift.gameObject.SendMessage("OnTriggerEnter", marker.GetComponent<BoxCollider>());
            // Stop eight waits 3 s instead of 0.1 s and every check still holds, so waiting
            // neither turns the building on nor moves the lift.
            Run(stop == 8 ? 3f : 0.1f);
            Assert.False(lift.BuildingOn.activeSelf);
            Near(0.1f, lift.Lift.transform.localPosition.y, 0.0005f);
            Assert.False(marker.activeSelf || lift.LiftBtn.interactable);
            Assert.True(lift.AnimationBtn.gameObject.activeSelf);
            Assert.Equal(Enumerable.Range(0, 10).Select(i => i <= stop), Active(lift.Windows));
            Assert.Contains("StartAnim", lift.Windows[stop].GetComponent<Animator>().triggers);
            lift.LabourAnimationBtn();
            Assert.Contains("Move", lift.character.GetComponent<Animator>().triggers);
            Assert.True(lift.LiftBtn.interactable);
            Assert.False(lift.AnimationBtn.gameObject.activeSelf);
        }
        // Counting from the ninth stop, the building comes on between 2.4 and 2.6 s, with
        // BuildingOff off. The panel comes on between 7.4 and 7.6 s.
        Run(2.3f);
        Assert.False(lift.BuildingOn.activeSelf);
        Run(0.2f);
        Assert.True(lift.BuildingOn.activeSelf && lift.CameraObj.activeSelf);
        Assert.False(lift.BuildingOff.activeSelf);
        Run(4.8f);
        Assert.False(panel.activeSelf);
        Run(0.2f);
        Assert.True(panel.activeSelf);
        Assert.Equal(new[] { "CameraMoveStart" }, lift.CameraObj.GetComponent<Animator>().triggers);
    }

    [Fact]
    public void Level7_FourTyresInsideCompleteTheLevelTwoSecondsLater()
    {
        var panel = Manager().LevelCompletePanel;
        var bay = Obj().AddComponent<Park7Lev>();
        // Time.timeScale is zeroed before the bay starts. Even so, the panel is hidden 1.9 s after
        // the four tyres and shown by 2.1 s.
        Time.timeScale = 0f;
        Run(0.1f);
        Touch(bay, "OnTriggerEnter", Tyres);
        Run(1.9f);
        Assert.False(panel.activeSelf);
        Run(0.2f);
        Assert.True(panel.activeSelf);
        AssertCompletesOnce(panel);
    }

    [Fact]
    public void Level7_ATyreBackingOutFirstStopsIt()
    {
        var panel = Manager().LevelCompletePanel;
        var bay = Obj().AddComponent<Park7Lev>();
        Touch(bay, "OnTriggerEnter", Tyres);
        // tyre2 backs out before any Run, and the panel stays hidden through 3 s.
        Touch(bay, "OnTriggerExit", "tyre2");
        Run(3f);
        Assert.False(panel.activeSelf);
    }

    [Fact]
    public void ResultScreens_CubeCompletesAndStopsTimeMarioFails()
    {
        var trigger = Wire<Trigger>();
        // Trigger's start-up puts timeScale back to 1 and hides both screens. A cube touch shows
        // the complete screen and sets timeScale to 0, and a later Mario touch still shows the
        // failed screen.
        Time.timeScale = 0f;
        Run(0.1f);
        Assert.Equal(1f, Time.timeScale);
        Assert.False(trigger.levelcompl.gameObject.activeSelf || trigger.Levelfailed.gameObject.activeSelf);
        Touch(trigger, "OnTriggerEnter", "cube");
        Assert.True(trigger.levelcompl.gameObject.activeSelf);
        Assert.False(trigger.Levelfailed.gameObject.activeSelf);
        Assert.Equal(0f, Time.timeScale);
        Touch(trigger, "OnTriggerEnter", "Mario");
        Assert.True(trigger.Levelfailed.gameObject.activeSelf);
    }
}
