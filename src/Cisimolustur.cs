/*
 * Builds the whole obstacle column for the saved level once, in Awake, before play starts.
 * Levelsec picks a per-level method, which sets difficulty values (including Topolustur's spawn
 * interval) and calls the three spawners in a pattern, each followed by Cisimlerarasibosluk. Every
 * spawner places its prefab at the negated y held in kamera, so that field works as a cursor that
 * only grows, pushing each new object further down, while x is random within the camera width
 * minus a margin. All spawned objects are parented under the object tagged Cisimhepsi.
 */
using UnityEngine;

public class Cisimolustur : MonoBehaviour
{
    
    GameObject gamecontrol;
   
   
    
    public GameObject noktabeyaz;
    public GameObject noktakirmizi;

    public GameObject dairebeyaz;
    public GameObject dairekirmizi;

    public GameObject dairebeyazkirmizi;
    public GameObject dairekirmizibeyaz;
    
    GameObject Noktaobje;
    GameObject Daireobje;

    GameObject Cisimhepsi;

    public float noktaebat;
    public float maxdaireebat;
    public float maxdairenoktaebat;

    /// <summary>
    /// Public difficulty values that each level assigns; Dairemerkeztemas reads Merkeznoktazorluk
    /// in its Start as the number of hits a centre takes.
    /// </summary>
    public int Noktazorluk;
    public int Merkeznoktazorluk;

    public float prefabhiz;

    /// <summary>
    /// World position of the screen's top-right corner: x bounds the random spawn x, and y is
    /// advanced by every gap and negated to give each spawn's y.
    /// </summary>
    Vector2 kamera;
    float kameradeger;

    int level;
    int levelcisimsayisi;

    /// <summary>
    /// Runs in Awake, so the level layout and Topolustur's interval are set before any Start runs;
    /// spawned objects read Merkeznoktazorluk in their own Start, after it is already assigned.
    /// </summary>
    void Awake()
    {
        gamecontrol = GameObject.FindGameObjectWithTag("Gamecontrol");
        // Needs Camera.main here; converting the top-right screen corner gives the right edge in x
        // and the top edge in y, in world units.
        kamera = (Camera.main.ScreenToWorldPoint(new Vector2(Screen.width, Screen.height)));
        Cisimhepsi = GameObject.FindGameObjectWithTag("Cisimhepsi");
        Levelsec();
    }

    void Levelsec()
    {
        // Starts the spawn cursor 1.5 units past the top edge; e.g. a top edge of 5 puts the first
        // spawn at y = -6.5 + 0.4 = -6.1.
        kamera.y = kamera.y + 1.5f;
        // Defaults to 1 when nothing is saved; 1 to 10 have hand-written layouts, and any other
        // value, including 0 or negatives, goes to Digerleveller.
        level=PlayerPrefs.GetInt("Level",1);

        switch (level)
        {
            case 1:
                Level1();
                break;
            case 2:
                Level2();
                break;
            case 3:
                Level3();
                break;
            case 4:
                Level4();
                break;
            case 5:
                Level5();
                break;
            case 6:
                Level6();
                break;
            case 7:
                Level7();
                break;
            case 8:
                Level8();
                break;
            case 9:
                Level9();
                break;
            case 10:
                Level10();
                break;
            default:
                Digerleveller();
                break;
        }
 

    }
    
    /// <summary>
    /// Spawns use -kamera.y, so this moves the next object down by bosluk units; gaps add up, so
    /// 2.6 then 0.5 equals one gap of 3.1.
    /// </summary>
    void Cisimlerarasibosluk(float bosluk)
    {
        kamera.y = kamera.y + bosluk;
    }

