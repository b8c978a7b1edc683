/*
 * Machine scripts are driven through ControlFreak2 axes set with CF2Input.SetAxis or by calling
 * their button handlers. Time is then advanced, and the local angles, local x scales and positions
 * of the moving parts are checked. Speeds kept in named fields are pinned with Set so rates can be
 * read from elapsed time. Each machine is checked for its rate of movement and for the limits
 * where it stops.
 */
using System;
using System.Linq;
using ControlFreak2;
using UnityEngine;
using Xunit;

/// <summary>The vehicles: crane, driller, excavator, mixer, pump and the driving controls.</summary>
public class MachineTests : SceneTest
{
    /// <summary>
    /// Sets all four crane axes together; 0 releases a control.
    /// </summary>
    static void Axes(float boomUpDown, float rope, float sections, float cab)
    {
        CF2Input.SetAxis("BUD", boomUpDown);
        CF2Input.SetAxis("RID", rope);
        CF2Input.SetAxis("BID", sections);
        CF2Input.SetAxis("BRL", cab);
    }

    /// <summary>
    /// The boom starts at 350°, so both of its limits are in reach, and the panel starts off. A
    /// RayCast probe sits at y 10, one unit above the ground box added later.
    /// </summary>
    static CraCntrl Crane()
    {
        var crane = Wire<CraCntrl>();
        crane.boom.transform.localEulerAngles = new Vector3(0f, 0f, 350f);
        crane.CranPanel.SetActive(false);
        var probe = Obj().AddComponent<RayCast>();
        probe.transform.position = new Vector3(0f, 10f, 0f);
        return crane;
    }

    static float X(GameObject part) => part.transform.localScale.x;

    [Fact]
    public void Crane_AxesMoveTheBoomRopeSectionsCabAndHook()
    {
        var crane = Crane();
        var sections = new[] { crane.boomInce1, crane.boominc2, crane.boominc3, crane.boominc4 };
        crane.HookPosition.position = new Vector3(1f, 2f, 3f);
        // One second of full input turns the boom from 350° to 345° and grows piston and rope from
        // 1 to 1.05. It grows only the first section, turns the cab 15° and moves the hook to
        // HookPosition's z.
        Axes(1f, 1f, 1f, 1f);
        Run(1f);
        Assert.True(crane.CranPanel.activeSelf);
        Near(345f, crane.boom.transform.localEulerAngles.z, 0.05f);
        Near(1.05f, X(crane.piston), 0.001f);
        Near(1.05f, X(crane.rop), 0.001f);
        Assert.Equal(new[] { 1.05f, 1f, 1f, 1f }, sections.Select(s => (float)Math.Round(X(s), 3)));
        Near(15f, crane.cab.transform.localEulerAngles.y, 0.05f);
        Near(3f, crane.Hook.position.z, 0f);

        // With ground under the probe, 30 s of full rope input leave the rope at 1.05 while all
        // four sections reach 1.3.
        var ground = Obj("Untagged", typeof(BoxCollider));
        ground.transform.position = new Vector3(0f, 9f, 0f);
        Axes(0f, 1f, 1f, 0f);
        Run(30f);
        Near(1.05f, X(crane.rop), 0.002f);
        Assert.All(sections, s => Near(1.3f, X(s), 0.002f));

        // From a rope scale of 0.15, retracting stops at 0.1, and the sections return to 1.
        crane.rop.transform.localScale = new Vector3(0.15f, 1f, 1f);
        Axes(0f, -1f, -1f, 0f);
        Run(25f);
        Near(0.1f, X(crane.rop), 0.001f);
        Assert.All(sections, s => Near(1f, X(s), 0.002f));
    }

    [Fact]
    public void Crane_StopsAtTheEndsAndIgnoresAPartialAxis()
    {
        var crane = Crane();
        // Half deflection on every axis moves nothing.
        Axes(0.5f, 0.5f, 0.5f, 0.5f);
        Run(1f);
        Assert.Equal(new[] { 1f, 1f, 1f }, new[] { X(crane.rop), X(crane.boomInce1), X(crane.piston) });
        Near(350f, crane.boom.transform.localEulerAngles.z, 0.001f);
        Near(0f, crane.cab.transform.localEulerAngles.y, 0.001f);

        // At 5°/s, 7 s would take the boom from 350° to 315°, but it stops near 320°. Reversed for
        // 9 s it would pass 360°, yet it stops near 358°.
        Axes(1f, 0f, 0f, 0f);
        Run(7f);
        Assert.InRange(crane.boom.transform.localEulerAngles.z, 319.85f, 320f);
        Axes(-1f, 0f, 0f, 0f);
        Run(9f);
        Assert.InRange(crane.boom.transform.localEulerAngles.z, 358f, 358.15f);
    }

