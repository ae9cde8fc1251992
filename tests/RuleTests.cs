/*
 * Checks single rules of the hair, tools, tool table and decor on a scene seated through the Salon
 * helper. UseTool seats a client, picks a tool by clicking it and makes the stroke most tool tests
 * share: one drag across the head along y = 1.5 from x = -2 to 2. Each test then reads transforms,
 * sprite names, sorting orders, colliders and animator states by object name.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The rules and branches that the game's jobs rest on.
public class RuleTests
{
    /// <summary>
    /// Ends of the shared stroke across the head.
    /// </summary>
    private static readonly Vector2 Left = new Vector2(-2f, 1.5f);
    private static readonly Vector2 Right = new Vector2(2f, 1.5f);

    private static SalonScene UseTool(int client, string tool)
    {
        SalonScene scene = Salon.Seat(client);
        scene.Click(tool);
        scene.Drag(Left, Right);
        return scene;
    }

    [Fact]
    public void HairDataLineSetsPoseLayerAndStrandShape()
    {
        SalonScene scene = Salon.Start();
        // A HairTest is put on its own object and given one strand and one data line, so StartGame
        // lays out only Hair_0.
        HairTest parser = new GameObject("Parser").AddComponent<HairTest>();
        parser.hair = new[] { scene.Find("Hair_0") };
        // Fields are split by ';': "1.5_-0.25" gives the local position (1.5, -0.25), 4 the layer,
        // the next four a quaternion (0, 0, 0.7071, 0.7071), which is 90 degrees about z, and 2
        // and 0.5 the x and y scale.
        parser.hairInfo = new TextAsset("1.5_-0.25;4;0;0;0.7071;0.7071;2;0.5;9;\r\n");
        parser.StartGame();
        Transform strand = scene.Find("Hair_0").transform;
        Assert.Equal(new Vector3(1.5f, -0.25f, 0f), strand.localPosition);
        Assert.Equal(90f, strand.localRotation.eulerAngles.z, 1);
        Assert.Equal(new Vector3(2f, 0.5f, 0f), strand.localScale);
        Hair hair = strand.GetComponent<Hair>();
        Assert.Equal(4, hair.layer);
        // Colour 3 on the strand laid out here picks index 11 of sheet 0.
        hair.SetColor(3);
        Assert.Equal("_spriteHair_0[11]", scene.Get<SpriteRenderer>("Hair_0").sprite.name);
    }

    [Fact]
    public void HairColourAndCurlPickTheirSpriteAndLengthStaysInBounds()
    {
        SalonScene scene = Salon.Seat(2);
        Hair hair = scene.Get<Hair>("Hair_1");
        SpriteRenderer sprite = scene.Get<SpriteRenderer>("Hair_1");
        // The sheet follows the curl and the index follows the colour: colour 7 gives index 13,
        // SetCurlet(0) moves to sheet 0 with the same index, and colour 4 then gives 16.
        hair.SetColor(7);
        Assert.Equal("_spriteHair_1[13]", sprite.sprite.name);
        hair.SetCurlet(0);
        Assert.Equal("_spriteHair_0[13]", sprite.sprite.name);
        hair.SetColor(4);
        Assert.Equal("_spriteHair_0[16]", sprite.sprite.name);

        for (int i = 0; i < 100; i++)
        {
            hair.SetScisors();
        }
        // A hundred cuts stop at the floor of exactly 0.65.
        Assert.Equal(0.65f, Salon.Strand(scene, 1).localScale.y, 3);
        for (int i = 0; i < 100; i++)
        {
            hair.SetHairGrow();
        }
        // A hundred grows stop just above 2, at 2.02 at most.
        Assert.InRange(Salon.Strand(scene, 1).localScale.y, 2f, 2.02f);
        // The collider is always one unit taller than the strand; a scale of 2.0 gives a height of
        // 3.0.
        Assert.Equal(Salon.Strand(scene, 1).localScale.y + 1f, scene.Get<BoxCollider2D>("Hair_1").size.y, 3);
    }

    [Fact]
    public void ShampooMakesBubblesAndTheShowerWashesThemOffAndLetsHairFall()
    {
        SalonScene scene = UseTool(1, "Shampoo");
        var bubbles = new List<GameObject>();
        // Only the bubbles the stroke turned on are kept, so the shower check covers just those.
        for (int i = 0; i < 20; i++)
        {
            if (scene.Find("Buble_" + i).activeSelf)
            {
                bubbles.Add(scene.Find("Buble_" + i));
            }
        }
        Assert.NotEmpty(bubbles);
        Assert.StartsWith("ToolSelection", scene.Get<Animator>("Client_1").playingState);

        scene.Click("Shower");
        // The shower is dragged above the head, along y = 4.
        scene.Drag(new Vector2(-2f, 4f), new Vector2(2f, 4f));
        scene.Wait(1f);
        Assert.All(bubbles, b => Assert.False(b.activeSelf));
        // Washed hair ends up turned between 175 and 185 degrees.
        Assert.InRange(scene.Find("Hair_3").transform.rotation.eulerAngles.z, 175f, 185f);
        Assert.Equal("_workInstrumentSaund[1]", scene.Get<AudioSource>("InstrumentSound").clip.name);
    }

    [Fact]
    public void HairdryerBlowsHairTowardItAndBubblesFlyAway()
    {
        SalonScene scene = UseTool(1, "Shampoo");
        scene.Click("Hairdryer");
        // The dryer held at x = 4 turns strand 3 to roughly 90 degrees, and within a second every
        // bubble is off.
        scene.Drag(new Vector2(4f, 1.5f), new Vector2(4f, 1.6f));
        Assert.InRange(scene.Find("Hair_3").transform.rotation.eulerAngles.z, 70f, 110f);
        scene.Wait(1f);
        for (int i = 0; i < 20; i++)
        {
            Assert.False(scene.Find("Buble_" + i).activeSelf);
        }
    }

    [Fact]
    public void CombAndTowelRenumberTheFrontLayersInTheirNewOrderAndTowelledHairGoesBack()
    {
        SalonScene scene = null;
        // Each tool gets a fresh seating, so the towel's result does not build on the comb's.
        foreach (string tool in new[] { "Comb", "Towel" })
        {
            scene = UseTool(1, tool);
            var layers = new List<int>();
            for (int i = 0; i < 12; i++)
            {
                Hair hair = scene.Get<Hair>("Hair_" + i);
                // Each strand's sorting order must match its layer.
                Assert.Equal(hair.layer, scene.Get<SpriteRenderer>("Hair_" + i).sortingOrder);
                layers.Add(hair.layer);
            }
            layers.Sort();
            // Sorted, the twelve layers run -4 to 7 with no gap or repeat, so the renumbering
            // keeps them distinct.
            Assert.Equal(new[] { -4, -3, -2, -1, 0, 1, 2, 3, 4, 5, 6, 7 }, layers);
        }
        scene.Wait(0.5f);
        // Towelled strand 3 settles at about 1.2 after half a second.
        Assert.InRange(Salon.Strand(scene, 3).localScale.y, 1.18f, 1.22f);
    }

    [Fact]
    public void CombedHairFollowsTheComb()
    {
        SalonScene scene = Salon.Seat(1);
        scene.Click("Comb");
        // A downward comb stroke at x = -0.5 has to change strand 3's length from 1.2.
        scene.Drag(new Vector2(-0.5f, 2.5f), new Vector2(-0.5f, 1.2f));
        Assert.NotEqual(1.2f, Salon.Strand(scene, 3).localScale.y, 2);
    }

    [Fact]
    public void HairGrowLengthensTheHairUnderIt()
    {
        SalonScene scene = UseTool(1, "HairGrow");
        Assert.True(Salon.Strand(scene, 3).localScale.y > 1.25f);
        // The grow tool is hidden once it has been used.
        Assert.False(scene.Find("HairGrowTool").activeSelf);
    }

    [Fact]
    public void CurlersAndDyeChangeTheStrandsSprite()
    {
        // The small curler uses sheet 2; Thumb3 then sets index 9, and the straightener returns to
        // sheet 0 but keeps index 9.
        SalonScene scene = UseTool(1, "CurlerSmall");
        Assert.Equal("_spriteHair_2[0]", scene.Get<SpriteRenderer>("Hair_0").sprite.name);
        scene.Click("Thumb3");
        scene.Drag(Left, Right);
        Assert.Equal("_spriteHair_2[9]", scene.Get<SpriteRenderer>("Hair_0").sprite.name);
        scene.Click("Straitener");
        scene.Drag(Left, Right);
        Assert.Equal("_spriteHair_0[9]", scene.Get<SpriteRenderer>("Hair_0").sprite.name);
    }

    [Fact]
    public void ShaverThrowsHairColouredParticles()
    {
        SalonScene scene = UseTool(1, "Shaver");
        ParticleSystem particle = scene.Get<ParticleSystem>("ShaverParticle");
        Assert.True(particle.isPlaying);
        // The particles play with an alpha of 0.4.
        Assert.Equal(0.4f, particle.startColor.a);
    }

    [Fact]
    public void TableStopsAtItsFirstAndLastTabAndSwitchesCollidersBack()
    {
        SalonScene scene = Salon.Seat(1);
        CameraScroll scroll = scene.Get<CameraScroll>("CameraScroll");
        Assert.False(scene.Get<BoxCollider2D>("TipLeft").enabled);
        // A rightward swipe at tab 0 keeps the index at 0.
        scene.Drag(new Vector2(-7f, -4f), new Vector2(-1f, -4f));
        Assert.Equal(0, scroll.index);
        // Seven leftward swipes stop at tab 6, the last one, and the extra swipe is ignored.
        for (int i = 0; i < 7; i++)
        {
            scene.Drag(new Vector2(-1f, -4f), new Vector2(-7f, -4f));
        }
        Assert.Equal(6, scroll.index);
        Assert.False(scene.Get<BoxCollider2D>("TipRight").enabled);
        for (int i = 0; i < 3; i++)
        {
            // Three swipes back reach tab 3, where hair colliders are on again and the hat's is
            // off.
            scene.Drag(new Vector2(-7f, -4f), new Vector2(-1f, -4f));
        }
        Assert.Equal(3, scroll.index);
        Assert.True(scene.Get<BoxCollider2D>("Hair_0").enabled);
        Assert.False(scene.Get<BoxCollider2D>("Hat_0").enabled);
    }

    [Fact]
    public void DecorSnapsOnlyInsideItsBoxAroundTheHead()
    {
        SalonScene scene = Salon.Seat(1);
        for (int i = 0; i < 4; i++)
        {
            scene.Drag(new Vector2(-1f, -4f), new Vector2(-7f, -4f));
        }
        scene.Wait(2f);
        // A drop at y = 3.6 lies outside the box, so the bow returns to its slot at the local
        // origin.
        scene.Drag(new Vector2(0f, -3.8f), new Vector2(0.8f, 3.6f));
        Assert.Same(scene.Find("BowSlot").transform, scene.Find("Bow_1").transform.parent);
        Assert.Equal(new Vector3(0f, 0f, 0f), scene.Find("Bow_1").transform.localPosition);
        // At y = 2.5 a drop at x = 1.9 misses the box and one at x = 1.7 snaps on, so the box's
        // right edge lies between them.
        scene.Drag(new Vector2(0f, -3.8f), new Vector2(1.9f, 2.5f));
        Assert.Same(scene.Find("BowSlot").transform, scene.Find("Bow_1").transform.parent);
        scene.Drag(new Vector2(0f, -3.8f), new Vector2(1.7f, 2.5f));
        Assert.Same(scene.Find("DecorPoint").transform, scene.Find("Bow_1").transform.parent);
    }
}
