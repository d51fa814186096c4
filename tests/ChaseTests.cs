/*
 * Drives the chase scene frame by frame and checks joystick flight, the distance label and
 * tutorial steps, the fuel bar that fills near the car, the countdown timer, the range warning and
 * the fail sequence. The constructor builds the scene. Tests then move the helicopter with Place
 * or Drag, advance time with Run and read named objects, and the level-ending tests share
 * AssertLevelEnded.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnitySampleAssets.CrossPlatformInput;
using Xunit;

/// <summary>
/// The chase in level one's scene: the helicopter at the centre, the car 300 units ahead.
/// </summary>
public class ChaseTests : SceneTest
{
    readonly Transform helicopter;
    readonly GameObject car;
    readonly store pack;
    readonly Joystick joystick;

    public ChaseTests()
    {
        // One 0.1 s frame runs before the lookups; the car is found as "Ferrari 360(Clone)", so it
        // is an instantiated copy.
        ChaseScene.Build();
        Host.Frame(0.1f);
        helicopter = GameObject.Find("Helicopter").transform;
        car = GameObject.Find("Ferrari 360(Clone)");
        pack = GameObject.Find("newPack").GetComponent<store>();
        joystick = GameObject.Find("Joystick").GetComponent<Joystick>();
    }

    void Drag(float x, float y)
    {
        // Offsets are added to the point (150, 150), so Drag(0, 100) drags straight up by 100 and
        // Drag(100, 0) drags right by 100.
        joystick.OnDrag(new PointerEventData { position = new Vector2(150 + x, 150 + y) });
    }

    void Place(float z)
    {
        // Sets z only, so x and y go back to 0; with the car 300 ahead at the start, Place(z)
        // leaves a gap of 300 − z.
        helicopter.position = new Vector3(0, 0, z);
    }

    static string Label(string name)
    {
        return GameObject.Find(name).GetComponent<Text>().text;
    }

    static T Script<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    // Nothing of the game's screen is left while the end panel shows.
    void AssertLevelEnded(GameObject panel)
    {
        Assert.Equal(0, Time.timeScale);
        Assert.True(panel.active);
        Assert.False(pack.ingame.active);
        Assert.Null(GameObject.Find("FUELBAR"));
        Assert.Null(GameObject.Find("COP"));
        Assert.True(Script<ObjectRevealer>("iaso").iaso.active);
    }

    [Fact]
    public void TheJoystickFliesAndTurnsTheHelicopterAndLettingGoStopsIt()
    {
        Assert.True(CrossPlatformInputManager.AxisExists("Horizontal") && CrossPlatformInputManager.AxisExists("Vertical"));
        Drag(0, 100);
        Run(1);
        // One second of full forward drag is expected to carry the helicopter 25 to 30 units along
        // z.
        Assert.InRange(helicopter.position.z, 25, 30);

        Drag(100, 0);
        Run(1);
        Assert.True(helicopter.forward.x > 0.5f);

        joystick.OnPointerUp(new PointerEventData());
        // 0.2 s after release is left to settle; from then on neither position nor rotation may
        // change.
        Run(0.2f);
        Vector3 stopped = helicopter.position;
        Quaternion heading = helicopter.rotation;
        Run(1);
        Assert.Equal(stopped, helicopter.position);
        Assert.Equal(heading, helicopter.rotation);

        // Switching the joystick off must remove both virtual axes from
        // CrossPlatformInputManager's table.
        joystick.gameObject.active = false;
        Assert.False(CrossPlatformInputManager.AxisExists("Horizontal") || CrossPlatformInputManager.AxisExists("Vertical"));
    }

    [Fact]
    public void OutsideJoystickModeTheKnobClimbsAndDescends()
    {
        joystick.IsJoystickMode = false;
        Drag(0, 100);
        Run(1);
        Assert.True(helicopter.position.y > 5);

        // Letting go switches climbing off, so descending is not cancelled by it.
        joystick.OnPointerUp(new PointerEventData());
        Run(0.2f);
        float height = helicopter.position.y;
        Drag(0, -100);
        Run(0.5f);
        Assert.True(helicopter.position.y < height);
        Assert.Equal(0, helicopter.position.z);
    }

    [Fact]
    public void TheLabelShowsTheDistanceLessSeventyFiveAndTheTutorialMovesToStepTwo()
    {
        Run(1);
        Assert.True(Script<showa>("HIDE").obj.active);
        // At z 100 the gap is 200 and the label shows 200 − 75 = 125; at z 200 it shows 100 − 75 =
        // 25, and the tutorial moves from step one to step two.
        Place(100);
        Run(0.2f);
        Assert.Equal("125 M", Label("distance"));
        Assert.True(Script<distance>("distance").StepOneObject.active);

        Place(200);
        Run(0.2f);
        Assert.Equal("25 M", Label("distance"));
        Assert.False(Script<distance>("distance").StepOneObject.active);
        Assert.True(Script<distance>("distance").StepTwoObject.active);
    }

    [Fact]
    public void AtSeventyFiveOrLessTheLabelClearsAndStepTwoHides()
    {
        Run(1);
        // At z 225 the gap is exactly 75, and the label is empty rather than "0 M".
        Place(225);
        Run(0.2f);
        Assert.Equal(string.Empty, Label("distance"));
        Assert.False(Script<distance>("distance").StepTwoObject.active);
    }

    [Fact]
    public void StayingCloseFillsTheBarAndWinsTheLevel()
    {
        // Ten units from the car, the bar fills at 275 / 10 = 27.5 percent a second, so six
        // seconds is more than enough to win.
        Place(290);
        Run(6);
        Assert.True(FuelFill.win);
        Assert.False(car.active);
        Assert.True(Script<StalknoWin>("StalknoWin").anima.active);
        Assert.Null(GameObject.Find("FUELBAR"));
        Assert.False(pack.complete.active);

        // The complete panel appears only after a further delay, and the static win flag is
        // cleared by then.
        Run(2.1f);
        Assert.True(pack.complete.active);
        Assert.True(Script<ObjectRevealer>("iaso").iaso.active);
        Assert.False(FuelFill.win);
    }

    [Fact]
    public void TheBarFillsAtTwoHundredSeventyFiveOverTheDistancePercentASecond()
    {
        Run(1);
        // At z 245 the gap is 55, so the rate is 275 / 55 = 5 percent a second and two seconds add
        // 10; the bar's pixel width is that percentage of max.
        Place(245);
        Host.Frame(0.1f);
        FuelFill fill = Script<FuelFill>("FUELBAR");
        float before = fill.sized;
        Run(2);
        Assert.Equal(before + 10, fill.sized, 0.2f);
        Assert.Equal(fill.sized * fill.max / 100, fill.flot.guiTexture.pixelInset.width, fill.max / 100);
    }

    [Fact]
    public void TheTimerCountsDownSizesItsBarAndEndsTheLevelAtZero()
    {
        timer clock = Script<timer>("timer");
        // 60 half-second frames: the expected label and half-width bar mean a 60-second clock with
        // 30 left; 62 more frames run it past zero.
        Run(30, 0.5f);
        Assert.Equal("Time left: 30", Label("timer"));
        Assert.Equal(clock.max / 2, clock.fuel_.pixelInset.width, clock.max / 100);

        Run(31, 0.5f);
        AssertLevelEnded(pack.timed);
        Assert.False(car.active);
        Assert.Null(GameObject.Find("Spotlight"));
    }

    [Fact]
    public void TheTimeBarTurnsRedUnderAQuarter()
    {
        timer clock = Script<timer>("timer");
        // Math.Round(44.8 / 0.5) gives 90 frames, or 45 s, leaving exactly 15 of 60, a quarter, so
        // the bar is not yet red; two more frames leave 14 and it turns red.
        Run(44.8f, 0.5f);
        Assert.NotEqual(Color.red, clock.fuel_.color);
        Run(1, 0.5f);
        Assert.Equal(Color.red, clock.fuel_.color);
    }

    [Fact]
    public void BeyondSevenHundredUnitsTheWarningCountsDownAndEndsTheLevel()
    {
        // 701 is just past the 700 limit; the warning starts at 10, and ten seconds later the
        // level is lost.
        Place(701);
        Run(0.2f);
        Assert.True(pack.warntext.active);
        Assert.Equal("10", pack.warntime.GetComponent<Text>().text);

        Run(10);
        AssertLevelEnded(pack.fail);
        Assert.False(car.active);
    }

    [Fact]
    public void ExactlySevenHundredUnitsIsInsideAndLeavingAgainRestartsTheCountdown()
    {
        Place(700);
        Run(0.2f);
        Assert.False(pack.warntime.active);

        Place(701);
        Run(5);
        // Back inside for a moment, then out again: only the 0.2 s since leaving again should be
        // taken off, not the 5 s spent outside before.
        Place(0);
        Run(0.2f);
        Place(701);
        Run(0.2f);
        Assert.InRange(pack.warntime.GetComponent<warningtime>().RemainingTime, 9.7f, 10);
    }

    [Fact]
    public void TheFailSequenceEndsTheLevelTwoSecondsAfterStart()
    {
        GameObject controls = new GameObject("Player Relative Controls");
        GameObject sequence = ChaseScene.Make("fail sequence", typeof(FailSequence));
        FailSequence fail = sequence.GetComponent<FailSequence>();
        fail.bullet = GameObject.Find("bullet").GetComponent<Rigidbody>();
        fail.startPoint = helicopter;
        fail.ingame3 = new GameObject("ingame3 of the fail");
        sequence.active = true;
        // 19 frames, or 1.9 s, are not enough to end the level; two more frames reach 2.1 s.
        Run(1.9f);
        Assert.False(pack.fail.active);

        Run(0.2f);
        AssertLevelEnded(pack.fail);
        Assert.Null(GameObject.Find("Player Relative Controls"));
        Assert.False(helicopter.Find("Body").GetComponent<AudioSource>().enabled);
    }
}