    [Fact]
    public void Driller_BitsSpinAndTheRodMovesEachWayToItsClamp()
    {
        var driller = Wire<DrillerControll>();
        driller.Driller = Objs(2);
        driller.speed = 20f;
        Set(driller, "RodSpeed", 0.1f);
        driller.Rod.transform.localPosition = new Vector3(0f, 0f, -0.7f);
        driller.CubePos.position = new Vector3(3f, 4f, 5f);
        Run(Time.fixedDeltaTime);
        // Two seconds down stop the rod at -0.58 from -0.7, with the cube held at CubePos's z. One
        // second up at 0.1 per second then brings it to -0.68, where DrillerStop holds it.
        driller.DrillDown();
        Run(2f);
        Near(-0.58f, driller.Rod.transform.localPosition.z, 0.0001f);
        Near(20.2f, driller.Driller[1].transform.localEulerAngles.z, 0.05f);
        Near(5f, driller.cube.position.z, 0f);
        driller.DrillerStop();
        driller.DrillUp();
        Run(1f);
        Near(-0.68f, driller.Rod.transform.localPosition.z, 0.001f);
        driller.DrillerStop();
        Run(1f);
        Near(-0.68f, driller.Rod.transform.localPosition.z, 0.001f);
        // Three more seconds up would reach -0.98, but the rod stops at -0.86.
        driller.DrillUp();
        Run(3f);
        Near(-0.86f, driller.Rod.transform.localPosition.z, 0.0001f);
    }

    static Excavator_Controller Excavator(out Transform cab, out Transform bucket, out Transform dipper, out Transform boom)
    {
        var excavator = Obj().AddComponent<Excavator_Controller>();
        cab = Obj("cab").transform;
        bucket = Obj("bucket").transform;
        dipper = Obj("dipper").transform;
        boom = Obj("boom").transform;
        Run(Time.fixedDeltaTime);
        return excavator;
    }

    [Fact]
    public void Excavator_EachButtonMovesItsPartAndTheStopHandlersStopIt()
    {
        var excavator = Excavator(out var cab, out var bucket, out var dipper, out var boom);
        cab.localEulerAngles = new Vector3(0f, 100f, 0f);
        bucket.localEulerAngles = new Vector3(20f, 0f, 0f);
        dipper.localEulerAngles = new Vector3(300f, 0f, 0f);
        boom.localEulerAngles = new Vector3(20f, 0f, 0f);
        Func<Transform, float> x = t => t.localEulerAngles.x;
        // Each entry pairs a button with its stop handler, the angle it drives and the change
        // expected in 0.4 s. A 6° change means 15°/s for cab, dipper and boom, and 10° means 25°/s
        // for the bucket. cab_move_up stops the cab and lowering dipper, and cab_move_up1 stops
        // the raising dipper and the boom.
        var buttons = new (Action press, Action stop, Func<float> angle, float change)[]
        {
            (excavator.cab_move_left, excavator.cab_move_up, () => cab.localEulerAngles.y, 6f),
            (excavator.cab_move_Right, excavator.cab_move_up, () => cab.localEulerAngles.y, -6f),
            (excavator.Bucket_Move_Up, excavator.bucket_up, () => x(bucket), 10f),
            (excavator.Bucket_Move_Down, excavator.bucket_up, () => x(bucket), -10f),
            (excavator.Dipper_Move_Down, excavator.cab_move_up, () => x(dipper), 6f),
            (excavator.Dipper_Move_Up, excavator.cab_move_up1, () => x(dipper), -6f),
            (excavator.Boom_Move_Up, excavator.cab_move_up1, () => x(boom), -6f),
            (excavator.Boom_Move_Down, excavator.cab_move_up1, () => x(boom), 6f),
        };
        foreach (var (press, stop, angle, change) in buttons)
        {
            float before = angle();
            press();
            Run(0.4f);
            Near(before + change, angle(), 0.05f);
            stop();
            Run(0.2f);
            Near(before + change, angle(), 0.05f);
        }

        // With the rigidbody moving at 2 along z, the belt's texture offset tracks Time.time times
        // 2.
        var belt = Wire<ExcavatorBeltMoving>(typeof(MeshRenderer));
        belt.rccRB.velocity = new Vector3(0f, 0f, 2f);
        Run(1f);
        Near(Time.time * 2f, belt.GetComponent<MeshRenderer>().material.mainTextureOffset.x, 0.001f);
    }

