// The host's part: every object and serialized field of the salon scene that the scripts reach.
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SalonScene
{
    /// <summary>
    /// Builds every object, adds its components and then fills their serialized fields by name
    /// through Set, so each string handed to Set must match the target field's spelling exactly,
    /// odd spellings included. Order matters: an object must exist before a later Set or Find
    /// reaches it. For example, CreateTools must run before the Find("ScisorsTool") further down.
    /// </summary>
    private void Create()
    {
        GameObject cameraGo = Make("Main Camera", null, 0f, 0f, -10f);
        // The MainCamera tag is what Unity's Camera.main looks up.
        cameraGo.tag = "MainCamera";
        Camera mainCamera = cameraGo.AddComponent<Camera>();
        // A second camera sits at the main camera's position; it is handed to PhotoCore as
        // targetCamera further down.
        Camera photoCamera = Make("PhotoCamera", null, 0f, 0f, -10f).AddComponent<Camera>();

        // Managers, created first as Unity would list them.
        Start_End_Game startEnd = Make("Start_End_Game").AddComponent<Start_End_Game>();
        // Mananger is only created here; its fields are filled near the end of Create, once every
        // piece it refers to exists.
        Mananger mananger = Make("Mananger").AddComponent<Mananger>();
        UIController uiController = Make("UIController").AddComponent<UIController>();
        CameraScroll cameraScroll = Make("CameraScroll").AddComponent<CameraScroll>();
        InstrumentController instrumentController = Make("InstrumentController").AddComponent<InstrumentController>();
        DecorController decorController = Make("DecorController").AddComponent<DecorController>();
        HairController hairController = Make("HairController").AddComponent<HairController>();
        HairTest hairTest = Make("HairTest").AddComponent<HairTest>();
        C_ButtonMoving buttonMoving = Make("ButtonMoving").AddComponent<C_ButtonMoving>();

        GameObject sound = Make("Sound");
        SaundController saund = sound.AddComponent<SaundController>();
        // Three separate AudioSources under Sound, one each for the player's voice, clicks and
        // instruments, each paired with its own clip array (12, 14 and 9 clips).
        Set(saund, "_player", Make("PlayerVoice", sound).AddComponent<AudioSource>());
        Set(saund, "_clik", Make("Click", sound).AddComponent<AudioSource>());
        Set(saund, "_instrument", Make("InstrumentSound", sound).AddComponent<AudioSource>());
        Set(saund, "_choesPlayerSuand", Clips("_choesPlayerSuand", 12));
        Set(saund, "_clickAudio", Clips("_clickAudio", 14));
        Set(saund, "_workInstrumentSaund", Clips("_workInstrumentSaund", 9));

        // Title, chair, background and the scrolling tool table.
        GameObject title = Make("Title");
        Picture(title, "Title", 100);
        GameObject stul = Make("Stul", null, 0f, -1f, 0f, false);
        Picture(stul, "Stul");
        GameObject background = Make("Background");
        Picture(background, "Background", -200);
        GameObject table = Make("ToolTable", null, 0f, -3.8f);
        Picture(table, "ToolTable", 5);
        // This Animator is later given to PlayerController._anim directly rather than through Set,
        // because _anim is a public field.
        Animator tableAnimator = table.AddComponent<Animator>();
        GameObject scrollTips = Make("ScrollTips", null, 0f, 0f, 0f, false);
        GameObject scrollHint = Make("ScrollHint", null, 0f, -2.4f, 0f, false);
        GameObject scrollButton = Make("ScrollButton", null, 0f, -5f);

        // The clients: Client_0 is the selfie, Client_1..5 drawn clients, each with a head and eyes.
        GameObject clientRoot = Make("ClientRoot", null, 0f, -0.5f);
        GameObject players = Make("Players", clientRoot);
        PlayerController playerController = players.AddComponent<PlayerController>();
        // Six clients and heads but only five animators: Client_0, the selfie, gets none, so
        // Client_i uses clientAnimators[i - 1]. For example, Client_1 maps to index 0 and Client_5
        // to index 4.
        var clients = new GameObject[6];
        var heads = new GameObject[6];
        var clientAnimators = new Animator[5];
        for (int i = 0; i < 6; i++)
        {
            clients[i] = Make("Client_" + i, players, 0f, 0f, 0f, false);
            Picture(clients[i], "Client_" + i, 20);
            if (i > 0)
            {
                clientAnimators[i - 1] = clients[i].AddComponent<Animator>();
            }
            // Each head sits 2 units above its client, and the eyes sit 0.22 below the head's
            // origin. The numbers given to Picture rise from client (20) to head (21) to eyes
            // (22).
            heads[i] = Make("Head_" + i, clients[i], 0f, 2f);
            Picture(heads[i], "Head_" + i, 21);
            HeadMover headMover = heads[i].AddComponent<HeadMover>();
            GameObject eyes = Make("Eyes_" + i, heads[i], 0f, -0.22f);
            Picture(eyes, "Eyes_" + i, 22);
            // Each HeadMover gets the eyes of its own head only.
            Set(headMover, "_eyes", eyes.transform);
        }
        var photoFons = new GameObject[2];
        for (int i = 0; i < 2; i++)
        {
            photoFons[i] = Make("PhotoFon_" + i, null, 0f, 0f, 0f, false);
            Picture(photoFons[i], "PhotoFon_" + i, -50);
            photoFons[i].AddComponent<Animator>();
        }

        // The hair: strands on a root that is seated on the client's head; the layout comes from HairTest's data.
        GameObject hairRoot = Make("HairRoot", heads[1]);
        GameObject decorPoint = Make("DecorPoint", null, 0f, 1.5f, 0f, false);
        var strands = new List<GameObject>();
        // Twelve strands, each tagged "Hair", with a collider and a child scaled 1.2 on y that
        // becomes the Hair component's _hair. Each strand also gets three sprite sets of 24
        // sprites.
        for (int i = 0; i < 12; i++)
        {
            GameObject strand = Make("Hair_" + i, hairRoot);
            strand.tag = "Hair";
            SpriteRenderer renderer = Picture(strand, "_spriteHair_0[0]");
            Box(strand, 0.3f, 2.2f, 0.6f);
            GameObject child = Make("Hair_" + i + "_Strand", strand);
            child.transform.localScale = new Vector3(1f, 1.2f, 1f);
            Hair hair = strand.AddComponent<Hair>();
            Set(hair, "_sprietRendereHair", renderer);
            Set(hair, "_spriteHair_0", Arts("_spriteHair_0", 24));
            Set(hair, "_spriteHair_1", Arts("_spriteHair_1", 24));
            Set(hair, "_spriteHair_2", Arts("_spriteHair_2", 24));
            Set(hair, "_hair", child);
            strands.Add(strand);
        }
        Hair[] hairs = All<Hair>(strands);
        // HairTest receives the same strand objects that the Hair components live on.
        hairTest.hair = strands.ToArray();
        // The text is read from the embedded resource "hairInfo.txt" in the running assembly. If
        // no resource has that exact name, GetManifestResourceStream returns null and the
        // StreamReader constructor throws.
        using (Stream data = Assembly.GetExecutingAssembly().GetManifestResourceStream("hairInfo.txt"))
        using (var reader = new StreamReader(data))
        {
            hairTest.hairInfo = new TextAsset(reader.ReadToEnd()) { name = "hairInfo" };
        }
        Set(hairController, "_hair", hairs);
        Set(hairController, "_hairTest", hairTest);

        // The menu: client buttons with their AD masks, and the buttons that slide in and out.
        GameObject menu = Make("Menu", null, 100f);
        var playerButtons = new GameObject[6];
        for (int i = 0; i < 6; i++)
        {
            // The first three buttons form a column at x = -1, the other three a column at x =
            // 1.2; y = 2 - 2 * (i % 3) gives 2, 0 and -2 down each column. For example, i = 4
            // gives (1.2, 0).
            playerButtons[i] = TapButton("Player_" + i, menu, i < 3 ? -1f : 1.2f, 2f - 2f * (i % 3));
            playerButtons[i].AddComponent<ButtonMove>();
        }
        // ADSManager indexes this array by (int)UnlcokItemType, so the order here, Player_3, 4, 5
        // and then 0, must follow that enum's order.
        GameObject[] masks =
        {
            TapButton("Player_3_ADMaskButton", playerButtons[3], 0f, 0f, -1f),
            TapButton("Player_4_ADMaskButton", playerButtons[4], 0f, 0f, -1f),
            TapButton("Player_5_ADMaskButton", playerButtons[5], 0f, 0f, -1f),
            TapButton("Player_0_ADMaskButton", playerButtons[0], 0f, 0f, -1f)
        };
        GameObject play = TapButton("Play", menu, 0f, 0f);
        GameObject quit = TapButton("Quit", menu, -2f, -4f);
        GameObject info = TapButton("Info", menu, 2f, -4f);
        GameObject home = TapButton("Home", menu, -1.44f, 4f, 0f, false);
        GameObject photo = TapButton("Photo", menu, 1.44f, 4f, 0f, false);
        GameObject btCamera = TapButton("btCamera", menu, 0f, -8f, 0f, false);
        foreach (GameObject button in new[] { play, quit, info, home, photo, btCamera })
        {
            button.AddComponent<ButtonMove>();
        }
        // Left-column buttons go to the m_butLeft fields and right-column buttons to m_butRigth,
        // matching the two columns built above.
        Set(buttonMoving, "m_butLeft_0", playerButtons[0].transform);
        Set(buttonMoving, "m_butLeft_1", playerButtons[1].transform);
        Set(buttonMoving, "m_butLeft_2", playerButtons[2].transform);
        Set(buttonMoving, "m_butRigth_0", playerButtons[3].transform);
        Set(buttonMoving, "m_butRigth_1", playerButtons[4].transform);
        Set(buttonMoving, "m_butRigth_2", playerButtons[5].transform);
        Set(buttonMoving, "m_butLeft_Quit", quit.transform);
        Set(buttonMoving, "m_butRigth_Rate", info.transform);
        Set(buttonMoving, "m_butLeft_Back", home.transform);
        Set(buttonMoving, "m_butRigth_Foto", photo.transform);
        Set(buttonMoving, "m_butScreenFoto", btCamera.transform);
        // Four curves built by Curve from 0, 0.1, 0.2 and 0.3.
        Set(buttonMoving, "mac_show_0", Curve(0f));
        Set(buttonMoving, "mac_show_1", Curve(0.1f));
        Set(buttonMoving, "mac_show_2", Curve(0.2f));
        Set(buttonMoving, "mac_show_3", Curve(0.3f));

        // The tool buttons on the table, six a tab over tabs 0..3, then the decor slots on tabs 4..6.
        var instruments = new Instrument[ToolNames.Length];
        var toolColliders = new BoxCollider2D[ToolNames.Length];
        for (int i = 0; i < ToolNames.Length; i++)
        {
            // Six buttons per tab, with tabs 16 units apart: x = (i / 6) * 16 + (i % 6 - 2.5) *
            // 2.6. Within a tab this places buttons at -6.5, -3.9, -1.3, 1.3, 3.9 and 6.5. For
            // example, i = 7 gives 16 - 3.9 = 12.1. Decor slots start at tab 4, so tools stay in
            // tabs 0..3 only while ToolNames has at most 24 names.
            GameObject button = TapButton(ToolNames[i], table, (i / 6) * 16f + (i % 6 - 2.5f) * 2.6f, 0f);
            toolColliders[i] = button.GetComponent<BoxCollider2D>();
            // Every tool collider starts disabled; the whole array is handed to Mananger as
            // _instrumenStart.
            toolColliders[i].enabled = false;
            GameObject icon = Make(ToolNames[i] + "_Icon", button, 0f, 0f);
            GameObject shadow = Make(ToolNames[i] + "_Shadow", button, 0f, -0.6f);
            Picture(shadow, "Shadow", 9);
            instruments[i] = button.AddComponent<Instrument>();
            Set(instruments[i], "_speed", 5f);
            Set(instruments[i], "_instrument", icon.transform);
            Set(instruments[i], "_shadow", shadow.transform);
            // Positions and shadow scales are paired by index, three states each.
            Set(instruments[i], "_posInstrument", new[] { new Vector2(0f, 0f), new Vector2(0f, 0.8f), new Vector2(0f, 0.3f) });
            Set(instruments[i], "_scaleShadow", new[] { new Vector2(1f, 1f), new Vector2(0.6f, 0.6f), new Vector2(0.8f, 0.8f) });
            Set(instruments[i], "_spriteRenderer", Picture(icon, ToolNames[i] + "_Icon", 10));
        }
        // tablePoints[i] = (-16 * i, -3.8) matches the 16-unit tab spacing: with the table at that
        // point, tab i's buttons center on x = 0, where the camera sits. The background moves only
        // 2 units per tab, so tab 3 puts the table at -48 and the background at -6.
        var tablePoints = new Vector2[7];
        var fonPoints = new Vector2[7];
        for (int i = 0; i < 7; i++)
        {
            tablePoints[i] = new Vector2(-16f * i, -3.8f);
            fonPoints[i] = new Vector2(-2f * i, 0f);
        }
        var tips = new TipMover[2];
        for (int i = 0; i < 2; i++)
        {
            float x = i == 0 ? -8f : 8f;
            GameObject tip = TapButton(i == 0 ? "TipLeft" : "TipRight", scrollTips, x, -3.8f, -1f);
            tips[i] = tip.AddComponent<TipMover>();
            Set(tips[i], "_tip", i == 0 ? Tip.left : Tip.right);
            // Each tip gets two points 0.15 to either side of its own x.
            tips[i].pos = new[] { new Vector2(x + 0.15f, -3.8f), new Vector2(x - 0.15f, -3.8f) };
        }

        // Decor: bows, hats and glasses, dragged from their slot onto the head.
        var decorColliders = new List<BoxCollider2D>();
        string[] kinds = { "Bow", "Hat", "Glasses" };
        // One on-head position per decor kind, in the same order as kinds.
        Vector2[] onHead = { new Vector2(0.8f, 1f), new Vector2(0f, 1.2f), new Vector2(0f, -0.2f) };
        var decor = new Decor[3][];
        for (int kind = 0; kind < 3; kind++)
        {
            // Decor slots sit on tabs 4, 5 and 6 of the table: x = 16 * (4 + kind).
            GameObject slot = Make(kinds[kind] + "Slot", table, 16f * (4 + kind), 0f);
            decor[kind] = new Decor[3];
            for (int k = 0; k < 3; k++)
            {
                // Items sit at x = -3, 0 and 3 in their slot; the first entry of _pos repeats that
                // start point and the second is the kind's on-head position.
                GameObject item = Make(kinds[kind] + "_" + k, slot, (k - 1) * 3f, 0f, -0.5f);
                SpriteRenderer renderer = Picture(item, kinds[kind] + "_" + k);
                BoxCollider2D box = Box(item, 1.6f, 1.6f);
                box.enabled = false;
                decorColliders.Add(box);
                Decor d = item.AddComponent<Decor>();
                // id is the item's index within its kind and idAll is the kind (0 bow, 1 hat, 2
                // glasses). Each kind gets its own layerSpriteActiv, 300 to 302, while
                // layerSpriteOff is 15 for all.
                d.id = k;
                d.idAll = kind;
                d.layerSpriteActiv = 300 + kind;
                d.layerSpriteOff = 15;
                Set(d, "_instrument", instrumentController);
                Set(d, "_pos", new[] { new Vector2((k - 1) * 3f, 0f), onHead[kind] });
                Set(d, "_spriteRenderer", renderer);
                Set(d, "_sprite", new[] { Art(kinds[kind] + "_" + k), Art(kinds[kind] + "_" + k + "_On") });
                // The check point is the on-head position raised by 5.3 on y. For example, the hat
                // gives (0, 6.5).
                Set(d, "_chakPoint", new Vector2(onHead[kind].x, onHead[kind].y + 5.3f));
                Set(d, "_decorController", decorController);
                Set(d, "_point", decorPoint);
                Set(d, "_startPoint", slot);
                Set(d, "_saund", saund);
                decor[kind][k] = d;
            }
        }
        // The three arrays follow the same kind order as idAll.
        Set(decorController, "_buses", decor[0]);
        Set(decorController, "_hats", decor[1]);
        Set(decorController, "_glases", decor[2]);

        Set(cameraScroll, "_speed", 5f);
        Set(cameraScroll, "_camera", mainCamera);
        Set(cameraScroll, "_fon", background.transform);
        Set(cameraScroll, "_table", table.transform);
        Set(cameraScroll, "_fonPoint", fonPoints);
        Set(cameraScroll, "_tablePoint", tablePoints);
        Set(cameraScroll, "_mananger", mananger);
        // CameraScroll receives the BoxCollider2D of each hair strand and every decor collider.
        Set(cameraScroll, "_hair", All<BoxCollider2D>(strands));
        Set(cameraScroll, "_decor", decorColliders.ToArray());
        Set(cameraScroll, "_tip", tips);

        CreateTools(instrumentController, mananger, playerController, saund, strands, hairs);

        // The selfie image with its parents, mask and background.
        GameObject selfieStart = Make("SelfieStart", null, 0f, 1f);
        // SelfieEnd hangs under the selfie client's head, and the selfie image starts as its
        // child; TestCamera is given both SelfieStart and SelfieEnd as parents.
        GameObject selfieEnd = Make("SelfieEnd", heads[0]);
        GameObject selfieMask = Make("SelfieMask", null, 0f, 1f, 0f, false);
        Picture(selfieMask, "SelfieMask", 60);
        GameObject selfieFon = Make("SelfieFon", null, 0f, 0f, 0f, false);
        Picture(selfieFon, "SelfieFon", 40);
        GameObject selfie = Make("SelfieImage", selfieEnd);
        RawImage selfieImage = selfie.AddComponent<RawImage>();
        TestCamera testCamera = selfie.AddComponent<TestCamera>();
        Set(testCamera, "_parentEnd", selfieEnd);
        Set(testCamera, "_parentStart", selfieStart);
        Set(testCamera, "_hair", hairRoot);
        Set(testCamera, "_mask", selfieMask);
        Set(testCamera, "_fon", selfieFon);
        Set(testCamera, "_table", table);

        PhotoCore photoCore = Make("PhotoCore").AddComponent<PhotoCore>();
        GameObject photoImage = Make("PhotoImage");
        // The photo result goes to the selfie's RawImage.
        photoCore.targetTexture = selfieImage;
        photoCore.uiTexture = photoImage.AddComponent<Image>();
        photoCore.targetCamera = photoCamera;
        photoCore.targetMaterial = photoImage;
        // The lambdas capture photoCore, so the buttons call into this PhotoCore instance.
        UiButton("btSave", null, () => photoCore.GetScreenToGralliely());
        UiButton("btLoad", null, () => photoCore.LoadImageFromPhone());

        OpenCamera openCamera = Make("OpenCamera").AddComponent<OpenCamera>();
        GameObject cameraImage = Make("CameraImage");
        cameraImage.AddComponent<Image>();
        UiButton("btOpenCamera", null, () => openCamera.SetTextureToOpenCamera(cameraImage));

        // Players' controller and the game's managers.
        Set(playerController, "_player", clients);
        Set(playerController, "mh_trans", clientRoot.transform);
        Set(playerController, "_haierController", hairController);
        playerController._anim = tableAnimator;
        Set(playerController, "_fon", photoFons);
        // Only the five drawn clients' animators go here.
        Set(playerController, "_moveInstrument", clientAnimators);
        Set(playerController, "_instrument", table);
        Set(playerController, "_headMover", All<HeadMover>(heads));
        Set(playerController, "_scroll", new[] { scrollTips, scrollHint });
        Set(playerController, "_decor", decorPoint);
        Set(playerController, "_saund", saund);

        // Each player button's ButtonMove, added when the menu was built, is handed to Mananger in
        // button order.
        Set(mananger, "_player", All<ButtonMove>(playerButtons));
        Set(mananger, "_home", home.GetComponent<ButtonMove>());
        Set(mananger, "_quit", quit.GetComponent<ButtonMove>());
        Set(mananger, "_info", info.GetComponent<ButtonMove>());
        Set(mananger, "_photo", photo.GetComponent<ButtonMove>());
        Set(mananger, "_cameraScroll", cameraScroll);
        Set(mananger, "_instrument", instruments);
        Set(mananger, "_playerController", playerController);
        Set(mananger, "_instrumentController", instrumentController);
        Set(mananger, "_decorController", decorController);
        Set(mananger, "_testCamera", testCamera);
        Set(mananger, "_screenChot", btCamera.GetComponent<ButtonMove>());
        Set(mananger, "_stul", stul);
        Set(mananger, "_hair", hairRoot);
        Set(mananger, "_head", heads);
        Set(mananger, "_decorPoint", decorPoint);
        Set(mananger, "_saund", saund);
        Set(mananger, "_fonStart", title);
        Set(mananger, "_instrumenStart", toolColliders);
        Set(mananger, "_scrollButton", scrollButton);

        Set(uiController, "_mananger", mananger);
        Set(uiController, "_player", playerController);
        Set(uiController, "_saund", saund);
        Set(uiController, "_cameraScroll", cameraScroll);

        Set(startEnd, "_mananger", mananger);
        Set(startEnd, "_uiController", uiController);
        Set(startEnd, "_cameraScroll", cameraScroll);
        Set(startEnd, "_playerController", playerController);
        Set(startEnd, "_instrumentController", instrumentController);
        Set(startEnd, "_decorController", decorController);
        Set(startEnd, "_testCamera", testCamera);
        Set(startEnd, "_hair", hairs);
        Set(startEnd, "_hairTest", hairTest);
        Set(startEnd, "_saund", saund);
        // Found by name, so this line depends on CreateTools having made "ScisorsTool" with a
        // ScisorsPos on it.
        Set(startEnd, "mc_scisorsPos", Find("ScisorsTool").GetComponent<ScisorsPos>());
        Set(startEnd, "mc_buttonMoving", buttonMoving);

        // The four AD mask buttons go to the ad layer in the enum order above.
        CreateAds(masks);

        // Screen helpers: FPS label, canvas match, borders at the screen's edges.
        Make("FPS").AddComponent<Fps>();
        GameObject canvas = Make("Canvas");
        // SetScreen is given the CanvasScaler that sits on the same canvas object.
        canvas.AddComponent<SetScreen>().scaler = canvas.AddComponent<CanvasScaler>();
        // Two borders share the main camera and differ only in the anchor they are given.
        C_BorderAuto left = Make("BorderLeft", null, 0f, 0f).AddComponent<C_BorderAuto>();
        left._camera = mainCamera;
        left.me_position = TextAnchor.MiddleLeft;
        C_BorderAuto right = Make("BorderRight", null, 0f, 0f).AddComponent<C_BorderAuto>();
        right._camera = mainCamera;
        right.me_position = TextAnchor.MiddleRight;
    }
}
