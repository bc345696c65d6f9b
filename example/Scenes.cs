// Example: the three scenes and the prefabs, built in code with just the objects that the scripts look up.
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Example
{
    static class Scenes
    {
        /// <summary>
        /// Prefab roots made once by BuildPrefabs. They live under the kept holder, so the same
        /// objects stay valid and are handed out again each time BuildGame runs.
        /// </summary>
        static GameObject holder, noktabeyaz, noktakirmizi, dairebeyaz, dairekirmizi, dairebeyazkirmizi, dairekirmizibeyaz,
            topbeyaz, topkirmizi, puan, efektbeyaz, efektkirmizi, tabloarka, tabloarkageri, wall;

        public static void Register()
        {
            // Prefabs come first because each scene builder, run later at load time, reads these
            // fields.
            BuildPrefabs();
            Add("Anamenu", BuildMenu);
            Add("Tanitim", BuildIntro);
            Add("Game", BuildGame);
        }

        static void Add(string name, System.Action build)
        {
            // The builder is wrapped so that every build of the scene prints its name first.
            SceneManager.Register(name, () =>
            {
                System.Console.WriteLine("scene " + name);
                build();
            });
        }

        static GameObject Make(string name, Transform parent = null, string tag = "Untagged", float x = 0, float y = 0, float z = 0)
        {
            GameObject g = new GameObject(name) { tag = tag };
            // The parent is set before the position, so x, y and z are local to the parent;
            // setting the position first would let the parent setter keep it as a world position
            // instead.
            g.transform.parent = parent;
            g.transform.localPosition = new Vector3(x, y, z);
            return g;
        }

        static GameObject Button(string name, Transform parent, float x, float y, float width = 1.6f)
        {
            GameObject g = Make(name, parent, "Untagged", x, y);
            // Buttons get a box collider and a scale of width by 0.8; menu buttons use the default
            // 1.6, the level panel's buttons 0.8.
            g.AddComponent<BoxCollider2D>();
            g.transform.localScale = new Vector3(width, 0.8f, 1);
            return g;
        }

        static GameObject Text(string name, Transform parent, string tag, float x, float y)
        {
            GameObject g = Make(name, parent, tag, x, y);
            g.AddComponent<TextMesh>();
            return g;
        }

        static GameObject MainCamera()
        {
            // Tagged MainCamera, the tag Camera.main looks for, and set back at z -10 from the
            // objects at z 0.
            GameObject g = Make("Main Camera", null, "MainCamera", 0, 0, -10);
            g.AddComponent<Camera>();
            return g;
        }

        static void BuildMenu()
        {
            // The menu's touch script sits on the camera.
            MainCamera().AddComponent<Anamenudokunma>();
            GameObject menu = Make("Anamenu", null, "Untagged", 0, 3);
            menu.AddComponent<Anamenu>();
            // The text is a child of the menu at y 3, so it sits at world y 3.
            Text("Highscore", menu.transform, "Untagged", 0, 0);
            // The three menu buttons are roots stacked 1.2 apart: 0.5, -0.7 and -1.9.
            Button("Play", null, 0, 0.5f);
            Button("Lidertablosu", null, 0, -0.7f);
            Button("Puanla", null, 0, -1.9f);
            Make("Liderboard", null, "Liderboard").AddComponent<Liderboard>();
            Reklam reklam = Make("Reklam", null, "Reklam").AddComponent<Reklam>();
            // Fixed timings for the ad script; the lower and upper bounds of the interval are both
            // 2.
            reklam.reklamgecikmesuresi = 0.5f;
            reklam.reklamgelmearaligimin = 2;
            reklam.reklamgelmearaligimax = 2;
            // The level panel's children are placed relative to its y of -4.
            GameObject panel = Make("Levelayar", null, "Untagged", 0, -4);
            panel.AddComponent<Anamenulevelayar>();
            Text("Level", panel.transform, "Untagged", 0, 0.9f);
            string[] buttons = { "Artir50", "Artir5", "Artir1", "Azalt1", "Azalt5", "Azalt50" };
            for (int i = 0; i < buttons.Length; i++)
            {
                // Six buttons of width 0.8 spaced 0.9 apart from x -2.25 give -2.25, -1.35, -0.45,
                // 0.45, 1.35 and 2.25, symmetric about the panel's centre.
                Button(buttons[i], panel.transform, -2.25f + i * 0.9f, 0, 0.8f);
            }
            // Local (2.2, 1.5) under the panel gives world (2.2, -2.5).
            Button("Gizle", panel.transform, 2.2f, 1.5f, 0.8f);
        }

        static void BuildIntro()
        {
            MainCamera().AddComponent<Tanitimdokunma>();
            Make("Tanitimobjeler").AddComponent<Tanitimobjeler>();
            // Both texts sit at the origin and carry tags that match their names.
            Text("Score", null, "Score", 0, 0);
            Text("Level", null, "Level", 0, 0);
            Make("Ustcizgi", null, "Ustcizgi");
            Button("Skip", null, 0, -3);
        }

        static void BuildGame()
        {
            GameObject camera = MainCamera();
            // Added disabled: the engine gives Start and Update only to enabled behaviours, so
            // this script stays idle until something enables it, though its Awake still runs.
            camera.AddComponent<Butondokunma>().enabled = false;
            // The camera script gets the wall prefab itself, not a copy.
            camera.AddComponent<Camerawall>().Wall = wall;

            // Gamecontrol carries the game's scripts, each given the prefabs it uses.
            GameObject control = Make("Gamecontrol", null, "Gamecontrol");
            Cisimolustur cisim = control.AddComponent<Cisimolustur>();
            cisim.noktabeyaz = noktabeyaz;
            cisim.noktakirmizi = noktakirmizi;
            cisim.dairebeyaz = dairebeyaz;
            cisim.dairekirmizi = dairekirmizi;
            cisim.dairebeyazkirmizi = dairebeyazkirmizi;
            cisim.dairekirmizibeyaz = dairekirmizibeyaz;
            cisim.noktaebat = 1;
            cisim.prefabhiz = 0.3f;
            Topolustur top = control.AddComponent<Topolustur>();
            top.topprefabbeyaz = topbeyaz;
            top.topprefabkirmizi = topkirmizi;
            top.topolusmaustbosluk = 0.85f;
            control.AddComponent<Scorelevel>();
            control.AddComponent<Puanolustur>().Puan = puan;
            // Levelbitis and Gameover share the same tabloarka prefab; Geritusu gets the other
            // one.
            control.AddComponent<Levelbitis>().tabloarka = tabloarka;
            control.AddComponent<Gameover>().tabloarka = tabloarka;
            control.AddComponent<Geritusu>().tabloarkageri = tabloarkageri;
            control.AddComponent<Gameobjeler>();

            // Cisimhepsi and Tophepsi are roots tagged with their own names.
            GameObject cisimhepsi = Make("Cisimhepsi", null, "Cisimhepsi");
            cisimhepsi.AddComponent<Prefabhareket>();
            cisimhepsi.AddComponent<Cisimparcaparca>();
            Make("Tophepsi", null, "Tophepsi");
            Text("Score", null, "Score", 0, 0);
            Text("Level", null, "Level", 0, 0);
            Make("Ustcizgi", null, "Ustcizgi");
            Make("Ustcizgilevel", null, "Ustcizgilevel");

            // Both panels start at y 30 and z -2, far from the other objects, which lie within a
            // few units of the origin.
            Transform tablo = Make("Scoretablo", null, "Scoretablo", 0, 30, -2).transform;
            GameObject yeni = Text("New", tablo, "Untagged", 0, 3.5f);
            // New starts inactive. The engine wakes only behaviours whose object is active in the
            // hierarchy, so Buyutkucultefekt's Awake waits until New is activated.
            yeni.SetActive(false);
            Buyutkucultefekt effect = yeni.AddComponent<Buyutkucultefekt>();
            effect.kuculmeoranı = 0.9f;
            effect.kuculmehizi = 0.01f;
            effect.buyumemehizi = 0.01f;
            // Gameover, Restart and Next also start inactive; Scoremenu, Scoresimdi and Highscore
            // are active from the start.
            Text("Gameover", tablo, "Untagged", 0, 2.5f).SetActive(false);
            Button("Restart", tablo, -1, -1.5f).SetActive(false);
            Button("Next", tablo, 1, -1.5f).SetActive(false);
            Button("Scoremenu", tablo, 0, -3);
            Text("Scoresimdi", tablo, "Untagged", 0, 1.5f);
            Text("Highscore", tablo, "Untagged", 0, 0.5f);

            Transform geri = Make("Geritablo", null, "Geritablo", 0, 30, -2).transform;
            // The pause panel's three buttons are 1.5 apart.
            Button("Playdevam", geri, 0, 1);
            Button("Menu", geri, 0, -0.5f);
            Button("Quit", geri, 0, -2);

            GameObject ses = Make("Sesoynat", null, "Sesoynat");
            ses.AddComponent<AudioSource>();
            Sesoynat sesoynat = ses.AddComponent<Sesoynat>();
            sesoynat.patlamasesdosyasi1 = new AudioClip("patlama1");
            sesoynat.patlamasesdosyasi2 = new AudioClip("patlama2");
            sesoynat.patlamasesdosyasi3 = new AudioClip("patlama3");
            sesoynat.patlamasesdosyasi4 = new AudioClip("patlama4");
            sesoynat.patlamasesdosyasi5 = new AudioClip("patlama5");
            sesoynat.patlamasesdosyasi6 = new AudioClip("patlama6");
            sesoynat.kazanmasesdosyasi = new AudioClip("kazanma");
            sesoynat.yanmasesdosyasi = new AudioClip("yanma");
        }

        /// <summary>The prefabs, under one inactive holder kept across loads, so that only their copies play.</summary>
        static void BuildPrefabs()
        {
            // Made with the constructor rather than Make, so it has no parent.
            holder = new GameObject("Prefabs");
            // Being inactive, the holder makes every child inactive in the hierarchy: the prefabs'
            // scripts never wake and Find skips them. Each prefab stays active itself, and a copy
            // takes the prefab's own flag, so an Instantiate copy, which has no parent, is active.
            holder.SetActive(false);
            // Kept, so a scene load does not remove it; a load removes only roots, so the prefabs
            // under the holder survive with it.
            Object.DontDestroyOnLoad(holder);
            // Effects first: the Nokta, Daire and Dairenokta builders copy these two fields into
            // their scripts and would copy null if built earlier.
            efektbeyaz = Effect("efektbeyaz");
            efektkirmizi = Effect("efektkirmizi");
            noktabeyaz = Nokta("noktabeyaz", "Noktabeyaz");
            noktakirmizi = Nokta("noktakirmizi", "Noktakirmizi");
            dairebeyaz = Daire("dairebeyaz", "Dairebeyaz", "Dairegirenbeyaz");
            dairekirmizi = Daire("dairekirmizi", "Dairekirmizi", "Dairegirenkirmizi");
            dairebeyazkirmizi = Dairenokta("dairebeyazkirmizi", "Dairebeyazkirmizi", "Dairemerkezkirmizi");
            dairekirmizibeyaz = Dairenokta("dairekirmizibeyaz", "Dairekirmizibeyaz", "Dairemerkezbeyaz");
            topbeyaz = Top("topbeyaz", "Topbeyaz");
            topkirmizi = Top("topkirmizi", "Topkirmizi");
            // Puan is built here directly, with a text and its effect script.
            puan = Make("Puan", holder.transform);
            puan.AddComponent<TextMesh>();
            puan.AddComponent<Puanefekt>();
            tabloarka = Tablo("tabloarka");
            tabloarkageri = Tablo("tabloarkageri");

            // The wall root must exist before WallPart, which parents each piece to it.
            wall = Make("Wall", holder.transform);
            // Top and bottom are triggers, each with its own script; the two sides are solid
            // colliders with no script.
            WallPart("wallust", true).AddComponent<Cisimbitirust>();
            WallPart("wallalt", true).AddComponent<Cisimbitiralt>();
            WallPart("wallsol", false);
            WallPart("wallsag", false);
        }

        static GameObject WallPart(string name, bool trigger)
        {
            GameObject g = Make(name, wall.transform);
            g.AddComponent<BoxCollider2D>().isTrigger = trigger;
            return g;
        }

        static GameObject Effect(string name)
        {
            GameObject g = Make(name, holder.transform);
            g.AddComponent<ParticleSystem>();
            g.AddComponent<Efektbitir>();
            return g;
        }

        static GameObject Nokta(string name, string tag)
        {
            GameObject g = Make(name, holder.transform, tag);
            // The dot itself is a solid circle; its script gets both effect prefabs.
            g.AddComponent<CircleCollider2D>();
            Topcarpmanokta nokta = g.AddComponent<Topcarpmanokta>();
            nokta.noktaefektbeyaz = efektbeyaz;
            nokta.noktaefektkirmizi = efektkirmizi;
            return g;
        }

        static GameObject Daire(string name, string tag, string giris)
        {
            GameObject g = Make(name, holder.transform, tag);
            g.AddComponent<CircleCollider2D>();
            // An empty child named girentoplar.
            Make("girentoplar", g.transform);
            GameObject entry = Make("giris", g.transform, giris);
            // The entry is a trigger child tagged by the giris argument, with its own script and
            // both effect prefabs.
            entry.AddComponent<CircleCollider2D>().isTrigger = true;
            Dairegiris daire = entry.AddComponent<Dairegiris>();
            daire.daireefektbeyaz = efektbeyaz;
            daire.daireefektkirmizi = efektkirmizi;
            return g;
        }

        static GameObject Dairenokta(string name, string tag, string merkez)
        {
            GameObject g = Make(name, holder.transform, tag);
            g.AddComponent<CircleCollider2D>();
            g.AddComponent<Dairenoktadonder>();
            // Unlike Daire, the entry child here carries the same tag as the whole prefab; the
            // centre gets the merkez tag and a solid collider.
            GameObject entry = Make("giris", g.transform, tag);
            entry.AddComponent<CircleCollider2D>().isTrigger = true;
            entry.AddComponent<Dairenoktagiris>();
            GameObject centre = Make("merkez", g.transform, merkez);
            centre.AddComponent<CircleCollider2D>();
            Dairemerkeztemas temas = centre.AddComponent<Dairemerkeztemas>();
            temas.noktaefektbeyaz = efektbeyaz;
            temas.noktaefektkirmizi = efektkirmizi;
            return g;
        }

        static GameObject Top(string name, string tag)
        {
            GameObject g = Make(name, holder.transform, tag);
            g.AddComponent<CircleCollider2D>();
            // Balls are solid circles with a rigid body and a drag of 0.16.
            g.AddComponent<Rigidbody2D>().drag = 0.16f;
            return g;
        }

        static GameObject Tablo(string name)
        {
            // Both panel backgrounds share the Tabloarka tag and differ only by name.
            GameObject g = Make(name, holder.transform, "Tabloarka");
            g.AddComponent<SpriteRenderer>();
            g.AddComponent<Tabloefekt>();
            return g;
        }
    }
}
