/*
 * Drives the salon scene end to end through the Salon helper and checks what a player would see.
 * Each test starts a relaunched scene, with static fields reset and save data in a temp folder,
 * and touches it only through Click, Drag and Wait. It then reads objects by name and counts log
 * lines captured since that launch. Seat(n) is Start, then a click on Player_n and half a second
 * of waiting, so seated tests begin with the menu gone. Tests that pass one folder to two Start
 * calls check what the first run saved.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One short test a job, driven as the player or a caller drives it.
public class JobTests
{
    [Fact]
    public void StartShowsTitleSlidesMenuInAndLaysHairOut()
    {
        // Start has already waited one second, so the menu's slide-in checked below has finished.
        SalonScene scene = Salon.Start();
        Assert.Equal(100, scene.Get<SpriteRenderer>("Title").sortingOrder);
        // The third argument is the decimal precision, so both x positions are compared to two
        // places.
        Assert.Equal(94.4f, scene.Find("Player_1").transform.position.x, 2);
        Assert.Equal(105.8f, scene.Find("Player_4").transform.position.x, 2);
        Transform strand = scene.Find("Hair_1").transform;
        Assert.Equal(new Vector3(-0.9f, 0.53f, 0f), strand.localPosition);
        // A strand's layer can be negative; Hair_1 is laid out at -2.
        Assert.Equal(-2, scene.Get<Hair>("Hair_1").layer);
    }

    [Fact]
    public void SeatingAClientShowsBannerStylesHairAndReadiesTools()
    {
        SalonScene scene = Salon.Seat(2);
        // Count needs the whole log line to match exactly, and Logs is cleared at each relaunch,
        // so 1 means shown once during start and seating.
        Assert.Equal(1, Salon.Count("[SimAds] BigBanner shown"));
        Assert.True(scene.Find("Client_2").activeInHierarchy);
        // Seating moves the shared HairRoot under the seated client's head.
        Assert.Same(scene.Find("Head_2").transform, scene.Find("HairRoot").transform.parent);
        Assert.Equal("_spriteHair_1[16]", scene.Get<SpriteRenderer>("Hair_1").sprite.name);
        // An enabled collider is what lets the tool be clicked.
        Assert.True(scene.Get<BoxCollider2D>("Shampoo").enabled);
    }

    [Fact]
    public void LockedClientIsUnlockedByVideoAndStaysUnlockedAfterRestart()
    {
        // The folder is kept so the second Start reads the data the first run saved.
        string folder = Salon.NewFolder();
        SalonScene scene = Salon.Start(folder);
        scene.Click("Player_4");
        scene.Wait(0.2f);
        Assert.Equal(1, Salon.Count("[SimAds] RewardVideo shown"));
        // The video hides only the mask; the client is not seated until a later click.
        Assert.False(scene.Find("Player_4_ADMaskButton").activeSelf);
        Assert.False(scene.Find("Client_4").activeSelf);

        // Relaunch resets static fields, so Player_4 can only stay unlocked through data saved in
        // the folder.
        scene = Salon.Start(folder);
        Assert.False(scene.Find("Player_4_ADMaskButton").activeSelf);
        // Only the clicked client was unlocked; Player_5 keeps its mask.
        Assert.True(scene.Find("Player_5_ADMaskButton").activeSelf);
        scene.Click("Player_4");
        scene.Wait(0.2f);
        Assert.True(scene.Find("Client_4").activeSelf);
    }

    [Fact]
    public void ScissorsShortenTheHairTheyCross()
    {
        SalonScene scene = Salon.Seat(1);
        // The object name is spelt as the scene has it.
        scene.Click("Scisors");
        Assert.Equal(400, scene.Get<SpriteRenderer>("Scisors_Icon").sortingOrder);
        scene.Drag(new Vector2(-2f, 1.5f), new Vector2(2f, 1.5f));
        // 0.65 is the shortest length repeated cuts reach in the rule tests, so this range accepts
        // any cut below 1.1.
        Assert.InRange(Salon.Strand(scene, 3).localScale.y, 0.65f, 1.1f);
    }

    [Fact]
    public void TipsAndSwipesScrollTheTableAndDecorReplacesHairPastTabThree()
    {
        SalonScene scene = Salon.Seat(1);
        // TipLeft's collider is off at tab 0, so Click returns false and the index stays 0.
        Assert.False(scene.Click("TipLeft"));
        Assert.Equal(0, scene.Get<CameraScroll>("CameraScroll").index);
        scene.Click("TipRight");
        scene.Wait(2f);
        Assert.Equal(1, scene.Get<CameraScroll>("CameraScroll").index);
        // With precision 0 the x position only has to round to -16.
        Assert.Equal(-16f, scene.Find("ToolTable").transform.position.x, 0);
        // Each leftward swipe along y = -4 moves one tab: 1 + 3 = 4.
        for (int i = 0; i < 3; i++)
        {
            scene.Drag(new Vector2(-1f, -4f), new Vector2(-7f, -4f));
        }
        Assert.Equal(4, scene.Get<CameraScroll>("CameraScroll").index);
        // Past tab three the hair colliders switch off and the decor colliders switch on.
        Assert.False(scene.Get<BoxCollider2D>("Hair_0").enabled);
        Assert.True(scene.Get<BoxCollider2D>("Bow_0").enabled);
    }

    [Fact]
    public void DecorDraggedOntoTheHeadSnapsOnAndSendsTheOtherBack()
    {
        SalonScene scene = Salon.Seat(1);
        // Four swipes from tab 0 reach tab 4, where the bows are.
        for (int i = 0; i < 4; i++)
        {
            scene.Drag(new Vector2(-1f, -4f), new Vector2(-7f, -4f));
        }
        scene.Wait(2f);
        // The bow is dragged from the table to a point inside the box around the head.
        scene.Drag(new Vector2(0f, -3.8f), new Vector2(0.8f, 2.5f));
        Assert.Same(scene.Find("DecorPoint").transform, scene.Find("Bow_1").transform.parent);
        Assert.Equal("Bow_1_On", scene.Get<SpriteRenderer>("Bow_1").sprite.name);
        Assert.Equal(300, scene.Get<SpriteRenderer>("Bow_1").sortingOrder);

        // Dropping Bow_0 on the head sends Bow_1 back to its slot, and its sprite loses the _On
        // suffix.
        scene.Drag(new Vector2(-3f, -3.8f), new Vector2(0.8f, 2.5f));
        Assert.Same(scene.Find("DecorPoint").transform, scene.Find("Bow_0").transform.parent);
        Assert.Same(scene.Find("BowSlot").transform, scene.Find("Bow_1").transform.parent);
        Assert.Equal("Bow_1", scene.Get<SpriteRenderer>("Bow_1").sprite.name);
    }

    [Fact]
    public void PhotoShowsInterstitialPosesAndPlaysShutterAfterSixTenths()
    {
        SalonScene scene = Salon.Seat(2);
        scene.Click("Photo");
        Assert.Equal(1, Salon.Count("[CytarenSdk] Interstitial(MGC)"));
        Assert.True(scene.Find("PhotoFon_0").activeSelf);
        Assert.Same(scene.Find("PhotoFon_0").transform, scene.Find("Client_2").transform.parent);
        // Right after the click the clip is index 13; it becomes 3 only after 0.6 seconds.
        Assert.Equal("_clickAudio[13]", scene.Get<AudioSource>("Click").clip.name);
        scene.Wait(0.6f);
        Assert.Equal("_clickAudio[3]", scene.Get<AudioSource>("Click").clip.name);
    }

    [Fact]
    public void SelfieOpensTheCameraAndTheShotLetsPlayGoOn()
    {
        SalonScene scene = Salon.Start();
        // Two clicks on Player_0 open the selfie camera; a third click below replaces its texture
        // with a new, playing one and stops the first.
        scene.Click("Player_0");
        scene.Click("Player_0");
        scene.Wait(0.5f);
        RawImage image = scene.Get<RawImage>("SelfieImage");
        WebCamTexture first = (WebCamTexture)image.texture;
        Assert.True(first.isPlaying);
        Assert.True(scene.Find("SelfieMask").activeSelf);
        scene.Click("Player_0");
        scene.Wait(0.5f);
        Assert.False(first.isPlaying);
        Assert.True(((WebCamTexture)image.texture).isPlaying);

        // The shot replaces the live camera texture with a 500-pixel-wide Texture2D and seats
        // client 0.
        scene.Click("btCamera");
        scene.Wait(0.5f);
        Assert.IsType<Texture2D>(image.texture);
        Assert.Equal(500, image.texture.width);
        Assert.True(scene.Find("Client_0").activeSelf);
        Assert.Same(scene.Find("Head_0").transform, scene.Find("HairRoot").transform.parent);
        Assert.False(scene.Find("SelfieMask").activeSelf);

        Random.InitState(1); // the photo's draw picks its first animation
        scene.Click("Photo");
        Assert.StartsWith("Photo", scene.Get<Animator>("PhotoFon_1").playingState);
    }

    [Fact]
    public void HomeGoesBackToTheMenuWithMasksForWhatIsLocked()
    {
        SalonScene scene = Salon.Seat(1);
        // The mask is hidden by hand, so the check below shows that Home puts it back for a locked
        // client.
        scene.Find("Player_3_ADMaskButton").SetActive(false);
        scene.Click("Home");
        scene.Wait(1f);
        Assert.Equal(1, Salon.Count("[CytarenSdk] CloseBigNative"));
        Assert.True(scene.Find("Player_3_ADMaskButton").activeSelf);
        Assert.True(scene.Find("Title").activeSelf);
        Assert.False(scene.Find("Client_1").activeSelf);
        // Back on the menu, the next-day gift button is shown again.
        Assert.True(scene.Find("ButtonGetNextGift").activeSelf);
    }

    [Fact]
    public void NextDayBonusAsksForLaterLoginTheSameDayAndUnlocksAllOnALaterDay()
    {
        SalonScene scene = Salon.Start();
        // A fresh folder has no saved claim, and the button opens NextBonusPanel rather than the
        // tip panel.
        scene.Click("ButtonGetNextGift");
        Assert.True(scene.Find("NextBonusPanel").activeSelf);
        Assert.False(scene.Find("TipPanel").activeSelf);

        string folder = Salon.NewFolder();
        // PlayerPrefs.txt holds one tab-separated key and value per line; the claim date is set
        // earlier than today, so this start counts as a later day.
        File.WriteAllText(Path.Combine(folder, "PlayerPrefs.txt"), "lastClameDate\t2020-01-01\nisRecordFristDay\t1\n");
        scene = Salon.Start(folder);
        scene.Click("ButtonGetNextGift");
        // Closing the tip leaves the gift button in place for another try.
        scene.Click("TipClose");
        scene.Wait(0.1f);
        Assert.True(scene.Find("ButtonGetNextGift").activeSelf);
        scene.Click("ButtonGetNextGift");
        Assert.Equal("确定观看视频解锁全部？", scene.Get<Text>("TipText").text);
        scene.Click("TipConfirm");
        Assert.False(scene.Find("TipPanel").activeSelf);
        Assert.True(scene.Find("GetGiftPanel").activeSelf);
        // The masks of players 0, 3, 4 and 5 all go after the confirmed video.
        foreach (string mask in new[] { "Player_0_ADMaskButton", "Player_3_ADMaskButton", "Player_4_ADMaskButton", "Player_5_ADMaskButton" })
        {
            Assert.False(scene.Find(mask).activeSelf);
        }
        scene.Wait(0.1f);
        // A tenth of a second later the gift button is hidden, since nothing is left to unlock.
        Assert.False(scene.Find("ButtonGetNextGift").activeSelf);
    }

    [Fact]
    public void GallerySavesTheShotAndLoadsTheNewestPicture()
    {
        string folder = Salon.NewFolder();
        SalonScene scene = Salon.Start(folder);
        scene.Click("btSave");
        // The saved picture is searched for recursively under the folder's Gallery directory.
        string[] saved = Directory.GetFiles(Path.Combine(folder, "Gallery"), "*.png", SearchOption.AllDirectories);
        Assert.Single(saved);
        Assert.Equal(500, NativeGallery.LoadImageAtPath(saved[0]).width);

        // The texture is cleared, so the height check shows that btLoad set it.
        scene.Get<RawImage>("SelfieImage").texture = null;
        scene.Click("btLoad");
        scene.Wait(0.1f);
        Assert.Equal(500, scene.Get<RawImage>("SelfieImage").texture.height);
    }

    [Fact]
    public void HeadFollowsPointerAndScreenHelpersDoTheirPart()
    {
        SalonScene scene = Salon.Seat(1);
        // A short drag at x = 4 tilts the head between 1 and 3 degrees toward the pointer.
        scene.Drag(new Vector2(4f, 1.5f), new Vector2(4f, 1.6f));
        Assert.InRange(scene.Find("Head_1").transform.localRotation.eulerAngles.z, 1f, 3f);
        // GUI.labels collects the drawn labels; the frame counter shows 50 fps.
        Assert.Contains("50 fps", string.Join(" ", GUI.labels));
        // A matchWidthOrHeight of 0 makes the canvas scale by width alone.
        Assert.Equal(0f, scene.Get<CanvasScaler>("Canvas").matchWidthOrHeight);
        Assert.Equal(-8.89f, scene.Find("BorderLeft").transform.position.x, 2);
        Assert.Equal(8.89f, scene.Find("BorderRight").transform.position.x, 2);

        Image cameraImage = scene.Get<Image>("CameraImage");
        // The sprite is set first, so the null check shows that opening the camera clears it.
        cameraImage.sprite = new Sprite();
        scene.Click("btOpenCamera");
        scene.Wait(0.1f);
        Assert.Null(cameraImage.sprite);
        Assert.True(((WebCamTexture)cameraImage.material.mainTexture).isPlaying);
        Assert.Null(scene.Get<Image>("PhotoImage").material.mainTexture);

        // Passing true shows the failure text and the loading panel, which hides itself within 1.1
        // seconds.
        LoadingVideoAdsProcess.Instance.ProcessLoadingResult(true);
        Assert.Equal("Video Loading Fail !!", LoadingVideoAdsProcess.Instance.loading_result.GetComponent<Text>().text);
        Assert.True(LoadingVideoAdsProcess.Instance.loading_ads.activeSelf);
        scene.Wait(1.1f);
        Assert.False(LoadingVideoAdsProcess.Instance.loading_ads.activeSelf);
    }
}
