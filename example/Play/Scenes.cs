// The host's part of the engine: builds the three scenes the scripts load ("Menu", "Fitting",
// "Level1") from the real script classes, with what the inspector gave them (array sizes, rects,
// references) and a blank placeholder for every art, sound, font and style field.
using System;
using System.Linq;
using Assets.Scripts;
using UnityEngine;

/// <summary>
/// Each builder fills an empty scene: Engine.Frame clears every object before it calls the builder
/// for the level being loaded, and the scripts' Start is sent on the frame after.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// This must run before any level loads, because Engine.Frame looks the name up in a dictionary
	/// and a name with no builder throws KeyNotFoundException. Registering a name again replaces
	/// its builder.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("Menu", () =>
		{
			var menu = Add<GUI_Main_menu>(new GameObject("GUI"));
			// Rect is a struct, so the chained assignment gives each of the three fields its own
			// copy of a 160 by 30 rect at the origin.
			menu.Text1 = menu.Text2 = menu.Text3 = new Rect(0, 0, 160, 30);
		});
		// Only ball_level_step needs sizing, since Blank fills textures, sounds, fonts and styles
		// but leaves arrays null.
		Engine.RegisterScene("Fitting", () => Add<GUI_Fitting>(new GameObject("GUI")).ball_level_step = new int[7]);
		Engine.RegisterScene("Level1", Level1);
	}

	/// <summary>Gives every unset Texture, AudioClip, Font, GUIStyle and GUISkin field a blank placeholder named after the field.</summary>
	static Component Blank(Component c)
	{
		// GetFields() with no flags lists only public fields, and a value-type field boxes to a
		// non-null object, so only public reference fields that are still null are touched. The
		// type test is exact, so a field declared as a subclass such as Texture2D stays null.
		foreach (var f in c.GetType().GetFields().Where(f => f.GetValue(c) == null))
			if (f.FieldType == typeof(GUIStyle)) f.SetValue(c, new GUIStyle());
			else if (new[] { typeof(Texture), typeof(AudioClip), typeof(Font), typeof(GUISkin) }.Contains(f.FieldType))
			{
				// The placeholder's name is the text that GUI.DrawTexture and texture buttons
				// record, so a printed frame shows which field was drawn.
				var blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
				blank.name = f.Name;
				f.SetValue(c, blank);
			}
		return c;
	}

	/// <summary>
	/// AddComponent by Type returns a plain Component, hence the cast. Blanking at once means the
	/// script's Start, sent on the first frame, finds placeholders instead of nulls.
	/// </summary>
	static T Add<T>(GameObject go) where T : Component => (T)Blank(go.AddComponent(typeof(T)));

	/// <summary>
	/// Scale is the same on all three axes, and each component is blanked as it is added, in the
	/// order given.
	/// </summary>
	static GameObject Make(string name, float scale, Vector3 position, params Type[] components)
	{
		var go = new GameObject(name);
		go.transform.position = position;
		go.transform.localScale = new Vector3(scale, scale, scale);
		foreach (var type in components) Blank(go.AddComponent(type));
		return go;
	}

	/// <summary>
	/// The Renderer goes first so every prefab can carry a texture. MakePrefab then takes the whole
	/// tree out of the scene list, so the prefab gets no frames or trigger checks; only its
	/// Instantiate copies, named with (Clone), take part.
	/// </summary>
	static Transform Prefab(string name, float scale, params Type[] components) =>
		Engine.MakePrefab(Make(name, scale, Vector3.zero, components.Prepend(typeof(Renderer)).ToArray())).transform;

	/// <summary>An enemy: trigger collider, Rigidbody, sprite and its control script, showing its normal texture.</summary>
	static Transform Enemy<T>(string name, Type animation, Action<T> wire) where T : Component
	{
		var enemy = Prefab(name, 1, typeof(SphereCollider), typeof(Rigidbody), typeof(T), animation);
		var script = enemy.GetComponent<T>();
		wire(script);
		// The field is looked up by name because the control types differ. If a type has no such
		// field, ?. gives null and the sprite gets no texture; if it has one, the sprite shows the
		// blank that Blank gave it.
		enemy.renderer.material.mainTexture = (Texture)typeof(T).GetField("NormalTexture")?.GetValue(script);
		return enemy;
	}

	static void Level1()
	{
		var blood = Prefab("Blood", 60, typeof(CicleTextureUV_Blood));
		var sparks = Prefab("Sparks", 60, typeof(CicleTextureUV_SingleShot));
		var explosion = Prefab("Explosion", 120, typeof(CicleTextureUV_SingleShot));
		var boom = Prefab("Burn_boom", 120, typeof(CicleTextureUV_SingleShot));
		var fugasBlast = Prefab("Fugas_blast", 100, typeof(CicleTextureUV_SingleShot), typeof(Fugas_visual_control));
		var fugasMini = Prefab("Fugas_blast_mini", 100, typeof(CicleTextureUV_SingleShot), typeof(Fugas_visual_control));
		// All five one-shot effects play at 25 frames a second. Blood uses another script and is
		// not in this list.
		foreach (var shot in new[] { sparks, explosion, boom, fugasBlast, fugasMini })
			shot.GetComponent<CicleTextureUV_SingleShot>().framesPerSecond = 25;
		var corpse = Prefab("Zomb_dead", 80, typeof(Destroy_10s));
		var flat = Prefab("Zomb_dead_plane", 80, typeof(Destroy_4s));
		var ruin = Prefab("Farm_dead", 120, typeof(Destroy));
		ruin.GetComponent<Destroy>().taim_destroy = 10;

		var emp = Prefab("UFO_blast_emp_atack", 20, typeof(SphereCollider), typeof(UFO_blast_fugas_control));
		var first = Enemy<Zomb_control>("First_Zomb", typeof(TextureUV), z => { z.dead_prefab = corpse; z.dead_plane_prefab = flat; });
		// The NoScore variants go to the farms as zomb_prefab below, while the plain ones go to
		// the wave spawner.
		var firstNoScore = Enemy<Zomb_control>("First_Zomb_NoScore", typeof(TextureUV), z => { z.dead_prefab = corpse; z.dead_plane_prefab = flat; z.NoScore = true; });
		var second = Enemy<Second_Zomb_control>("SecondZomb", typeof(TextureUV), z => { z.dead_prefab = corpse; z.dead_plane_prefab = flat; });
		var secondNoScore = Enemy<Second_Zomb_control>("SecondZomb_NoScore", typeof(TextureUV), z => { z.dead_prefab = corpse; z.dead_plane_prefab = flat; z.NoScore = true; });
		var big = Enemy<Big_Zomb_control>("Big_Zomb", typeof(NPCCicleTextureUV), z => { z.dead_prefab = corpse; z.dead_plane_prefab = flat; });
		var burn = Enemy<Burn_control>("Burn_Zomb", typeof(NPCCicleTextureUV), z => z.boom_prefab = boom);
		var fire = Make("Fire", 1, Vector3.zero, typeof(Renderer), typeof(CicleTextureUV));
		fire.transform.parent = burn;
		// Fire was parented to burn after burn became a prefab, so that MakePrefab call did not
		// reach it. This call takes it out of the scene, so it exists only inside copies of burn.
		Engine.MakePrefab(fire);
		var sphere = Enemy<Sphere_control>("Sphere", typeof(NPCCicleTextureUV), s => { s.atack_prefab = sparks; s.dead_prefab = explosion; });
		var sphereBlast = Enemy<Sphere_blast_control>("Sphere_blast", typeof(NPCCicleTextureUV_NoFrezee), s => s.dead_prefab = explosion);
		var ufo = Enemy<UFO_blast_control>("UFO_blast", typeof(NPCCicleTextureUV), u => { u.atack_prefab = emp; u.dead_prefab = explosion; });
		var boss = Enemy<UFO_boss_control>("UFO_boss", typeof(NPCCicleTextureUV_NoFrezee), u => { u.atack_prefab = emp; u.dead_prefab = explosion; });
		boss.localScale = new Vector3(200, 200, 200);
		var farm = Enemy<Farm_control>("Zombie_Farm", typeof(TextureUV), f => { f.dead_prefab = ruin; f.zomb_prefab = firstNoScore; });
		var farmSlow = Enemy<Farm_control>("Zombie_FarmSlow", typeof(TextureUV), f => { f.dead_prefab = ruin; f.zomb_prefab = secondNoScore; });
		// Enemy builds everything at scale 1, and the engine multiplies a trigger radius by the
		// largest scale axis, so these larger scales also widen the boss's and the farms' reach.
		foreach (var f in new[] { farm, farmSlow }) f.localScale = new Vector3(120, 120, 120);
		var newFarm = Prefab("New_farm", 120, typeof(CicleTextureUV_NewFarm));
		// New_farm is linked to the farm that spawns First_Zomb_NoScore, and New_farm_slow to the
		// one that spawns SecondZomb_NoScore.
		newFarm.GetComponent<CicleTextureUV_NewFarm>().FarmZomb = farm;
		var newFarmSlow = Prefab("New_farm_slow", 120, typeof(CicleTextureUV_NewFarmSlow));
		newFarmSlow.GetComponent<CicleTextureUV_NewFarmSlow>().FarmZombSlow = farmSlow;

		// Every bonus is a 40-scale prefab with a sphere trigger. Plain bonuses get Bonus_control
		// and weapon pickups get Bonus_weapon_control.
		Transform Bonus(string name, Type control) => Prefab(name, 40, typeof(SphereCollider), control);
		var debris = Prefab("Debris", 5, typeof(SphereCollider), typeof(Debris_control));
		debris.GetComponent<Debris_control>().blood_prefab = blood;
		debris.GetComponent<Debris_control>().sparks_prefab = sparks;
		var bullet = Prefab("Pistol_bullet", 5, typeof(SphereCollider), typeof(Pistol_control));
		bullet.GetComponent<Pistol_control>().blood_prefab = blood;
		bullet.GetComponent<Pistol_control>().sparks_prefab = sparks;
		var tracer = Make("Trasser", 1, Vector3.zero, typeof(Renderer), typeof(Trasser));
		tracer.GetComponent<Trasser>().speed_bullet = 30;
		tracer.transform.parent = bullet;
		// This follows the same order as Fire: the tracer was parented after the bullet became a
		// prefab, so it needs its own MakePrefab to leave the scene.
		Engine.MakePrefab(tracer);
		var sniper = Prefab("Sniper_bullet", 5, typeof(SphereCollider), typeof(Sniper_control)).GetComponent<Sniper_control>();
		sniper.blood_prefab = blood;
		sniper.sparks_prefab = sparks;
		sniper.debris_prefab = debris;

		var control = new GameObject("ScriptControl");
		var game = Add<Game_control>(control);
		// Blank leaves arrays null, so these are sized here: seven score slots and seventeen level
		// steps.
		game.total_score = new int[7];
		game.ball_level_step = new int[17];
		var waves = Add<New_zomb>(control);
		waves.First_Zomb = first;
		waves.SecondZombSlow = second;
		waves.FarmZomb = newFarm;
		waves.FarmZombSlow = newFarmSlow;
		waves.BigZomb = big;
		waves.Sphere = sphere;
		waves.Sphere_blast = sphereBlast;
		waves.Ufo_blast = ufo;
		waves.BurnZomb = burn;
		waves.UfoBoss = boss;
		var bonus = Add<New_bonus>(control);
		bonus.freeze_prefab = Bonus("Freeze", typeof(Bonus_control));
		bonus.XPx2 = Bonus("XPx2", typeof(Bonus_control));
		bonus.speed_ball_prefab = Bonus("SpeedUP", typeof(Bonus_control));
		bonus.speed_down_prefab = Bonus("SlowTime", typeof(Bonus_control));
		bonus.turbo_add_prefab = Bonus("TurboAdd", typeof(Bonus_control));
		bonus.TNT_prefab = Bonus("TNT", typeof(Bonus_control));
		bonus.pistol_prefab = Bonus("Pistol", typeof(Bonus_weapon_control));
		bonus.drob_prefab = Bonus("Drob", typeof(Bonus_weapon_control));
		bonus.sniper_prefab = Bonus("Sniper", typeof(Bonus_weapon_control));
		bonus.fugas_prefab = Bonus("Fugas", typeof(Bonus_weapon_control));
		bonus.minomet_prefab = Bonus("Minomet", typeof(Bonus_weapon_control));
		Add<Hit_control>(control);
		var ground = Make("Base", 1, Vector3.zero, typeof(Renderer));
		var setup = Add<New_game>(control);
		setup.script_control = game;
		setup.Base = ground;
		// Each slow area is a box at the ball's height of 85. The engine takes half the scale as
		// the half-extent, so at the 300 by 200 by 300 scale set below, Box001 spans x from -400
		// to -100 and z from 150 to 450.
		setup.SlowArea12 = Make("Box001", 1, new Vector3(-250, 85, 300), typeof(BoxCollider));
		setup.SlowArea13 = Make("Box113", 1, new Vector3(400, 85, -300), typeof(BoxCollider));
		foreach (var area in new[] { setup.SlowArea12, setup.SlowArea13 })
		{
			area.transform.localScale = new Vector3(300, 200, 300);
			// Engine.Triggers checks only enabled colliders, so the areas have no effect until a
			// script enables them.
			area.collider.enabled = false;
		}

		// The ball root carries the Rigidbody, so its sphere can trigger against any collider,
		// whether or not that collider has a Rigidbody. Program.Show finds this object by the name
		// Ball_position to print its place, so the name must stay.
		var ball = Make("Ball_position", 50, new Vector3(110, 85, 50), typeof(AudioSource), typeof(SphereCollider), typeof(Rigidbody));
		var touch = Add<Touch_click>(ball);
		game.script_touch = touch;
		GameObject Child(string name, params Type[] components)
		{
			var child = Make(name, 1, ball.transform.position, components);
			child.transform.parent = ball.transform;
			return child;
		}
		var move = Child("Ball_Visual", typeof(Move_control), typeof(AudioSource)).GetComponent<Move_control>();
		Child("Ball_Limit", typeof(AudioSource), typeof(SphereCollider));
		touch.GO_Fire_Visual = Child("Fire_visual", typeof(Renderer), typeof(Fire_visual));
		touch.GO_Fire_Visual.renderer.enabled = false;
		Child("Fire_1");
		touch.pistol_prefab = bullet;
		touch.sniper_prefab = sniper.transform;
		touch.cross_prefab = Prefab("Cross", 60, typeof(CrossCicleTextureUV));
		touch.debris_prefab = debris;
		touch.minomet_prefab = Prefab("Minomet", 1, typeof(SphereCollider), typeof(Minomet_control), typeof(MinometCicleTextureUV));
		touch.TNT_prefab = Prefab("TNT_blast", 1, typeof(SphereCollider), typeof(TNT_control));
		touch.fire_all_count = new int[7];
		touch.fire_count_ok = new int[7];
		touch.pistol_GO = new GameObject[5];
		// An x of 900 lies off screen. The camera sits at x 110 and shows 400 pixels × 1.525 = 610
		// units either side, so the visible x runs from -500 to 720.
		var parked = new Vector3(900, 85, 50);
		// The pellets and the fugas shot stay in the scene as live objects rather than prefabs, so
		// they get frames from the start while parked.
		touch.drob_GO = Enumerable.Range(0, 5).Select(i => Make("Drob_shot", 10, parked, typeof(Renderer), typeof(SphereCollider), typeof(Drob_control))).ToArray();
		foreach (var pellet in touch.drob_GO)
		{
			pellet.GetComponent<Drob_control>().blood_prefab = blood;
			pellet.GetComponent<Drob_control>().sparks_prefab = sparks;
		}
		var fugas = Make("Fugas_shot", 60, parked, typeof(Renderer), typeof(SphereCollider), typeof(Fugas_control)).GetComponent<Fugas_control>();
		fugas.blood_prefab = blood;
		fugas.sparks_prefab = sparks;
		fugas.fugas_visual_prefab = fugasBlast;
		fugas.fugas_visual_mini_prefab = fugasMini;
		touch.fugas_GO = new[] { fugas.gameObject };

		Make("Accelerometer_Y", 1, Vector3.zero);
		var camera = Make("Main Camera", 1, new Vector3(110, 1000, 50), typeof(Camera), typeof(Camera_control), typeof(RayCast));
		// Euler(90, 0, 0) turns the camera's forward from +z to straight down and its up to +z.
		// World z therefore runs up the screen, as Program.Pixel assumes.
		camera.transform.rotation = Quaternion.Euler(90, 0, 0);
		// This is half the view height in world units, so over 480 pixels it gives 2 × 366 / 480 =
		// 1.525 units a pixel.
		camera.GetComponent<Camera>().orthographicSize = 366;
		Make("Clouds", 1, Vector3.zero, typeof(Renderer), typeof(Clouds));
		var hud = new GameObject("HUD");
		var gui = Add<GUI_Game>(hud);
		gui.script_move_control = move;
		gui.script_game_control = game;
		gui.script_touch_control = touch;
		gui.TurboRect = new Rect[10];
		var tutorial = Add<GUI_Tutorial>(hud);
		tutorial.script_game_control = game;
		tutorial.script_move_control = move;
		Make("FPS", 1, Vector3.zero, typeof(GUIText), typeof(FPS));
		Make("Particle", 1, Vector3.zero, typeof(Particle));
	}
}
