// The host's part: the tools that work on the hair, and the ad layer's objects.
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public sealed partial class SalonScene
{
    /// <summary>
    /// Builds each hair tool with its colliders, particles and sound, then hands all of them, plus
    /// the strands and their Hair components from Create, to the one InstrumentController at the
    /// end.
    /// </summary>
    private void CreateTools(InstrumentController controller, Mananger mananger, PlayerController player, SaundController saund,
        List<GameObject> strands, Hair[] hairs)
    {
        // One array of eight colors is given to both ScisorsPos and the InstrumentController, so
        // both hold the same instance.
        var colors = new[]
        {
            new Color(0.1f, 0.1f, 0.1f), new Color(0.9f, 0.8f, 0.3f), new Color(0.5f, 0.3f, 0.1f), new Color(0.8f, 0.1f, 0.1f),
            new Color(0.9f, 0.4f, 0.7f), new Color(0.2f, 0.4f, 0.9f), new Color(0.3f, 0.8f, 0.3f), new Color(0.6f, 0.2f, 0.8f)
        };

        GameObject bubbles = Make("ShampooBubbles");
        var bubbleObjects = new List<GameObject>();
        // Twenty bubbles, each tagged "Buble", placed at local y = 20, scaled to 0.3 and given a 1
        // × 1 collider. Each Buble gets a three-sprite set.
        for (int i = 0; i < 20; i++)
        {
            GameObject bubble = Make("Buble_" + i, bubbles, 0f, 20f, 0f, false);
            bubble.tag = "Buble";
            bubble.transform.localScale = new Vector3(0.3f, 0.3f, 1f);
            Box(bubble, 1f, 1f);
            Buble buble = bubble.AddComponent<Buble>();
            Set(buble, "_spriteRenderer", Picture(bubble, "Buble", 150));
            Set(buble, "_sprites", Arts("_sprites", 3));
            bubbleObjects.Add(bubble);
        }

        GameObject drops = Make("ShowerDrops");
        var showers = new List<GameObject>();
        // Ten drops, each made of three parts at x = -0.2, 0 and 0.2.
        for (int i = 0; i < 10; i++)
        {
            GameObject drop = Make("Drop_" + i, drops, 0f, 0f, 0f, false);
            var capli = new GameObject[3];
            for (int j = 0; j < 3; j++)
            {
                capli[j] = Make("Drop_" + i + "_" + j, drop, (j - 1) * 0.2f, 0f);
                Picture(capli[j], "Drop", 160);
            }
            Set(drop.AddComponent<ShowerMover>(), "_capli", capli);
            showers.Add(drop);
        }

        // This object is the one handed to the controller as _shaverCollider.
        GameObject shower = Make("ShowerCollider", null, 0f, 0f, 0f, false);
        Box(shower, 1f, 8f, -4f);
        shower.AddComponent<ShowerCollider>();

        // The comb and the towel are wired the same way: controller, an EdgeCollider2D of their
        // own, the strands' Hair components and the sound controller.
        GameObject comb = Make("CombTool", null, 0f, 0f, 0f, false);
        ComdPos comdPos = comb.AddComponent<ComdPos>();
        Set(comdPos, "_instrument", controller);
        Set(comdPos, "_dge", comb.AddComponent<EdgeCollider2D>());
        Set(comdPos, "_hair", All<Hair>(strands));
        Set(comdPos, "_saund", saund);

        GameObject towel = Make("TowelTool", null, 0f, 0f, 0f, false);
        Towel towelScript = towel.AddComponent<Towel>();
        Set(towelScript, "_instrument", controller);
        Set(towelScript, "_dge", towel.AddComponent<EdgeCollider2D>());
        Set(towelScript, "_hair", All<Hair>(strands));
        Set(towelScript, "_saund", saund);

        // The name "ScisorsTool" is looked up by Find in Create, so it must stay as it is.
        GameObject scisors = Make("ScisorsTool", null, 0f, 0f, 0f, false);
        GameObject scisorsParticle = Make("ScisorsParticle", scisors);
        GameObject trail = Make("ScisorsTrail", scisors);
        trail.AddComponent<TrailRenderer>();
        ScisorsPos scisorsPos = scisors.AddComponent<ScisorsPos>();
        // The particle's GameObject is passed separately as _particlePos, next to its
        // ParticleSystem.
        Set(scisorsPos, "_partical", scisorsParticle.AddComponent<ParticleSystem>());
        Set(scisorsPos, "_particlePos", scisorsParticle);
        Set(scisorsPos, "_dge", scisors.AddComponent<EdgeCollider2D>());
        Set(scisorsPos, "_trailRender", trail.transform);
        Set(scisorsPos, "_instrument", controller);
        Set(scisorsPos, "_saund", saund);
        Set(scisorsPos, "_color", colors);

        GameObject hairGrow = Make("HairGrowTool", null, 0f, 0f, 0f, false);
        Box(hairGrow, 0.8f, 0.8f);
        HairGrow grow = hairGrow.AddComponent<HairGrow>();
        Set(grow, "_instrument", controller);
        Set(grow, "_saund", saund);
        Set(grow, "_particle", Make("HairGrowParticle", hairGrow, 0f, 0f, 0f, false));

        GameObject shaver = Make("ShaverTool", null, 0f, 0f, 0f, false);
        ShaverPos shaverPos = shaver.AddComponent<ShaverPos>();
        Set(shaverPos, "_partical", Make("ShaverParticle", shaver).AddComponent<ParticleSystem>());
        Set(shaverPos, "_dge", shaver.AddComponent<EdgeCollider2D>());

        // CurlerBig curls, CurlerSmall curls tighter, Straitener straightens.
        string[] curlers = { "CurlerBigTool", "CurlerSmallTool", "StraitenerTool" };
        int[] curlIds = { 1, 2, 0 };
        var curlet = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            curlet[i] = Make(curlers[i], null, 0f, 0f, 0f, false);
            CurletBig curler = curlet[i].AddComponent<CurletBig>();
            curler.id = curlIds[i];
            Set(curler, "_dge", curlet[i].AddComponent<EdgeCollider2D>());
            Set(curler, "_instrument", controller);
            Set(curler, "_particle", Make(curlers[i] + "Particle", curlet[i], 0f, 0f, 0f, false));
            Set(curler, "_saund", saund);
        }

        GameObject thumb = Make("ThumbTool", null, 0f, 0f, 0f, false);
        Thumb thumbScript = thumb.AddComponent<Thumb>();
        // The thumb tool has two particle objects, each with a ParticleSystem, passed together as
        // _particle.
        GameObject[] thumbParticles = { Make("ThumbParticle_0", thumb), Make("ThumbParticle_1", thumb) };
        thumbParticles[0].AddComponent<ParticleSystem>();
        thumbParticles[1].AddComponent<ParticleSystem>();
        Set(thumbScript, "_dge", thumb.AddComponent<EdgeCollider2D>());
        Set(thumbScript, "_particle", thumbParticles);
        Set(thumbScript, "_saund", saund);
        Set(thumbScript, "_instrument", controller);

        // The hair dryer's air is three ParticleSystems under one ParticleObj.
        GameObject air = Make("HairdryerAir");
        ParticleObj particle = air.AddComponent<ParticleObj>();
        Set(particle, "_particleS", Make("Air_S", air).AddComponent<ParticleSystem>());
        Set(particle, "_particleSs", Make("Air_Ss", air).AddComponent<ParticleSystem>());
        Set(particle, "_particle", Make("Air", air).AddComponent<ParticleSystem>());

        Set(controller, "_mananger", mananger);
        Set(controller, "_shampooAll", bubbleObjects);
        Set(controller, "_showerAll", showers);
        // The controller gets the strands twice: as GameObjects in _hair and as Hair components in
        // _hairClass.
        Set(controller, "_hair", strands.ToArray());
        Set(controller, "_hairClass", hairs);
        Set(controller, "_comb", comb);
        Set(controller, "_scisors", scisors);
        Set(controller, "_hairGrow", hairGrow);
        Set(controller, "_shaver", shaver);
        Set(controller, "_curlet", curlet);
        Set(controller, "_thump", thumb);
        Set(controller, "_towel", towel);
        Set(controller, "_color", colors);
        Set(controller, "_shampoo", bubbles);
        // The bubbles' Buble components and their colliders are passed as two arrays drawn from
        // the same list.
        Set(controller, "_buble", All<Buble>(bubbleObjects));
        Set(controller, "_bubleCollider", All<BoxCollider2D>(bubbleObjects));
        Set(controller, "_shaverCollider", shower);
        Set(controller, "_particle", particle);
        Set(controller, "_player", player);
        Set(controller, "_saund", saund);
    }

    /// <summary>
    /// Builds the ad layer's objects: the loading view, the SDK object, the mask manager, the tip
    /// panel and the bonus panels.
    /// </summary>
    private void CreateAds(GameObject[] masks)
    {
        GameObject loading = Make("LoadingVideoAds");
        LoadingVideoAdsProcess process = loading.AddComponent<LoadingVideoAdsProcess>();
        GameObject result = Make("LoadingResult", loading);
        result.AddComponent<Text>();
        // The loading view's result and ads objects are set on the process directly, since both
        // are public fields.
        process.loading_result = result;
        process.loading_ads = Make("LoadingAds", loading, 0f, 0f, 0f, false);
        EngineLoop.MarkAsset(loading);

        CytarenSdk sdk = Make("CytarenSdk").AddComponent<CytarenSdk>();
        sdk.sdkInfo = new SdkInfo(AdSdkType.MGC, false);
        sdk.serviceAdStatus = 1;
        sdk.commonCheatAds = new List<CommonCheatAd> { new CommonCheatAd(AdSdkType.MGC, AdType.Interstitial, 30f) };
        // The SDK is given the loading process built above as loadingAdPref.
        sdk.loadingAdPref = process;

        // The masks reach ADSManager's private serialized _adMaskButtons through Set.
        Set(Make("ADSManager").AddComponent<ADSManager>(), "_adMaskButtons", masks);

        GameObject tipPanel = Make("TipPanel", null, 0f, 0f, 0f, false);
        ADS_Center center = Make("ADS_Center").AddComponent<ADS_Center>();
        Set(center, "_tipPanel", tipPanel);
        Set(center, "_tipText", Make("TipText", tipPanel).AddComponent<Text>());
        // The buttons are made with no callback; ADS_Center attaches its own listeners to them.
        Set(center, "_confirmButton", UiButton("TipConfirm", tipPanel, null).GetComponent<UnityEngine.UI.Button>());
        Set(center, "_closeButton", UiButton("TipClose", tipPanel, null).GetComponent<UnityEngine.UI.Button>());

        NextBonusManager bonus = Make("NextBonusManager").AddComponent<NextBonusManager>();
        GameObject nextPanel = Make("NextBonusPanel", null, 0f, 0f, 0f, false);
        GameObject giftPanel = Make("GetGiftPanel", null, 0f, 0f, 0f, false);
        Make("NextBonusText", nextPanel).AddComponent<Text>().text = "Come back tomorrow for the gift";
        Make("GetGiftText", giftPanel).AddComponent<Text>().text = "Everything is unlocked";
        // Each panel gets a RectTransform added, and those RectTransforms are what
        // NextBonusManager holds.
        bonus.NextBonusPanel = nextPanel.AddComponent<RectTransform>();
        bonus.GetGiftPanel = giftPanel.AddComponent<RectTransform>();
        bonus.ButtonGetNextGift = UiButton("ButtonGetNextGift", null, null);
        bonus.MaskAllButtonPanel = Make("MaskAllButtonPanel");
        bonus.LockNextBounsButton = UiButton("LockNextBounsButton", nextPanel, null);
        bonus.UnLockNextBounsButton = UiButton("UnLockNextBounsButton", giftPanel, null);
    }
}