    [Fact]
    public void Excavator_PartsStopAtTheEndsOfTheirRanges()
    {
        var excavator = Excavator(out _, out var bucket, out var dipper, out var boom);
        // Each run presses for 2 s, far more than needed. At 25°/s the bucket would travel 50°
        // from 60°, but it stops between 70° and 70.6°.
        var runs = new (Action press, Transform part, float from, float low, float high)[]
        {
            (excavator.Bucket_Move_Up, bucket, 60f, 70f, 70.6f),
            (excavator.Bucket_Move_Down, bucket, 10f, 0.4f, 1f),
            (excavator.Dipper_Move_Down, dipper, 340f, 350f, 350.4f),
            (excavator.Dipper_Move_Up, dipper, 310f, 298.6f, 299f),
            (excavator.Boom_Move_Up, boom, 10f, 1.6f, 2f),
            (excavator.Boom_Move_Down, boom, 20f, 25f, 25.4f),
        };
        foreach (var (press, part, from, low, high) in runs)
        {
            part.localEulerAngles = new Vector3(from, 0f, 0f);
            press();
            Run(2f);
            Assert.InRange(part.localEulerAngles.x, low, high);
        }
    }

    [Fact]
    public void MixerAndSpray_FourTyresParkTheMixerAndTheSprayFillsTheBar()
    {
        Manager();
        var mixer = Wire<ParkingMixer>(typeof(BoxCollider));
        Set(mixer, "DrumSpeed", 100f);
        mixer.MixtureObj.AddComponent<Rigidbody>();
        mixer.MixtureLocation.position = new Vector3(5f, 0f, 5f);
        mixer.MixtureLocation.localEulerAngles = new Vector3(0f, 90f, 0f);
        var truckDrum = Wire<MixerControll>();
        Set(truckDrum, "DrumSpeed", 100f);
        var roof = Wire<RoofUpCollisionLev3>();
        Run(1f);
        Near(5f, mixer.Drum.transform.localEulerAngles.x, 0.05f);
        Near(5f, truckDrum.Drum.transform.localEulerAngles.x, 0.05f);
        Assert.False(mixer.UiPanel.activeSelf || mixer.SprayFillBtn.gameObject.activeSelf || mixer.DummyDrum.activeSelf);

        // Four tyres move the mixture to MixtureLocation's x and 90° yaw and freeze it. Driving
        // buttons, drum and the parking collider go off, and the spray UI, dummy drum and fade
        // come on.
        Touch(mixer, "OnTriggerEnter", Tyres);
        Run(0.1f);
        Near(5f, mixer.MixtureObj.transform.position.x, 0.0001f);
        Near(90f, mixer.MixtureObj.transform.localEulerAngles.y, 0.01f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, mixer.MixtureObj.GetComponent<Rigidbody>().constraints);
        Assert.False(mixer.RccControllButtons.activeSelf || mixer.Drum.activeSelf || mixer.GetComponent<BoxCollider>().enabled);
        Assert.True(mixer.UiPanel.activeSelf && mixer.SprayFillBtn.gameObject.activeSelf && mixer.DummyDrum.activeSelf);
        Assert.True(mixer.FadeImage.gameObject.activeSelf);
        Assert.Contains("FadeImageStart", mixer.FadeImage.GetComponent<Animator>().triggers);
        Run(2f);
        Assert.False(mixer.FadeImage.gameObject.activeSelf);

        mixer.SprayBtn();
        Assert.True(mixer.ParticleSpray.isPlaying);
        // One spray hit reads 2/326 after 1.1 s and lifts the base floor above 0.
        roof.gameObject.SendMessage("OnParticleCollision", mixer.ParticleSpray.gameObject);
        Run(1.1f);
        Near(2f / 326f, roof.InnerBar.fillAmount, 1e-6f);
        Assert.True(roof.BaseFloor.transform.localPosition.y > 0f);
    }

