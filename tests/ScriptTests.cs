/*
 * Tests the small scene scripts one at a time, each on objects the test builds itself, pulling in
 * the chase scene only where a script needs its helicopter, car or newPack. Helpers share the
 * setup. Live makes an object with the given components, named after the last one, and switches it
 * on. Path and Model build car hierarchies with the renderers listed in meshes. Tagged makes a
 * tagged collider, and Enter delivers it to a script's OnTriggerEnter and then runs a frame.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using Type = System.Type;

/// <summary>
/// The keyboard knob, checkpoints, the guide arrow, the siren, the car
/// dressing, the tutorial hints, the music switch and the screen and camera helpers.
/// </summary>
public class ScriptTests : SceneTest
{
    /// <summary>
    /// Paths, relative to a car's root, of the renderers the car-dressing scripts are expected to
    /// hide.
    /// </summary>
    static readonly string[] meshes =
    {
        "WheelFR1/CamberTransform/Tire/Mesh3", "WheelFL2/CamberTransform/Tire/Mesh2", "WheelRL3/CamberTransform/Tire/Mesh4",
        "WheelRR4/CamberTransform/Tire/Mesh5", "Body/MainBody/Center/Ferrari_360/body1/Mesh1",
    };

    // An object with these components, switched on once they are all there.
    static GameObject Live(params Type[] components)
    {
        GameObject go = ChaseScene.Make(components.Last().Name, components);
        go.active = true;
        return go;
    }

    static Transform Path(GameObject root, string path)
    {
        Transform at = root.transform;
        // Each slash-separated name is looked up under the current transform and created through
        // ChaseScene.Child when it is missing, so the same path returns the same object on later
        // calls.
        foreach (string part in path.Split('/')) at = at.Find(part) ?? ChaseScene.Child(at.gameObject, part).transform;
        return at;
    }

    // A car model with the wheel and body meshes that the dressing scripts hide.
    static GameObject Model(string name)
    {
        GameObject car = new GameObject(name);
        foreach (string mesh in meshes) Path(car, mesh).gameObject.AddComponent<Renderer>();
        return car;
    }

    static bool MeshesShown(GameObject car)
    {
        // True if any one of the five renderers is still enabled, so false means all of them are
        // hidden.
        return meshes.Any(mesh => Path(car, mesh).GetComponent<Renderer>().enabled);
    }

    static Collider Tagged(string tag)
    {
        GameObject go = new GameObject("other");
        go.tag = tag;
        return go.AddComponent<Collider>();
    }

    [Fact]
    public void TheKeyboardKnobMovesByTheAxesWithinItsRadius()
    {
        GameObject knob = ChaseScene.Make("knob", typeof(RectTransform), typeof(Joystick1));
        knob.GetComponent<RectTransform>().anchoredPosition = new Vector2(10, 10);
        knob.GetComponent<Joystick1>().radius = 2;
        knob.active = true;
        Input.axes["Horizontal"] = 0.6f;
        Input.axes["Vertical"] = 0.8f;
        Run(0.3f);

        Vector2 at = knob.GetComponent<RectTransform>().anchoredPosition;
        // Radius 2 times the unit-length axes (0.6, 0.8) gives an offset of (1.2, 1.6) from (10,
        // 10); the result is the same after three frames, so the offset does not build up from
        // frame to frame.
        Assert.Equal(11.2f, at.x, 0.001f);
        Assert.Equal(11.6f, at.y, 0.001f);
    }

    static points Checkpoints(int prval)
    {
        ChaseScene.Build();
        GameObject guide = ChaseScene.Make("arrow", typeof(arrow));
        guide.GetComponent<arrow>().myTransform = guide.transform;
        guide.active = true;
        GameObject go = ChaseScene.Make("points", typeof(AudioSource), typeof(points));
        points route = go.GetComponent<points>();
        route.prval = prval;
        route.arrow = guide;
        route.end = new GameObject("end");
        // Fills the public fields way1 to way10 by reflection, each with a renderer for the colour
        // mark and a collider that is switched off once the checkpoint is passed.
        for (int i = 1; i <= 10; i++)
        {
            GameObject way = new GameObject("way" + i);
            way.AddComponent<Renderer>();
            way.AddComponent<Collider>();
            typeof(points).GetField("way" + i).SetValue(route, way);
        }
        go.active = true;
        Run(0.2f);
        return route;
    }

    static void Enter(Component target, string tag)
    {
        target.gameObject.SendMessage("OnTriggerEnter", Tagged(tag));
        Host.Frame(0.1f);
    }

    [Fact]
    public void CheckpointsAreCountedAndTheNextOneIsMarked()
    {
        points route = Checkpoints(10);
        Assert.Equal(coloro.bh, route.way1.renderer.material.color);
        Assert.False(route.end.active);

        // Progress starts at 1 with way1 marked coloro.bh and end hidden; an untagged collider
        // leaves progress at 1, while one tagged way moves the mark and the arrow target on to
        // way2 and disables way1's collider.
        Enter(route, "Untagged");
        Assert.Equal(1, route.progress);
        Enter(route, "way");
        Assert.Equal(2, route.progress);
        Assert.Equal(coloro.bh, route.way2.renderer.material.color);
        Assert.Equal(Color.white, route.way1.renderer.material.color);
        Assert.False(route.way1.collider.enabled);
        Assert.Same(route.way2.transform, route.arrow.GetComponent<arrow>().target);
    }

    [Fact]
    public void WithFewerCheckpointsTheEndShowsAfterTheLastUsedOne()
    {
        points route = Checkpoints(3);
        // With prval 3, way4 to way10 are inactive, and the third entry already shows end and
        // points the arrow at it.
        Assert.False(route.way4.active || route.way10.active);

        for (int i = 0; i < 3; i++) Enter(route, "way");
        Assert.True(route.end.active);
        Assert.Same(route.end.transform, route.arrow.GetComponent<arrow>().target);
    }

    static arrow Guide(bool presled)
    {
        ChaseScene.Build();
        GameObject go = ChaseScene.Make("arrow", typeof(arrow));
        go.transform.position = new Vector3(300, 0, 300);
        arrow guide = go.GetComponent<arrow>();
        guide.myTransform = go.transform;
        guide.rotationSpeed = 5;
        guide.presled = presled;
        guide.target1 = new GameObject("target1").transform;
        guide.target22 = new GameObject("target22").transform;
        guide.checkfail = new GameObject("checkfail").transform;
        go.active = true;
        return guide;
    }

    [Fact]
    public void TheArrowTakesTheCarAfterASecondAndTurnsToItAndTheMiniArrowFollows()
    {
        arrow guide = Guide(false);
        GameObject mini = ChaseScene.Make("mini", typeof(arrow));
        arrow follower = mini.GetComponent<arrow>();
        follower.myTransform = mini.transform;
        follower.ismini = true;
        follower.owner = guide.gameObject;
        mini.active = true;
        // Three seconds let the arrow take the car, let the mini arrow pick up the same target
        // through owner, and turn the arrow until it faces almost straight along −x.
        Run(3);

        Transform car = GameObject.Find("Ferrari 360(Clone)").transform;
        Assert.Same(car, guide.target);
        Assert.Same(car, follower.target);
        Assert.True(guide.myTransform.forward.x < -0.99f);
    }

    [Fact]
    public void ThePresledArrowPointsAtTheCarOnlyWithinMaxdistAndOffTheCheckfailHeight()
    {
        arrow guide = Guide(true);
        Transform car = GameObject.Find("Ferrari 360(Clone)").transform;
        store pack = GameObject.Find("newPack").GetComponent<store>();
        // With the helicopter at the origin, target1 is used and pack.target stays hidden; at z
        // 250 the car is taken and pack.target and target22 show; raising checkfail to y 5
        // switches back to target1.
        Run(1.2f);
        Assert.Same(guide.target1, guide.target);
        Assert.False(pack.target.active);

        GameObject.Find("Helicopter").transform.position = new Vector3(0, 0, 250);
        Run(0.3f);
        Assert.Same(car, guide.target);
        Assert.True(pack.target.active && guide.target22.gameObject.active);

        guide.checkfail.position = new Vector3(0, 5, 0);
        Run(0.3f);
        Assert.Same(guide.target1, guide.target);
    }

    [Fact]
    public void TheSirenLoopsOnTheSpotlightLoudestNearAndSilentFromMindistAndTheLightSwings()
    {
        ChaseScene.Build();
        GameObject go = ChaseScene.Make("siren", typeof(Light), typeof(megalka));
        go.transform.position = new Vector3(0, 0, 10);
        megalka siren = go.GetComponent<megalka>();
        siren.iscop = true;
        siren.sound = new AudioClip();
        siren.mindist = 50;
        siren.speed = 10;
        siren.min = 5;
        siren.max = 15;
        go.active = true;
        float low = 10, high = 10;
        for (int i = 0; i < 30; i++)
        {
            Host.Frame(0.1f);
            low = System.Math.Min(low, go.GetComponent<Light>().range);
            high = System.Math.Max(high, go.GetComponent<Light>().range);
        }

        AudioSource sound = GameObject.Find("Spotlight").GetComponent<AudioSource>();
        Assert.True(sound.isPlaying && sound.loop);
        Assert.Same(siren.sound, sound.clip);
        // With the siren 10 units out and mindist 50, the expected volume 0.8 fits 1 − 10 / 50,
        // and at 50 it reaches 0; over 30 frames the light's range swings between 4 and 16.
        Assert.Equal(0.8f, sound.volume, 0.001f);
        Assert.Equal(4, low, 0.01f);
        Assert.Equal(16, high, 0.01f);

        go.transform.position = new Vector3(0, 0, 50);
        Host.Frame(0.1f);
        Assert.Equal(0, sound.volume);
    }

    [Fact]
    public void CarDressingAndPlacementScriptsPutTheirObjectsInPlace()
    {
        // Instantiating gives the name "Ferrari 360(Clone)"; its WheelFR1 is moved to (6, 0, 6),
        // so the wheel's new position shows that it was placed at that wheel.
        GameObject car = Object.Instantiate(Model("Ferrari 360"), new Vector3(5, 0, 5), Quaternion.identity);
        car.transform.Find("WheelFR1").position = new Vector3(6, 0, 6);
        GameObject wheel = Live(typeof(changetocar));
        wheel.name = "WheelFR1";
        GameObject cop = Model("COP");
        cop.transform.position = new Vector3(1, 1, 1);
        GameObject copModel = Live(typeof(parentaa));
        GameObject carprs = new GameObject("carprs");
        carprs.transform.position = new Vector3(2, 3, 4);
        GameObject started = Live(typeof(start));
        // SPAWN1 to SPAWN6 sit at x 1 to 6, so the spawned object's x must equal the chosen
        // SpawnIndex.
        for (int i = 1; i <= 6; i++) new GameObject("SPAWN" + i).transform.position = new Vector3(i, 0, 0);
        randomspawn spawn = Live(typeof(randomspawn)).GetComponent<randomspawn>();

        GameObject animated = new GameObject("animated car");
        Transform rober = ChaseScene.Child(animated, "Rober").transform;
        // Empty children for the animated car's wheels and body, which changetocarAnim is expected
        // to switch off once it sits under Rober.
        string[] parts = { "WheelFR1", "WheelFL2", "WheelRL3", "WheelRR4", "Body" };
        foreach (string part in parts) ChaseScene.Child(rober.gameObject, part);
        GameObject animModel = ChaseScene.Make("anim model", typeof(changetocarAnim));
        animModel.transform.parent = ChaseScene.Child(animated, "holder").transform;
        animModel.active = true;

        GameObject skids = new GameObject("skids");
        GameObject skid = ChaseScene.Make("skid", typeof(AudioSource), typeof(skidtiming));
        skid.transform.parent = ChaseScene.Child(skids, "sound").transform;
        skid.GetComponent<skidtiming>().times = 0.5f;
        skid.GetComponent<skidtiming>().speed = 0.5f;
        skid.active = true;
        GameObject skid1 = ChaseScene.Make("skid1", typeof(AudioSource), typeof(skidtiming1));
        skid1.GetComponent<skidtiming1>().speed = 1;
        skid1.active = true;
        Run(2);

        Assert.Same(car.transform.Find("WheelFR1"), wheel.transform.parent);
        Assert.Equal(new Vector3(6, 0, 6), wheel.transform.position);
        Assert.False(MeshesShown(car));
        Assert.Same(cop.transform, copModel.transform.parent);
        // Expected heights are 1.848 for the part under COP, which is at y 1, and 3.8 for start,
        // with carprs at y 3.
        Assert.Equal(1.848f, copModel.transform.position.y, 0.001f);
        Assert.False(MeshesShown(cop));
        Assert.Equal(3.8f, started.transform.position.y, 0.001f);
        Assert.Equal(spawn.SpawnIndex, spawn.transform.position.x);
        Assert.Same(rober, animModel.transform.parent);
        Assert.DoesNotContain(parts, part => rober.Find(part).gameObject.active);
        // skidtiming is expected to record the position of the skids parent, set already, and keep
        // its volume between 0.2 and 0.35; skidtiming1 with speed 1 keeps its volume between 0.1
        // and 0.21.
        Assert.Contains(skids.transform.position, skid.GetComponent<skidtiming>().posito);
        Assert.True(skid.GetComponent<skidtiming>().already);
        Assert.InRange(skid.GetComponent<AudioSource>().volume, 0.2f, 0.35f);
        Assert.InRange(skid1.GetComponent<AudioSource>().volume, 0.1f, 0.21f);
    }

    static GameObject EnterTutorialTrigger(string tag)
    {
        GameObject tutorial = ChaseScene.Make("eng1", typeof(Animation));
        GameObject trigger = new GameObject("tutorial trigger");
        trigger.AddComponent<tuto2>().tutorial = tutorial;
        // The trigger receives a fresh collider tagged as given; only ololo shows the tutorial.
        trigger.SendMessage("OnTriggerEnter", Tagged(tag));
        return tutorial;
    }

    [Fact]
    public void AnOloloTriggerShowsTheTutorialAndLaterRemovesIt()
    {
        GameObject tutorial = EnterTutorialTrigger("ololo");
        Assert.True(tutorial.active);

        Run(2.1f);
        Assert.True(tutorial.animation.isPlaying);
        Run(2);
        // Unity's bool conversion is false once the object is destroyed; the trigger object
        // remains, and a second entry after that must not throw.
        Assert.False(tutorial);
        Assert.NotNull(GameObject.Find("tutorial trigger"));
        GameObject.Find("tutorial trigger").SendMessage("OnTriggerEnter", Tagged("ololo"));
    }

    [Fact]
    public void AnUntaggedTriggerShowsNoTutorial()
    {
        Assert.False(EnterTutorialTrigger("Untagged").active);
    }

    [Fact]
    public void HintTextClearsAndCheckFollowsCarprs()
    {
        GameObject hint = ChaseScene.Make("hint", typeof(Text), typeof(timetext));
        hint.GetComponent<Text>().text = "Follow the car";
        hint.GetComponent<timetext>().tim = 1;
        hint.active = true;
        GameObject carprs = new GameObject("carprs");
        check shown = Live(typeof(check)).GetComponent<check>();
        shown.obj = ChaseScene.Make("hint panel");
        shown.arrow = ChaseScene.Make("hint arrow");
        shown.arr = true;
        // 0.9 s is still under tim of 1, so the text stays; by 1.2 s it is empty, and in the same
        // stretch carprs is switched off and check hides its panel and arrow.
        Run(0.9f);
        Assert.Equal("Follow the car", hint.GetComponent<Text>().text);
        Assert.True(shown.obj.active && shown.arrow.active);

        carprs.active = false;
        Run(0.3f);
        Assert.Equal(string.Empty, hint.GetComponent<Text>().text);
        Assert.False(shown.obj.active || shown.arrow.active);
    }

    [Fact]
    public void PlayornotStartsAndStopsTheMusic()
    {
        sounda music = Live(typeof(sounda)).GetComponent<sounda>();
        // Renamed to Sound, this is the object playornot changes; a second playornot left at its
        // default false turns the music off.
        music.name = "Sound";
        Live(typeof(playornot)).GetComponent<playornot>().play = true;
        Host.Frame(0.1f);
        Assert.True(music.play);

        Live(typeof(playornot));
        Host.Frame(0.1f);
        Assert.False(music.play);
    }

    [Fact]
    public void ScreenAndCameraHelpersDoTheirOneThing()
    {
        Camera disabled = Live(typeof(Camera), typeof(CameraDisabler)).GetComponent<Camera>();
        Camera culling = Live(typeof(Camera), typeof(CameraLayerCulling)).GetComponent<Camera>();
        GUITexture tinted = Live(typeof(GUITexture), typeof(GuiTextureTinter)).GetComponent<GUITexture>();
        GUIText width = Live(typeof(GUIText), typeof(SCREENA)).GetComponent<GUIText>();
        Transform skybox = Live(typeof(posskybox)).transform;
        Transform tilted = Live(typeof(rotatioz)).transform;
        Input.acceleration = new Vector3(0.5f, 0, 0);
        rotspeedp turning = Live(typeof(rotspeedp)).GetComponent<rotspeedp>();
        turning.speed = 90;
        lookat looking = Live(typeof(lookat)).GetComponent<lookat>();
        looking.target = new GameObject("looked at").transform;
        looking.target.position = new Vector3(0, 0, -10);
        scalp scale = Live(typeof(scalp)).GetComponent<scalp>();
        scale.targ1 = new GameObject("scaled").transform;
        scale.targ1.localScale = new Vector3(0.5f, 1, 1);
        showa shower = Live(typeof(showa)).GetComponent<showa>();
        shower.obj = ChaseScene.Make("shown");
        ObjectRevealer revealer = Live(typeof(ObjectRevealer)).GetComponent<ObjectRevealer>();
        revealer.iaso = ChaseScene.Make("revealed");
        Collider trigger = Live(typeof(Collider), typeof(TriggerEnabler)).GetComponent<Collider>();
        // After 0.3 s the camera is still on and the collider is not yet a trigger; both have
        // changed by 1.1 s.
        Run(0.3f);
        Assert.True(disabled.enabled);
        Assert.False(trigger.isTrigger);

        Run(0.8f);
        // shows and ShowObject are called directly here rather than being left to a frame.
        shower.shows();
        revealer.ShowObject();
        Assert.False(disabled.enabled);
        Assert.Equal(2, culling.layerCullDistances[10]);
        Assert.Equal(new Color(0.3f, 0.4f, 0.6f), tinted.color);
        Assert.Equal("1280", width.text);
        Assert.Equal(3284, skybox.position.y);
        // An acceleration x of 0.5 is expected to appear as −0.5 in the rotation's z.
        Assert.Equal(-0.5f, tilted.rotation.z);
        // Ten or eleven 0.1 s frames at 90 degrees a second turn it 90 to 99 degrees, so
        // forward.x, the sine of that angle, is at least about 0.988.
        Assert.True(turning.transform.forward.x > 0.98f);
        // The target at z −10 lies straight behind the origin, so looking at it turns forward to
        // about (0, 0, −1).
        Assert.True(looking.transform.forward.z < -0.99f);
        Assert.Equal(608, scale.max, 0.01f);
        Assert.True(shower.obj.active && revealer.iaso.active);
        Assert.True(trigger.isTrigger);
    }
}
