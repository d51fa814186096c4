// The game's start outside Unity: does what Unity would, through the game's own scripts. It starts
// the GameManager, which loads "Menu", loads level 1 and flies one chase with the joystick.
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    public static void Main()
    {
        Host.Reset();
        SceneManager.sceneLoaded = level =>
        {
            Console.WriteLine("Loaded " + level);
            if (level == "Loading") new GameObject("Loading").tag = "Loading";
            if (level == "1") ChaseScene.Build();
        };
        GameObject manager = new GameObject("GameManager");
        GameObject nowlevel = ChaseScene.Child(manager, "nowlevel");
        manager.AddComponent<GameManager>().nowlev = nowlevel;
        Run(4);
        GameManager.Instance.loadLevel("1");
        Run(4);

        Joystick joystick = GameObject.Find("Joystick").GetComponent<Joystick>();
        Transform helicopter = GameObject.Find("Helicopter").transform;
        Transform car = GameObject.Find("Ferrari 360(Clone)").transform;
        store pack = GameObject.Find("newPack").GetComponent<store>();
        Text label = GameObject.Find("distance").GetComponent<Text>();
        Text time = GameObject.Find("timer").GetComponent<Text>();
        FuelFill fill = GameObject.Find("FUELBAR").GetComponent<FuelFill>();

        // Pushes the knob up, which flies forwards, toward the car; lets go once close to it.
        joystick.OnDrag(new PointerEventData { position = joystick.transform.position + new Vector3(0, 100, 0) });
        for (int tick = 0; !pack.complete.active && !pack.timed.active; tick++)
        {
            if (Vector3.Distance(helicopter.position, car.position) < 20) joystick.OnPointerUp(new PointerEventData());
            Host.Frame(0.1f);
            if (tick % 10 == 0) Console.WriteLine("distance: " + label.text + " | fill: " + fill.sized.ToString("f0") + "% | " + time.text);
        }
        Console.WriteLine(pack.complete.active ? "Won: the win panel shows." : "Lost: the time-up panel shows.");
    }

    static void Run(float seconds)
    {
        for (int i = 0; i < seconds * 10; i++) Host.Frame(0.1f);
    }
}