    /// <summary>
    /// Spawns one circle-dot of either colour at a random x, turned 180 degrees and scaled to
    /// maxdairenoktaebat in x and y; it reads the cursor but does not move it.
    /// </summary>
    void Dairenoktaolusturma()
    {

        // The float range runs from the right edge minus 1.18 to its mirror plus 1.18; with the
        // camera centred on x = 0 and an edge of 2.8, x falls in [-1.62, 1.62].
        kameradeger = Random.Range(kamera.x - 1.18f, - kamera.x+ 1.18f);

        // The integer Random.Range excludes its maximum, so this yields 1 or 2, an even choice
        // between the two prefabs.
        if(Random.Range(1,3) == 1)
        {
            Daireobje=Instantiate(dairebeyazkirmizi, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Daireobje.transform.parent = Cisimhepsi.gameObject.transform;
        }
        else
        {
            Daireobje=Instantiate(dairekirmizibeyaz, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Daireobje.transform.parent = Cisimhepsi.gameObject.transform;
        }
        Daireobje.transform.parent = Cisimhepsi.gameObject.transform;
        Daireobje.gameObject.transform.rotation = Quaternion.Euler(0f, 0f, 180f);
        Daireobje.gameObject.transform.localScale = new Vector3(maxdairenoktaebat, maxdairenoktaebat, 0.1f);
    }

    /// <summary>
    /// Spawns one plain circle of random colour with a random scale from 4.5 up to maxdaireebat,
    /// used for both x and y, so maxdaireebat must be set first; levels 2, 4, 6 to 10 and
    /// Zorlukayarla do this.
    /// </summary>
    void Daireolusturma()
    {
        kameradeger = Random.Range(kamera.x - 1.18f, - kamera.x + 1.18f);
        float Daireebat=0;

        if(Random.Range(1,3) == 1)
        {
            Daireobje=Instantiate(dairebeyaz, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Daireobje.transform.parent = Cisimhepsi.gameObject.transform;
        }
        else
        {
            Daireobje=Instantiate(dairekirmizi, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Daireobje.transform.parent = Cisimhepsi.gameObject.transform;
        }
        Daireobje.transform.parent = Cisimhepsi.gameObject.transform;

        Daireebat = Random.Range(4.5f, maxdaireebat);

        Daireobje.transform.localScale = new Vector3(Daireebat, Daireebat, 0.1f);
    }

    /// <summary>
    /// Spawns a pair of dots, each of random colour, with the first 0.4 above the cursor and the
    /// second 0.4 below it, shifted toward whichever side still has room.
    /// </summary>
    void Noktaolusturma()
    {
        kameradeger = Random.Range(kamera.x - 1.1f, - kamera.x + 1.1f);

        

        if(Random.Range(1,3) == 1)
        {
            Noktaobje= Instantiate(noktabeyaz, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
        }
        else
        {
            Noktaobje= Instantiate(noktakirmizi, new Vector2(kameradeger, -kamera.y + 0.4f), Quaternion.identity);
            Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
        }

        // This tests for room on the right. With an edge of 2.8 and the first dot at -1.0, 2.8 -
        // 0.8 = 2.0 >= 1.1, so the second dot's x is drawn from [0.8, 1.7].
        if(kamera.x - (kameradeger+1.8)>=1.1f)
        {
            kameradeger = Random.Range(kameradeger+1.8f, kamera.x - 1.1f);

            if(Random.Range(1,3) == 1)
            {
                Noktaobje = Instantiate(noktabeyaz, new Vector2(kameradeger, -kamera.y - 0.4f), Quaternion.identity);
                Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
            }
            else
            {
                Noktaobje=Instantiate(noktakirmizi, new Vector2(kameradeger, -kamera.y - 0.4f), Quaternion.identity);
                Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
            }
        }
        else
        {
            // Otherwise x is drawn between 1.8 left of the first dot and the left bound -kamera.x
            // + 1.1.
            kameradeger = Random.Range(kameradeger-1.8f, - kamera.x + 1.1f);

            if(Random.Range(1,3) == 1)
            {
                Noktaobje= Instantiate(noktabeyaz, new Vector2(kameradeger, -kamera.y - 0.4f), Quaternion.identity);
                Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
            }
            else
            {
                Noktaobje= Instantiate(noktakirmizi, new Vector2(kameradeger, -kamera.y - 0.4f), Quaternion.identity);
                Noktaobje.transform.parent = Cisimhepsi.gameObject.transform;
            }
        }

        
        // Noktaobje now refers to the second dot, so noktaebat is applied to that one; the first
        // dot keeps its prefab scale.
        Noktaobje.transform.localScale = new Vector3(noktaebat, noktaebat, 0.1f);



    }

    /// <summary>
    /// Makes three dot pairs three units apart. Each hand-written level also sets Topolustur's
    /// repeat interval, 0.05 seconds here, which takes effect on the next press.
    /// </summary>
    void Level1()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;
        
        Noktazorluk = 12;

        for(int i = 1; i < 4; i++)
        {
            Noktaolusturma();
            Cisimlerarasibosluk(3f);
        }
    }

    /// <summary>
    /// Makes three plain circles four units apart, each scaled between 4.5 and 6.
    /// </summary>
    void Level2()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;
        maxdaireebat = 6f;

        for(int i = 1; i < 4; i++)
        {
            Daireolusturma();
            Cisimlerarasibosluk(4f);
        }
    }


    /// <summary>
    /// Makes three circle-dots at scale 8, 5.5 units apart; Merkeznoktazorluk 12 becomes each
    /// centre's hit count.
    /// </summary>
    void Level3()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;

        maxdairenoktaebat = 8f;
        Merkeznoktazorluk = 12;

        for(int i = 1; i < 4; i++)
        {
            Dairenoktaolusturma();
            Cisimlerarasibosluk(5.5f);
        }
    }

    void Level4()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;

        Noktazorluk = 15;
        maxdaireebat = 6f;

        // The loop runs twice (i = 1, 2), giving two dot-then-circle blocks, four objects in all.
        for(int i = 1; i < 3; i++)
        {
            Noktaolusturma();
            Cisimlerarasibosluk(2.6f);
            Daireolusturma();
            Cisimlerarasibosluk(2.6f);
        }
    }

    void Level5()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;

        Noktazorluk = 15;
        maxdairenoktaebat = 8f;
        Merkeznoktazorluk = 15;

        // Makes two blocks of a dot pair and a circle-dot; the 2.6 and 0.5 gaps add to 3.1 before
        // each circle-dot.
        for(int i = 1; i < 3; i++)
        {
            Noktaolusturma();
            Cisimlerarasibosluk(2.6f);
            Cisimlerarasibosluk(0.5f);
            Dairenoktaolusturma();
            Cisimlerarasibosluk(2f);
        }
    }

