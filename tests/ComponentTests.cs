/*
 * Checks game components one at a time. Each fact builds bare GameObjects and wires the fields a
 * component reads. It then drives the component by sending messages, calling its methods or
 * running frames through Engine. Finally it asserts on the fields, texts, time scale or recorded
 * output left behind. The EngineTest base resets shared engine state before each fact, so static
 * values set in one fact do not carry into the next.
 */
using RootMotion.Demos;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ComponentTests : EngineTest
{
	[Fact]
	public void Grab_JointToTheBodyInReach_NoneWhenNothingIs()
	{
		var hand = new GameObject("Hand").AddComponent<Hand_Controller>();
		var box = new GameObject("Box");
		var body = box.AddComponent<Rigidbody>();
		// The trigger message makes the box's body known to the hand. After the exit message,
		// Attach adds no joint.
		Send(hand, "OnTriggerEnter", box.AddComponent<Collider>());
		hand.Attach();
		Assert.Same(body, hand.GetComponent<FixedJoint>().connectedBody);
		hand.Detach();
		// The joint is only gone once a frame has run after Detach, so the check follows
		// Engine.Frame.
		Engine.Frame();
		Assert.Null(hand.GetComponent<FixedJoint>());
		Send(hand, "OnTriggerExit", box.GetComponent<Collider>());
		hand.Attach();
		Assert.Null(hand.GetComponent<FixedJoint>());
	}

	[Fact]
	public void ArmClamp_KeepsEachArmsXAngleIn130To131()
	{
		var limits = new GameObject("Arms").AddComponent<HandsLimits>();
		limits.leftArm = new GameObject("LeftArm").transform;
		limits.rightArm = new GameObject("RightArm").transform;
		// -10 lies below the range and ends at the lower bound 130. 200 lies above it and ends at
		// 131. The y of 20 is kept.
		limits.leftArm.eulerAngles = new Vector3(-10, 20, 0);
		limits.rightArm.eulerAngles = new Vector3(200, 0, 0);
		Engine.Frame();
		Assert.True(limits.leftArm.eulerAngles == new Vector3(130, 20, 0));
		Assert.Equal(131, limits.rightArm.eulerAngles.x);
	}

	[Fact]
	public void FlipReadout_IsTheBodysLocalXAngle()
	{
		var counter = new GameObject("Counter").AddComponent<Backflip_counter>();
		counter.body = new GameObject("Body").transform;
		// A local x of -30 reads back as 330, the same angle in 0 to 360 form.
		counter.body.eulerAngles = new Vector3(-30, 0, 0);
		Engine.Frame();
		Assert.Equal(330, counter.rotation);
	}

	[Fact]
	public void DistanceHud_StraightDistanceFromStart_BestKept()
	{
		// The saved best of 2 is read at start, so the best text shows 2 m before any move.
		PlayerPrefs.SetFloat("BD", 2);
		var go = new GameObject("HUD");
		var counter = go.AddComponent<DistanceCounter>();
		var hud = go.AddComponent<DisHUDDrawer>();
		counter.player = new GameObject("Player").transform;
		hud.ds = counter;
		hud.starText = go.AddComponent<Text>();
		hud.bestText = go.AddComponent<Text>();
		Engine.Frame();
		Assert.Equal(("0 m", "2 m"), (hud.starText.text, hud.bestText.text));
		// (3, 4, 0) lies 5 from the origin and beats the best of 2, so both texts show 5 m and 5
		// is saved under BD.
		counter.player.position = new Vector3(3, 4, 0);
		Engine.Frame();
		Assert.Equal(("5 m", "5 m", 5f), (hud.starText.text, hud.bestText.text, PlayerPrefs.GetFloat("BD")));
		// A distance of 1.5 shows as 1 m, so the fraction is dropped rather than rounded up, and
		// the best of 5 stays.
		counter.player.position = new Vector3(0, 0, 1.5f);
		Engine.Frame();
		Assert.Equal(("1 m", "5 m"), (hud.starText.text, hud.bestText.text));
	}

	[Fact]
	public void FpsReadout_LabelsTheFrameTimeAndTheQualityLevel()
	{
		var fps = new GameObject("FPS").AddComponent<FPSCounter>();
		fps.style = new GUIStyle();
		Engine.Frame();
		// The first label pairs the frame time with 1000 / 2.0 = 500 frames per second; the second
		// is the quality level.
		Assert.Equal(new[] { "2.0 ms (500 fps)", "0" }, Engine.labels);
		Assert.Equal(20, fps.style.fontSize);
	}

	[Fact]
	public void Inventory_AddsACopyWithTheValue_RaisesEvents_LookUps()
	{
		var database = ScriptableObject.CreateInstance<ItemDataBase>();
		database.itemList.Add(new JF_Item { itemID = 7, itemName = "Ninja", itemType = JF_ItemType.Skin });
		var go = new GameObject("Inventory");
		var inventory = go.AddComponent<Inventory>();
		go.AddComponent<SaveGameSystem>();
		inventory.itemDatabase = database;
		JF_Item added = null;
		bool listed = false;
		// Calling isHave from inside the event shows the item is already listed when ItemAdded is
		// raised.
		Inventory.ItemDelegate onAdded = item => { added = item; listed = inventory.isHave(7); };
		Inventory.ItemAdded += onAdded;
		var log = Output(() => inventory.AddItemToInventory(7, 3));
		// ItemAdded is static, so the handler is removed to keep it from firing in later facts.
		Inventory.ItemAdded -= onAdded;

		Assert.Contains("Get inventory list", log);
		Assert.True(listed);
		// The added item is its own copy: it carries the asked value 3, while the database entry
		// keeps 1.
		Assert.NotSame(database.itemList[0], added);
		Assert.Equal((3, 1), (added.itemValue, database.itemList[0].itemValue));
		Assert.Same(added, inventory.GetItemByID(7));
		Assert.Same(added, inventory.GetItemByName("Ninja"));
		Assert.Same(added, inventory.GetItemByList(0));
		Assert.Equal(1, inventory.GetItemListCount());
		Assert.True(inventory.isHave(7));
		// "ninja" finds "Ninja", so the database name lookup ignores letter case.
		Assert.Equal("Ninja", database.getItemByName("ninja").itemName);
	}

	[Fact]
	public void Inventory_LookUpsOfWhatIsMissingGiveNull()
	{
		var inventory = new GameObject("Inventory").AddComponent<Inventory>();
		var database = ScriptableObject.CreateInstance<ItemDataBase>();
		database.itemList.Add(new JF_Item { itemID = 7, itemName = "Ninja" });
		// This inventory has no database or items, so every lookup misses even though the database
		// holds item 7.
		Assert.Null(inventory.GetItemByID(7));
		Assert.Null(inventory.GetItemByName("Ninja"));
		Assert.False(inventory.isHave(7));
		Assert.Null(database.getItemByID(8));
		Assert.Null(database.getItemByName("Night"));
	}

	[Fact]
	public void Skins_NamedSkinsTextureOnTheSharedMaterial_UnknownGivesTheFirst()
	{
		var skins = new GameObject("Skins").AddComponent<SkinManager>();
		skins.pawn_material = new Material();
		Texture plain = new Texture(), ninja = new Texture();
		skins.skins.Add(new Pawn_skin { name = "Default", texture = plain });
		skins.skins.Add(new Pawn_skin { name = "Ninja", texture = ninja });
		// The static skin name is read during the frame and is cleared right after, so later facts
		// do not inherit it.
		GameManager.player_skin = "Ninja";
		Engine.Frame();
		GameManager.player_skin = null;
		Assert.Same(ninja, skins.pawn_material.mainTexture);
		// No skin is named Pirate, so the first entry's texture is used.
		skins.SetSkin("Pirate");
		Assert.Same(plain, skins.pawn_material.mainTexture);
	}

	[Fact]
	public void Pause_StopsAndRunsTime_SwappingTheInGameUiAndPauseMenu()
	{
		var hud = new GameObject("HUD").AddComponent<FD_HUD>();
		hud.inGameElements = new GameObject("InGame");
		hud.pauseMenu = new GameObject("PauseMenu");
		hud.pauseMenu.SetActive(false);
		// Pausing sets the time scale to 0, hides the in-game elements and shows the menu;
		// resuming reverses all three.
		hud.PauseGame();
		Assert.Equal((0f, false, true), (Time.timeScale, hud.inGameElements.activeSelf, hud.pauseMenu.activeSelf));
		hud.ResumeGame();
		Assert.Equal((1f, true, false), (Time.timeScale, hud.inGameElements.activeSelf, hud.pauseMenu.activeSelf));
	}

	[Fact]
	public void JumpButton_ColourFollowsThePress()
	{
		var jump = new GameObject("Jump").AddComponent<JumpButtonController>();
		jump.button = jump.gameObject.AddComponent<Image>();
		jump.pressedColor = Color.red;
		jump.defaultColor = new Color(1, 1, 1, 1);
		jump.Pressed();
		Assert.Equal(Color.red, jump.button.color);
		jump.UnPressed();
		Assert.Equal(jump.defaultColor, jump.button.color);
	}

	[Fact]
	public void ImpactSound_PlaysNotAgainWithinAThirdOfASecond_NotForThePlayer()
	{
		var box = new GameObject("Box");
		box.AddComponent<AudioSource>();
		var sound = box.AddComponent<SoundRigidbody>();
		sound.impact = new AudioClip();
		var ground = new GameObject("Ground").AddComponent<Collider>();
		var player = new GameObject("Player") { tag = "Player" }.AddComponent<Collider>();
		Send(sound, "OnCollisionEnter", new Collision(player));
		Assert.Empty(Engine.played);
		Send(sound, "OnCollisionEnter", new Collision(ground));
		// Ten frames fall inside the third-of-a-second window, so this ground hit is ignored.
		Frames(10);
		Send(sound, "OnCollisionEnter", new Collision(ground));
		Assert.Single(Engine.played);
		// Twenty frames after the first sound the window has passed, so the clip plays again.
		Frames(10);
		Send(sound, "OnCollisionEnter", new Collision(ground));
		Assert.Equal(new[] { sound.impact, sound.impact }, Engine.played);
	}

	[Fact]
	public void ThirdPersonInput_StateFollowsTheKeys()
	{
		var go = new GameObject("Dummy");
		go.transform.position = new Vector3(1, 0, 0);
		var control = go.AddComponent<UserControlDummy>();
		control.canCrouch = control.canJump = true;
		control.hitKey = KeyCode.Q;
		control.rotVector = new Vector3(0, 0, 1);
		// C sets crouch, Space sets jump, and the hit key Q sets action index 1; D gives the
		// sideways x of 1.
		Engine.Frame(KeyCode.C, KeyCode.Space, KeyCode.D, KeyCode.Q);
		var state = control.state;
		Assert.Equal((true, true, 1), (state.crouch, state.jump, state.actionIndex));
		// A forward z of 1 appears with no forward key held, and the sum is normalized. lookPos is
		// (1, 0, 100): the position (1, 0, 0) plus 100 along z, the direction rotVector holds.
		Assert.True(state.move == new Vector3(1, 0, 1).normalized);
		Assert.True(state.lookPos == new Vector3(1, 0, 100));
		control.walkByDefault = true;
		Engine.Frame();
		state = control.state;
		// With no keys the flags and action reset, and with walkByDefault on the forward part
		// halves to 0.5.
		Assert.Equal((false, false, 0), (state.crouch, state.jump, state.actionIndex));
		Assert.True(state.move == new Vector3(0, 0, 0.5f));
	}
}
