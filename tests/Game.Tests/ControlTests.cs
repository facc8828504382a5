/*
 * Drives the game through its inputs and checks what they do after a number of frames are stepped.
 * The inputs are keyboard axes and keys, a single simulated touch, and pointer events sent
 * straight to the joystick. The checks cover Cred's movement and jump velocity, the pads' flags,
 * power-up effects and which controls are shown. Each test gets its scene, helpers and frame
 * stepping from SceneTest. Most start play, wait some frames, set an input, step, assert, and then
 * clear the input so that later steps see it gone.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

public class ControlTests : SceneTest
{
    /// <summary>
    /// Touch points are world positions, because the camera here maps screen to world unchanged:
    /// At("DPAD", 0.5f, 0) is half a unit right of the DPAD object's centre.
    /// </summary>
    static Vector2 At(string path, float dx, float dy) => (Vector2)Find(path).transform.position + new Vector2(dx, dy);

    [Fact]
    public void KeysWalkJumpPressDownAndFireThePowerUps()
    {
        StartPlaying();
        Frames(20);
        float x = Cred.transform.position.x;

        // Ten frames of full right input must carry Cred more than 0.15 units past where it stood
        // after the first twenty frames.
        Input.SetAxis("Horizontal", 1);
        Frames(10);
        Assert.True(Cred.transform.position.x > x + 0.15f);
        Assert.True(Cred.anim.GetBool("Walking"));
        // Releasing the axis must stop the walk animation within a single frame.
        Input.SetAxis("Horizontal", 0);
        Frames(1);
        Assert.False(Cred.anim.GetBool("Walking"));

        Input.SetAxis("Vertical", 1);
        Frames(1);
        Assert.True(Cred.GetComponent<Rigidbody2D>().velocity.y > 1);
        // Holding down through the keyboard must still raise the DPAD's downArrowPressed flag, so
        // the pad flag is not tied to touches alone.
        Input.SetAxis("Vertical", -1);
        Frames(1);
        Assert.True(Get<DPAD>("DPAD").downArrowPressed);
        Input.SetAxis("Vertical", 0);

        // Shift fires attackPlus under p1, F fires superSlash under p2.
        Input.PressKey(KeyCode.LeftShift);
        Frames(1);
        Assert.Equal(10, Cred.attackDamage);
        Input.PressKey(KeyCode.F);
        Frames(1);
        Assert.Equal(3f, Cred.attackForce);
    }

    [Fact]
    public void TouchesOnThePadTheArrowsAndTheAButtonMoveAndJumpCred()
    {
        StartPlaying();
        Frames(20);
        float x = Cred.transform.position.x;

        Input.SetTouch(At("DPAD", 0.5f, 0));
        Frames(10);
        Assert.True(Cred.transform.position.x > x + 0.15f);
        // A null touch is what releases the pad, and one frame later walking has stopped.
        Input.SetTouch(null);
        Frames(1);
        Assert.False(Cred.anim.GetBool("Walking"));

        Frames(10);
        // Half a unit above the pad's centre counts as the up arrow, and it gives an upward
        // velocity above 1 in the same frame.
        Input.SetTouch(At("DPAD", 0, 0.5f));
        Frames(1);
        Assert.True(Get<DPAD>("DPAD").upArrowPressed);
        Assert.True(Cred.GetComponent<Rigidbody2D>().velocity.y > 1);
        Input.SetTouch(At("DPAD", 0, -0.5f));
        Frames(1);
        Assert.True(Get<DPAD>("DPAD").downArrowPressed);
        Input.SetTouch(null);
        Frames(1);
        Assert.False(Get<DPAD>("DPAD").upArrowPressed);
        Assert.False(Get<DPAD>("DPAD").downArrowPressed);

        Frames(60);
        UpDownArrows arrows = Get<UpDownArrows>("UpDownArrows");
        Input.SetTouch(At("UpDownArrows", 0, 0.5f));
        Frames(1);
        Assert.True(arrows.upArrowPressed);
        Assert.True(Cred.GetComponent<Rigidbody2D>().velocity.y > 1);
        Input.SetTouch(null);
        Frames(1);
        Assert.False(arrows.upArrowPressed);
        Input.SetTouch(At("UpDownArrows", 0, -0.5f));
        Frames(1);
        Assert.True(arrows.downArrowPressed);
        Input.SetTouch(null);
        // The down flag is checked sixty frames after release, so it must stay clear and not
        // merely clear for one frame.
        Frames(60);
        Assert.False(arrows.downArrowPressed);

        // A touch at the AButton's centre is expected to jump just as the up arrows do.
        Input.SetTouch(At("AButton", 0, 0));
        Frames(1);
        Assert.True(Cred.GetComponent<Rigidbody2D>().velocity.y > 1);
        Input.SetTouch(null);
        Frames(1);
    }

    [Fact]
    public void ATouchThatLeavesThePadOrTheArrowsClearsTheirFlagsAndTheJump()
    {
        StartPlaying();
        foreach (string control in new[] { "DPAD", "UpDownArrows" })
        {
            // High in the air, where nothing sets canJump again.
            Cred.transform.position = new Vector3(1.5f, 5);
            Cred.canJump = true;
            Input.SetTouch(At(control, 0, -0.5f));
            Frames(1);
            // The point (-20, -20) lies outside both controls, so the touch stays down but has
            // left the control, and both canJump and the down flag must be dropped.
            Input.SetTouch(new Vector2(-20, -20));
            Frames(1);

            Assert.False(Cred.canJump);
            Assert.False(control == "DPAD" ? Get<DPAD>(control).downArrowPressed : Get<UpDownArrows>(control).downArrowPressed);
            // The touch is lifted and a frame is run so that the next control starts with no
            // touch.
            Input.SetTouch(null);
            Frames(1);
        }
    }

    [Fact]
    public void HeldArrowsKeepPushingOnlyWithinTwoUnitsOfTheTakeOff()
    {
        StartPlaying();
        Frames(20);
        UpDownArrows arrows = Get<UpDownArrows>("UpDownArrows");
        Input.SetTouch(At("UpDownArrows", 0, 0.5f));
        Frames(1);
        // ogPos is read after the first frame of the hold, once the arrows have recorded the
        // take-off point.
        Vector3 takeOff = arrows.ogPos;

        // Far above the take-off point the hold no longer pushes.
        Cred.transform.position = takeOff + new Vector3(0, 3);
        Cred.canJump = true;
        Frames(1);
        Assert.True(Cred.canJump);

        // One unit above the take-off is within two units of it, so the hold acts again and uses
        // up canJump.
        Cred.transform.position = takeOff + new Vector3(0, 1);
        Frames(1);
        Assert.False(Cred.canJump);
        Input.SetTouch(null);
        Frames(1);
        // After release the recorded take-off is expected to be reset to a y of -40.
        Assert.Equal(-40f, arrows.ogPos.y);
    }

    [Fact]
    public void TheControlsHideWhileTheShopIsOpen()
    {
        // No play is started here, and one frame is enough for the controls to follow the shop
        // panel's active state.
        Frames(1);
        string[] controls = { "DPAD", "AButton", "PowerUps", "ClassAbilities", "HUD/CoolDownText1", "HUD/CoolDownText2" };

        Find("ShopPanel").SetActive(true);
        Frames(1);
        Assert.All(controls, c => Assert.False(Find(c).activeSelf));

        Find("ShopPanel").SetActive(false);
        Frames(1);
        Assert.All(controls, c => Assert.True(Find(c).activeSelf));
    }

    [Fact]
    public void TheVirtualJoystickSteersItsBody()
    {
        Frames(1);
        VirtualJoystick stick = Get<VirtualJoystick>("VirtualJoystick");
        Vector2 centre = stick.transform.position;

        // Pointer events are called directly on the joystick. A press 100 units right of centre
        // gives exactly (1, 0, 0), so the direction is normalised.
        stick.OnPointerDown(new PointerEventData { position = centre + new Vector2(100, 0), pressEventCamera = Camera.main });
        Assert.True(new Vector3(1, 0, 0) == stick.Direction);
        // Dragging to (30, 30) from centre gives (1, 0, 1) normalised, so screen y drives the
        // body's z. The knob's x of 70.71 is 100 × 0.7071, which puts the knob 100 units out along
        // the drag although the drag point is only about 42.4 units from centre.
        stick.OnDrag(new PointerEventData { position = centre + new Vector2(30, 30), pressEventCamera = Camera.main });
        Frames(1);
        Assert.True(new Vector3(1, 0, 1).normalized == Get<Rigidbody>("JoystickBody").velocity);
        Assert.Equal(70.71f, Get<RectTransform>("VirtualJoystick/Knob").anchoredPosition.x, 2);

        // Release must zero both the body's velocity and the knob's offset.
        stick.OnPointerUp(new PointerEventData { position = centre, pressEventCamera = Camera.main });
        Frames(1);
        Assert.True(Vector3.zero == Get<Rigidbody>("JoystickBody").velocity);
        Assert.Equal(Vector2.zero, Get<RectTransform>("VirtualJoystick/Knob").anchoredPosition);
    }
}