    void Level6()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.05f;

        maxdaireebat = 6f;
        maxdairenoktaebat = 8f;
        Merkeznoktazorluk = 15;

        // Makes three blocks, each a plain circle followed by a circle-dot, with the same 3.1 then
        // 2 spacing as Level5.
        for(int i = 1; i < 4; i++)
        {
            Daireolusturma();
            Cisimlerarasibosluk(2.6f);
            Cisimlerarasibosluk(0.5f);
            Dairenoktaolusturma();
            Cisimlerarasibosluk(2f);
        }
    }

    void Level7()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.04f;

        Noktazorluk = 18;
        maxdaireebat = 8f;
        maxdairenoktaebat = 8f;
        Merkeznoktazorluk = 15;

        // Makes seven random picks (i = 1 to 7). Random.Range(1,6) gives 1 to 5, so dot pairs and
        // circles each come 2 times in 5, and a circle-dot 1 in 5, with an extra 0.5 gap before
        // it.
        for(int i = 1; i < 8; i++)
        {
            switch(Random.Range(1,6))
            {   
                case 1:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 2:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 3:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                case 4:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                default:
                Cisimlerarasibosluk(0.5f);
                Dairenoktaolusturma();
                Cisimlerarasibosluk(2f);
                break;
            }
        }
    
    }

    /// <summary>
    /// Uses the same random mix as Level7, with larger circles and higher hit values.
    /// </summary>
    void Level8()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.04f;

        Noktazorluk = 20;
        maxdaireebat = 9f;
        maxdairenoktaebat = 9f;
        Merkeznoktazorluk = 18;
        for(int i = 1; i < 8; i++)
        {
            switch(Random.Range(1,6))
            {   
                case 1:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 2:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 3:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                case 4:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                default:
                Cisimlerarasibosluk(0.5f);
                Dairenoktaolusturma();
                Cisimlerarasibosluk(2f);
                break;
            }
        }
        
        
    }

    void Level9()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.04f;

        Noktazorluk = 22;
        maxdaireebat = 10f;
        maxdairenoktaebat = 10f;
        Merkeznoktazorluk = 20;
        for(int i = 1; i < 8; i++)
        {
            switch(Random.Range(1,6))
            {   
                case 1:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 2:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 3:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                case 4:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                default:
                Cisimlerarasibosluk(0.5f);
                Dairenoktaolusturma();
                Cisimlerarasibosluk(2f);
                break;
            }
        }
        
        
    }

    void Level10()
    {
        gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.03f;

        Noktazorluk = 24;
        maxdaireebat = 10f;
        maxdairenoktaebat = 10f;
        Merkeznoktazorluk = 24;
        // Makes nine random picks at a 0.03 second ball interval.
        for(int i = 1; i < 10; i++)
        {
            switch(Random.Range(1,6))
            {   
                case 1:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 2:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 3:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                case 4:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                default:
                Cisimlerarasibosluk(0.5f);
                Dairenoktaolusturma();
                Cisimlerarasibosluk(2f);
                break;
            }
        }
        
        
    }

    /// <summary>
    /// Zorlukayarla must run first because it sets levelcisimsayisi. The loop starts at 1, so it
    /// makes levelcisimsayisi - 1 objects, e.g. 11 for a count of 12.
    /// </summary>
    void Digerleveller()
    {
        
        

        Zorlukayarla();
        for(int i = 1; i < levelcisimsayisi; i++)
        {
            switch(Random.Range(1,6))
            {   
                case 1:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 2:
                Noktaolusturma();
                Cisimlerarasibosluk(2.6f);
                break;

                case 3:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                case 4:
                Daireolusturma();
                Cisimlerarasibosluk(2f);
                break;

                default:
                Cisimlerarasibosluk(0.5f);
                Dairenoktaolusturma();
                Cisimlerarasibosluk(2f);
                break;
            }
        }
    }

    /// <summary>
    /// Derives difficulty from the level in bands, using integer division; both circle sizes are
    /// fixed at 10.
    /// </summary>
    void Zorlukayarla()
    {
        maxdaireebat = 10f;
        maxdairenoktaebat = 10f;

        // Level 50 gives an interval of 0.03 - 0.005 = 0.025, Noktazorluk 25 + 10 = 35,
        // Merkeznoktazorluk 25 + 7 = 32 and a count of 10 + 2 = 12. Levels below 11 match no band,
        // so the count stays 0 and Digerleveller makes nothing.
        if(level>=11 && level <=100)
        {
            gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.03f-(level/10000f);
            Noktazorluk = 25  + level/5;
            Merkeznoktazorluk = 25 + level/7;
            levelcisimsayisi = 10 + level/20;
        }
        else if(level>=101 && level <=500)
        {
            // Level 200 gives an interval of 0.02 - 0.002 = 0.018, Noktazorluk 45 + 2 = 47,
            // Merkeznoktazorluk 38 + 2 = 40 and a count of 15 + 2 = 17.
            gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.02f-(level/100000f);
            Noktazorluk = 45  + level/90;
            Merkeznoktazorluk = 38 + level/100;
            levelcisimsayisi = 15 + level/100;
        }
        else if(level>=501 && level<=700)
        {
            gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.015f-(level/140000f);
            Noktazorluk = 50  + level/100;
            Merkeznoktazorluk = 43 + level/100;
            levelcisimsayisi = 20 + level/140;
        }
        else if(level>=701 && level <=1000)
        {
            // Level 1000 matches this band first, giving an interval of 0.01 - 0.005 = 0.005, so
            // the band below takes only levels from 1001.
            gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.01f-(level/200000f);
            Noktazorluk = 57  + level/40;
            Merkeznoktazorluk = 50 + level/50;
            levelcisimsayisi = 25 + level/200;
        }
        else if(level>=1000)
        {
            // From here the values are fixed except the count, which grows by one every 500
            // levels; e.g. level 1500 gives 30 + 3 = 33.
            gamecontrol.GetComponent<Topolustur>().topolusmaaraligi=0.005f;
            Noktazorluk = 82;
            Merkeznoktazorluk = 70;
            levelcisimsayisi = 30 + level /500;
        }
    }
    
}
