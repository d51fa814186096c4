// What a level's scene would hold, built outside Unity: the objects that the chase scripts look up
// by name or are handed, as empty placeholders (there is no art), joined as the scene joins them.
using UnityEngine;
using UnityEngine.UI;

public static class ChaseScene
{
    /// <summary>
    /// A scene object, built switched off so that its fields are set before Awake, as a scene's
    /// are; the caller switches it on.
    /// </summary>
    public static GameObject Make(string name, params System.Type[] components)
    {
        GameObject go = new GameObject(name);
        go.active = false;
        foreach (System.Type type in components) go.AddComponent(type);
        return go;
    }

    public static GameObject Child(GameObject parent, string name)
    {
        GameObject go = new GameObject(name);
        go.transform.parent = parent.transform;
        return go;
    }

    /// <summary>
    /// Level one: the helicopter at the centre facing the car 300 units ahead, the panels in
    /// "newPack", the fuel bar, the distance label, the timer and the on-screen joystick.
    /// </summary>
    public static void Build()
    {
        GameObject helicopter = new GameObject("Helicopter");
        helicopter.AddComponent<HeliController>();
        GameObject body = Child(helicopter, "Body");
        body.AddComponent<AudioSource>();
        Child(body, "Spotlight");
        new GameObject("globalcenter");
        new GameObject("COP");
        Rigidbody bullet = new GameObject("bullet").AddComponent<Rigidbody>();
        Object.Instantiate(new GameObject("Ferrari 360"), new Vector3(0, 0, 300), Quaternion.identity);
        GameObject ingame3 = new GameObject("ingame3");

        GameObject newPack = Make("newPack", typeof(store));
        store pack = newPack.GetComponent<store>();
        pack.ingame = new GameObject("ingame");
        pack.timed = Make("timed");
        pack.fail = Make("fail");
        pack.complete = Make("complete");
        pack.target = Make("target");
        pack.warntext = Make("warntext");
        pack.warntime = Make("warntime", typeof(Text), typeof(warningtime));
        warningtime warning = pack.warntime.GetComponent<warningtime>();
        warning.GameOverPanel = pack.fail;
        warning.ingame3 = ingame3;
        warning.bullet = bullet;
        newPack.active = true;

        GameObject hide = new GameObject("HIDE");
        hide.AddComponent<showa>().obj = Make("distance panel");
        GameObject iaso = new GameObject("iaso");
        iaso.AddComponent<ObjectRevealer>().iaso = Make("revealed");

        GameObject fuelbar = Make("FUELBAR", typeof(GUITexture), typeof(FuelFill));
        FuelFill fill = fuelbar.GetComponent<FuelFill>();
        fill.targ1 = Child(fuelbar, "fuel car").AddComponent<GUITexture>().transform;
        fill.flot = Child(fuelbar, "fuel fill").AddComponent<GUITexture>().transform;
        fuelbar.active = true;

        GameObject label = Make("distance", typeof(Text), typeof(distance));
        distance meter = label.GetComponent<distance>();
        meter.mino = 150;
        meter.show = true;
        meter.StepOneObject = new GameObject("step one");
        meter.StepTwoObject = Make("step two");
        label.active = true;

        GameObject win = Make("StalknoWin", typeof(StalknoWin));
        StalknoWin stalk = win.GetComponent<StalknoWin>();
        stalk.bullet = bullet;
        stalk.startPoint = helicopter.transform;
        stalk.ingame3 = ingame3;
        stalk.MainCamera = new GameObject("Main Camera");
        stalk.SecondaryCamera = new GameObject("Secondary Camera");
        stalk.anima = Make("anima");
        win.active = true;

        new GameObject("fuel_").AddComponent<GUITexture>();
        new GameObject("fuelphon").AddComponent<GUITexture>().transform.localScale = new Vector3(0.5f, 1, 1);
        GameObject clock = Make("timer", typeof(Text), typeof(timer));
        timer countdown = clock.GetComponent<timer>();
        countdown.timer1 = 60;
        countdown.bullet = bullet;
        countdown.ingame3 = ingame3;
        clock.active = true;

        GameObject stick = Make("Joystick", typeof(Joystick));
        stick.GetComponent<Joystick>().IsJoystickMode = true;
        stick.transform.position = new Vector3(150, 150, 0);
        stick.active = true;
    }
}
