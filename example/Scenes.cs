// The game's scene data, as the editor would hold it: one method a scene builds the objects
// that its scripts use and sets their public fields. No art and no layout.
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Register has to run before a scene is started by name; each entry is a closure that builds that
/// scene's objects only when called.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// scoremax and healthmax of "Level 1" to "Level 10" and "Level Bonus".
    /// </summary>
    static readonly int[,] levels = { { 1, 1 }, { 2, 2 }, { 3, 3 }, { 4, 4 }, { 6, 3 }, { 3, 2 }, { 4, 3 }, { 2, 4 }, { 3, 4 }, { 4, 2 }, { 3, 3 } };

    public static void Register()
    {
        Engine.scenes["Menu"] = Menu;
        Engine.scenes["Komix1"] = Komix1;
        // The about scene is one object with the ohře script and a back button wired to it.
        Engine.scenes["O hře"] = () => Btn("Zpět", Obj("O hře").AddComponent<ohře>().zpět);
        Engine.scenes["Výběr levelů"] = LevelSelect;
        // i = 11 is registered as "Level Bonus". n copies i because the loop variable is shared by
        // all iterations: capturing i would give every lambda 12 and index past the table.
        for (int i = 1; i <= 11; i++)
        {
            int n = i;
            Engine.scenes[n == 11 ? "Level Bonus" : "Level " + n] = () => Level(n);
        }
        Engine.scenes["Změna lodi"] = ShipChange;
        // Each of the three Ending fields gets a plain object of the same name.
        Engine.scenes["Ending"] = () => Fill(Obj("Ending").AddComponent<Ending>(), n => Obj(n), "loading", "dokon", "autors");
    }

    static GameObject Obj(string name, string tag = "Untagged")
    {
        // Every scene object is made here, so each one has a tag, "Untagged" unless one is given.
        return new GameObject(name) { tag = tag };
    }

    static T On<T>(string name) where T : Component, new()
    {
        return Obj(name).AddComponent<T>();
    }

    static Button Btn(string name, Action onClick)
    {
        var button = On<Button>(name);
        button.onClick = onClick;
        return button;
    }

    /// <summary>
    /// Sets each named field of the script to a part made under the same name.
    /// </summary>
    static void Fill(object script, Func<string, object> make, params string[] names)
    {
        foreach (var name in names)
        {
            script.GetType().GetField(name).SetValue(script, make(name));
        }
    }

    static void Menu()
    {
        var o = Obj("Menu");
        var menu = o.AddComponent<Menu>();
        Btn("Nová hra", menu.novhra);
        // The script keeps the level-select button so it can change that button; the other buttons
        // only call its methods.
        menu.button = Btn("Výběr levelů", menu.vyber);
        Btn("O hře", menu.ohře);
        Btn("Konec", menu.konec);
        // Reset sits on the same object as Menu.
        Btn("Reset", o.AddComponent<Reset>().reset);
    }

    static void Komix1()
    {
        var komix = Obj("Komix").AddComponent<Komix>();
        // Five Animation parts, each on its own object named as its field.
        Fill(komix, On<Animation>, "frame1", "frame2", "frame3", "frame4", "press");
        komix.next = "Level 1";
    }

    static void LevelSelect()
    {
        var select = Obj("Výběr levelů").AddComponent<vyberlevelu>();
        for (int i = 1; i <= 9; i++)
        {
            // Buttons "1" to "9" are bound by method name to l1 to l9; a missing method makes
            // CreateDelegate throw while the scene is built.
            Btn(i.ToString(), (Action)Delegate.CreateDelegate(typeof(Action), select, "l" + i));
        }
        Btn("Bonus", select.lB);
        Btn("Zpět", select.zpět);
    }

    static void Level(int n)
    {
        // The craft is tagged "Player"; its flame becomes its child below, so it moves with the
        // craft.
        var rak = Obj("rak", "Player");
        var r = rak.AddComponent<rak1>();
        r.rak = rak;
        r.rb = rak.AddComponent<Rigidbody2D>();
        r.child = Obj("plamen");
        // hb and sb are the health and score bars, plain objects.
        Fill(r, name => Obj(name), "hb", "sb");
        r.child.transform.SetParent(rak.transform);
        Fill(r, On<AudioSource>, "bood", "auu", "let", "startmusic", "lvldone");
        r.anim = On<Animation>("anim");
        r.scoremax = levels[n - 1, 0];
        r.healthmax = levels[n - 1, 1];
        // Only a level with scoremax 6, Level 5, moves its bars with the camera, as done further
        // down.
        r.pohybcam = r.scoremax == 6;
        r.cíl = Obj("cíl", "cíl");
        // The goal is shown from the start only where scoremax is below 3, in Levels 1, 2 and 8.
        r.cíl.SetActive(r.scoremax < 3);
        r.speed = 5;
        r.rotation = 50;
        // Restart reloads the same level; after Level 5 comes the ship change, after Levels 10 and
        // Bonus the ending, otherwise the next number.
        r.restrt = n == 11 ? "Level Bonus" : "Level " + n;
        r.next = n == 5 ? "Změna lodi" : n >= 10 ? "Ending" : "Level " + (n + 1);
        // One ring a point of scoremax, named kolo1 to koloN and tagged "kolo".
        for (int i = 1; i <= r.scoremax; i++)
        {
            var kolo = Obj("kolo" + i, "kolo");
            var k = kolo.AddComponent<kolečko_skript>();
            k.kolečko = kolo;
            k.rotace = 1;
        }
        // The asteroid shares the "au" tag with Level 3's shot.
        Obj("asteroid", "au").AddComponent<Ateroidy>().rotace = 0.5f;
        Obj("restart", "restart");
        Obj("bounds").AddComponent<bounds>();
        Obj("postup").AddComponent<LoadandSave>();
        var camera = Obj("Main Camera");
        var hra = camera.AddComponent<Hra>();
        hra.lookat = rak.transform;
        hra.smooth = true;
        hra.smspeed = 0.1f;
        var p = camera.AddComponent<pause>();
        // The pause menu is hidden until the pause script shows it.
        p.menutext = Obj("Pauza menu");
        p.menutext.SetActive(false);
        Btn("Pauza", p.paused);
        Btn("Pokračovat", p.unpaused);
        Btn("Do menu", p.esc);
        // Parented to the camera, the bars keep their place on screen while the camera moves.
        if (r.pohybcam)
        {
            r.hb.transform.SetParent(camera.transform);
            r.sb.transform.SetParent(camera.transform);
        }
        if (n == 1)
        {
            var text = Obj("návod");
            var tutor = text.AddComponent<TutorScript>();
            tutor.text = text;
            tutor.up = true;
            var d = text.AddComponent<DestroyafterTime>();
            d.todestroy = text;
            // The tutorial object is given 12 seconds to its removal.
            d.timetodestroy = 12;
        }
        if (n == 3)
        {
            var shot = Obj("střela", "au");
            var m = shot.AddComponent<move>();
            m.rb = shot.AddComponent<Rigidbody2D>();
            m.speed = 20;
            // Obj put the shot into the scene's list; taking it out leaves it as the gun's
            // template, so only the copies made from it print.
            Engine.objects.Remove(shot);
            var gun = Obj("dělo").AddComponent<Shot>();
            gun.shot = shot;
            gun.shotSpawn = gun.transform;
            gun.fireRate = 2;
        }
        if (n == 4)
        {
            var f = Obj("flus").AddComponent<flus>();
            f.fls = f.gameObject;
            f.tran = f.transform;
            f.speed = 2;
            f.y = -5;
        }
        if (n == 11)
        {
            // Bonus rings kolsvit0 to kolsvit4 are tagged "kolsvit", their unlit twins kolnesvit0
            // to kolnesvit4 are not.
            for (int i = 0; i < 5; i++)
            {
                Fill(r, name => Obj(name, "kolsvit"), "kolsvit" + i);
                Fill(r, name => Obj(name), "kolnesvit" + i);
            }
            // Only kolsvit0 and kolnesvit1 to kolnesvit4 stay shown, so ring 0 starts lit and
            // rings 1 to 4 unlit.
            foreach (var o in new[] { r.kolsvit1, r.kolsvit2, r.kolsvit3, r.kolsvit4, r.kolnesvit0 })
            {
                o.SetActive(false);
            }
            // The portal has the goal's tag and stays hidden until the script shows it.
            r.portál = Obj("portál", "cíl");
            r.portál.SetActive(false);
            r.nextmusic = On<AudioSource>("nextmusic");
            Fill(r, On<Animation>, "kys1", "kys2", "kys3");
            r.kolsvit0.AddComponent<kolo_svit>().kolsvit = r.kolsvit0;
        }
    }

    static void ShipChange()
    {
        var camera = Obj("Main Camera");
        var hra = camera.AddComponent<Hra>();
        hra.timer = true;
        hra.time = 60;
        // The chained assignment gives Hra and ShipChange the same next scene, "Level 6", with a
        // 60-second timer on Hra.
        hra.next = camera.AddComponent<ShipChange>().next = "Level 6";
        var mother = Obj("mateřská loď");
        var m = mother.AddComponent<move>();
        m.rb = mother.AddComponent<Rigidbody2D>();
        m.rel = true;
        m.speed = 0.5f;
        var ship = Obj("loď");
        // The ship hangs from the holder "držák"; Shipparent gets the mother ship's transform and
        // the ship.
        ship.transform.SetParent(Obj("držák").transform);
        var s = camera.AddComponent<Shipparent>();
        s.parent = mother.transform;
        s.child = ship;
        s.speed = 3;
        camera.AddComponent<Animace>().drak = On<Animator>("drak");
    }
}