    [Fact]
    public void Spray_OnlyAFullBarCompletesTheLevel()
    {
        var panel = Manager().LevelCompletePanel;
        var roof = Wire<RoofUpCollisionLev3>();
        Run(0.1f);
        // 324 hits read 325/326, one step above the hit count, as one hit read 2/326 above. The
        // next hit fills the bar and completes the level, and a further hit does not complete it
        // again.
        for (int hit = 0; hit < 324; hit++)
        {
            roof.gameObject.SendMessage("OnParticleCollision", roof.gameObject);
        }
        Run(1.1f);
        Near(325f / 326f, roof.InnerBar.fillAmount, 1e-6f);
        Assert.False(panel.activeSelf);
        roof.gameObject.SendMessage("OnParticleCollision", roof.gameObject);
        Run(1.1f);
        Assert.Equal(1f, roof.InnerBar.fillAmount);
        Assert.True(panel.activeSelf);
        roof.gameObject.SendMessage("OnParticleCollision", roof.gameObject);
        AssertCompletesOnce(panel);
    }

    [Fact]
    public void Pump_FourTyresParkTheMixerAndTheRealPumpTakesOver()
    {
        var pump = Wire<ParkingScript>();
        pump.Mixer.AddComponent<RCC_CarControllerV3>();
        pump.Mixer.AddComponent<Rigidbody>();
        pump.ParkingArea.AddComponent<BoxCollider>();
        pump.ParkingFade.gameObject.tag = "Fade";
        pump.MixerLocation.position = new Vector3(2f, 0f, 3f);
        pump.ParticleCamInMixture.SetActive(false);
        ParkingScript.Count = 3;
        Run(0.1f);
        Assert.False(pump.Pump.activeSelf || pump.PumpControll.activeSelf || pump.PumpJoyStick.activeSelf || pump.Drum2.activeSelf);
        Assert.True(pump.DummyPump.activeSelf);

        // Four tyres move the mixer to MixerLocation's z, freeze it and mute its engine. They also
        // switch off driving control, its camera and the parking collider, and start the drum
        // particles and fade.
        Touch(pump, "OnTriggerEnter", Tyres);
        Run(0.1f);
        Near(3f, pump.Mixer.transform.position.z, 0f);
        Assert.Equal(RigidbodyConstraints.FreezeAll, pump.Mixer.GetComponent<Rigidbody>().constraints);
        Assert.Equal(0f, pump.Mixer.GetComponent<RCC_CarControllerV3>().maxEngineSoundVolume);
        Assert.False(pump.RccControll.activeSelf || pump.RcCam.activeSelf || pump.ParkingArea.GetComponent<BoxCollider>().enabled);
        Assert.True(pump.DrumParticle.isPlaying && pump.ParticleCamInMixture.activeSelf && pump.ParkingFade.gameObject.activeSelf);
        Assert.Equal(new[] { "FadeImageStart" }, pump.ParkingFade.GetComponent<Animator>().triggers);
        // The fade is gone by 3.6 s. By 8.6 s the real pump and its controls have replaced the
        // dummy and the drum particles have stopped.
        Run(3.5f);
        Assert.False(pump.ParkingFade.gameObject.activeSelf || pump.Fade2.activeSelf);
        Run(5f);
        Assert.True(pump.Pump.activeSelf && pump.PumpControll.activeSelf && pump.PumpJoyStick.activeSelf);
        Assert.False(pump.DummyPump.activeSelf || pump.DrumParticle.isPlaying);
        Run(2.5f);
        Assert.False(pump.Fade2.activeSelf);
    }

    [Fact]
    public void Pump_BoomUnfoldsInOrderTheCabinTurnsAndConcreteRaisesTheFloor()
    {
        var panel = Manager().LevelCompletePanel;
        var pump = Wire<PumpControll>();
        Set(pump, "speed", 10f);
        Set(pump, "CabinSpeed", 7f);
        pump.CabinRotate.localEulerAngles = new Vector3(0f, 180f, 0f);
        var segments = new[] { pump.Pump6, pump.Pump5, pump.Pump4, pump.Pump3, pump.Pump2, pump.Pump1 };
        var look = Wire<LookAt>();
        look.Pump.transform.position = new Vector3(10f, 0f, 3f);
        // After one second only Pump6 has moved, to 15°, and the cabin has gone from 180° to 90°.
        CF2Input.SetAxis("PUD", 1f);
        CF2Input.SetAxis("PRL", 1f);
        Run(1f);
        Faces(look.Cam.transform, look.Pump.transform);
        Near(15f, pump.Pump6.localEulerAngles.z, 0.05f);
        Assert.All(segments.Skip(1), s => Assert.Equal(0f, s.localEulerAngles.z));
        Near(90f, pump.CabinRotate.localEulerAngles.y, 0.01f);
        // Sixty seconds leave each segment at its own stop, from 90° for Pump6 to 180° for Pump1.
        // Reversing for 15 s folds all back within 2° of zero and turns the cabin to 270°.
        Run(60f);
        Assert.Equal(new[] { 90f, 100f, 210f, 110f, 120f, 180f }, segments.Select(s => (float)Math.Floor(s.localEulerAngles.z)));
        Near(90f, pump.CabinRotate.localEulerAngles.y, 0.01f);
        CF2Input.SetAxis("PUD", -1f);
        CF2Input.SetAxis("PRL", -1f);
        Run(15f);
        Assert.All(segments, s => Assert.InRange(s.localEulerAngles.z, 0f, 2f));
        Near(270f, pump.CabinRotate.localEulerAngles.y, 0.01f);
        pump.ParticleBtnMethod();
        Assert.True(pump.ParticleBtn.isPlaying);

        var roof = Wire<RoofUpCollision>();
        var floor = Obj().AddComponent<RoofCollision>();
        Run(Time.fixedDeltaTime);
        // One hit reads 1/336. After a Finish touch on the floor, one more hit brings amount to
        // 336 and the panel on.
        roof.gameObject.SendMessage("OnParticleCollision", pump.ParticleBtn.gameObject);
        Run(1.1f);
        Near(1f / 336f, roof.InnerBar.fillAmount, 1e-6f);
        Assert.True(roof.BaseFloor.transform.localPosition.y > 0f);
        Assert.False(panel.activeSelf);
        Touch(floor, "OnTriggerEnter", "Finish");
        roof.gameObject.SendMessage("OnParticleCollision", pump.ParticleBtn.gameObject);
        Run(1.1f);
        Assert.Equal(336, roof.amount);
        Assert.Equal(1f, roof.InnerBar.fillAmount);
        Assert.True(panel.activeSelf);
    }

    [Fact]
    public void DrivingControls_HiddenWhilePopupIsOpenAndAtStartOfLevel10()
    {
        var onOff = Wire<RccControllOnOff>();
        // The controls stay hidden while popup 0 is open and return once both popups are closed.
        onOff.PopUpsIn = Objs(2);
        onOff.PopUpsIn[1].SetActive(false);
        var off = Wire<RccOff>();
        Run(0.1f);
        Assert.False(onOff.RccControll.activeSelf || off.RccControll.activeSelf);
        onOff.PopUpsIn[0].SetActive(false);
        Run(0.1f);
        Assert.True(onOff.RccControll.activeSelf);
    }

    [Fact]
    public void RoadTexture_ScrollsForwardOnTheAcceleratorAndBackOnTheBrake()
    {
        var road = Obj("Untagged", typeof(MeshRenderer), typeof(TextureMove)).GetComponent<MeshRenderer>();
        // The accelerator alone takes the offset to 5 in one second. With the brake also set, the
        // next second goes from 5 to -10, 15 the other way.
        RCC_UIController.AccelratorChk = true;
        Run(1f);
        Near(5f, road.material.mainTextureOffset.x, 0.001f);
        RCC_UIController.BreakChk = true;
        Run(1f);
        Near(-10f, road.material.mainTextureOffset.x, 0.001f);
    }
}
