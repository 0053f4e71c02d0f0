using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Xunit;

/// <summary>The levels' own scripts, each laid out as its level holds it.</summary>
public class LevelTests : World
{
	/// <summary>The Canvas and the player tagged "Player", with its Animation and collider.</summary>
	static GameObject Player(float x = 0, float z = 0)
	{
		Add<GuiController>("Canvas");
		GameObject player = Obj("Player", tag: "Player", x: x, z: z);
		player.AddComponent<Animation>();
		player.AddComponent<BoxCollider>();
		return player;
	}

	/// <summary>An animal with its Animation, sound (off until it dies) and collider.</summary>
	static GameObject Animal(string name, float x = 0, float z = 0)
	{
		GameObject animal = Obj(name, tag: "Enemy", x: x, z: z);
		animal.AddComponent<Animation>();
		animal.AddComponent<AudioSource>().enabled = false;
		animal.AddComponent<BoxCollider>();
		return animal;
	}

	static EnemyAI Patrol(GameObject animal, params Transform[] points)
	{
		animal.AddComponent<NavMeshAgent>();
		var ai = animal.AddComponent<EnemyAI>();
		ai.target = points;
		return ai;
	}

	static bool Playing(GameObject o, string clip) => o.GetComponent<Animation>().IsPlaying(clip);

	[Fact]
	public void G5_TheRabbitHuntKillsEatsAndEndsAtTheCube()
	{
		PlayerPrefs.SetInt("SelectLevel", 7);
		GameObject player = Player();
		var hunt = player.AddComponent<AttackRabbit>();
		hunt.camFront = Obj("RabbitCamera", false);
		hunt.rabit = Obj("RabbitShown", false);
		hunt.cube = Animal("Cube");
		hunt.cube.SetActive(false);
		hunt.deadRabbit = Many("DeadRabbit", 2);
		GameObject rabbit = Animal("Rabbit");
		Patrol(rabbit, Obj("Point", z: 10).transform);
		Run(1);
		Assert.True(Playing(rabbit, "run") && rabbit.transform.position.z > 3);
		player.SendMessage("OnTriggerEnter", rabbit.GetComponent<Collider>());
		Assert.True(Playing(rabbit, "death") && rabbit.GetComponent<AudioSource>().enabled);
		Assert.False(rabbit.GetComponent<EnemyAI>().enabled || rabbit.GetComponent<NavMeshAgent>().enabled);
		Stay(player, rabbit.GetComponent<Collider>(), 3);
		Assert.True(Playing(player, "Eating") && hunt.camFront.activeSelf);
		Assert.False(AttackRabbit.camActive);
		Run(2);
		Assert.False(rabbit.activeSelf || hunt.camFront.activeSelf);
		Assert.True(hunt.rabit.activeSelf && hunt.cube.activeSelf);
		player.SendMessage("OnTriggerEnter", hunt.cube.GetComponent<Collider>());
		Assert.True(hunt.deadRabbit.All(r => r.activeSelf));
		Run(2.9f);
		Assert.False(GuiController.missionComplete);
		Run(0.2f);
		Assert.True(GuiController.missionComplete);
	}

	[Fact]
	public void G6_TheStagKeepsToTheTerrainDiesToAnAttackJumpAndPacesBetweenTwoTargets()
	{
		GameObject player = Player(z: 50);
		player.AddComponent<AttackRabbit>().deadRabbit = new GameObject[0];
		Add<Terrain>("Terrain").transform.position = new Vector3(0, 2, 0);
		GameObject stag = Animal("STAG");
		Patrol(stag, Obj("Point", z: 10).transform);
		stag.AddComponent<destinationPoint>().destination = Obj("Destination", z: -40);
		Run(0.5f);
		Assert.Equal(2, stag.transform.position.y);
		player.GetComponent<Animation>().Play("Attack Jump");
		Stay(player, stag.GetComponent<Collider>(), 0.1f);
		Assert.True(Playing(stag, "death") && Playing(player, "Eating") && stag.GetComponent<AudioSource>().enabled);
		Run(5.1f);
		Assert.False(stag.activeSelf);
		Run(1);
		Assert.True(GuiController.missionComplete);
		var pacer = Add<stagmove>("Stag");
		pacer.target1 = Obj("Target1", x: 2);
		pacer.target2 = Obj("Target2", x: -2);
		Run(1.1f);
		Assert.True(pacer.t2 && pacer.transform.position.x < 2);
		Run(2);
		Assert.True(pacer.t1);
	}

	[Fact]
	public void DestinationPoint_TheStagRunsOnlyWithThePlayerWithin15AndEndsTheGameAtItsDestination()
	{
		GameObject player = Player(z: 20);
		Add<Terrain>("Terrain");
		GameObject stag = Animal("STAG");
		EnemyAI ai = Patrol(stag, Obj("Point").transform);
		var run = stag.AddComponent<destinationPoint>();
		run.destination = Obj("Destination", x: -8);
		run.speed = 5;
		Run(1);
		Assert.True(ai.enabled);
		Assert.Equal(0, stag.transform.position.x);
		player.transform.position = new Vector3(0, 0, 10);
		Run(1);
		Assert.False(ai.enabled || stag.GetComponent<NavMeshAgent>().enabled);
		Assert.True(Playing(stag, "run") && stag.transform.position.x < -2);
		Assert.False(GuiController.gameOver);
		Run(2);
		Assert.True(GuiController.gameOver);
	}

	[Fact]
	public void G7_PatrolsWalkTheirTargets()
	{
		GameObject lion = Animal("LION");
		Patrol(lion, Obj("Stop", z: 2).transform, Obj("End", z: 10).transform);
		var omega = Add<omegaWalking>("Omega");
		GameObject[] square = { Obj("T1", z: 5), Obj("T2", x: 5, z: 5), Obj("T3", x: 5), Obj("T4") };
		(omega.target1, omega.target2, omega.target3, omega.target4) = (square[0], square[1], square[2], square[3]);
		var walker = Add<Walking_People>("Human");
		walker.gameObject.AddComponent<Animator>();
		(walker.target1, walker.target2) = (Obj("A", x: 3).transform, Obj("B", x: -3).transform);
		GameObject elephant = Animal("Elephant");
		GameObject other = Animal("ELEPHANT1", z: 20);
		elephant.AddComponent<elephantFinght>().otherElephant = other;
		var wolf = Add<wolfWalk>("Wolf");
		wolf.gameObject.AddComponent<Animation>();
		var badGuy = Add<moving_bad_guy>("BadGuy");
		badGuy.points = new[] { Obj("P1", x: 1).transform, Obj("P2", x: 7).transform };
		Run(1);
		Assert.True(Playing(lion, "roar") && Playing(elephant, "walk") && Playing(wolf.gameObject, "Walk"));
		Assert.True(walker.GetComponent<Animator>().GetBool("IDleWalk"));
		Assert.Equal(2, badGuy.transform.position.x, 3);
		Assert.Equal(1, elephant.transform.position.z, 1);
		Run(2.5f);
		Assert.True(Playing(lion, "walk"));
		Run(1);
		Assert.True(lion.transform.position.z > 3);
		Assert.InRange(wolf.transform.position.x, 2.1f, 2.3f);
		float[] closest = { 99, 99, 99, 99 };
		float west = 0, east = 0;
		for (int i = 0; i < 200; i++)
		{
			Host.Frame(0.05f);
			for (int t = 0; t < 4; t++) closest[t] = System.Math.Min(closest[t], Vector3.Distance(omega.transform.position, square[t].transform.position));
			west = System.Math.Min(west, walker.transform.position.x);
			east = System.Math.Max(east, walker.transform.position.x);
		}
		Assert.All(closest, d => Assert.True(d < 1.1f));
		Assert.True(west < -2 && east > 2);
		elephant.SendMessage("OnTriggerEnter", other.GetComponent<Collider>());
		Vector3 stopped = elephant.transform.position;
		Run(1);
		Assert.True(Playing(elephant, "TuskComboAttack") && Playing(other, "TuskComboAttack"));
		Assert.Equal(stopped, elephant.transform.position);
	}

	/// <summary>An enemy wolf that fights the player, with its power bar and the player's.</summary>
	static wolfsFight Fight(string name, GameObject player, float followZ)
	{
		GameObject enemy = Animal(name);
		enemy.GetComponent<AudioSource>().enabled = true;
		enemy.AddComponent<NavMeshAgent>().stoppingDistance = 2;
		var fight = enemy.AddComponent<wolfsFight>();
		fight.player = player;
		fight.followPoint = Obj("FollowPoint", z: followZ);
		fight.AlphaPower = Obj("AlphaPower");
		fight.objectRectTransform = Obj("PlayerPower").AddComponent<RectTransform>();
		fight.objectRectTransform.sizeDelta = new Vector2(100, 20);
		fight.audioClip = new[] { new AudioClip(), new AudioClip(), new AudioClip() };
		return fight;
	}

	static void Hit(wolfsFight fight, GameObject attacker)
	{
		attacker.GetComponent<Animation>().Play("Attack Jump");
		fight.gameObject.SendMessage("OnTriggerStay", fight.player.GetComponent<Collider>());
		Run(1.1f);
	}

	[Fact]
	public void G8_TheWolfFightChasesAttacksAndEndsWhenTheEnemysPowerRunsOut()
	{
		GameObject player = Player();
		wolfsFight fight = Fight("Alpha", player, 30);
		var alpha = Animal("AlphaWolf", x: 20).AddComponent<AlphaWolfsAttack>();
		alpha.player = player;
		Run(1);
		Assert.True(Playing(fight.gameObject, "Run") && fight.transform.position.z > 2);
		Assert.False(alpha.isAttack);
		alpha.transform.position = new Vector3(4, 0, 0);
		Run(0.1f);
		Assert.True(alpha.isAttack);
		Assert.True(Playing(alpha.gameObject, "Attack") || Playing(alpha.gameObject, "Attack Jump"));
		fight.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		for (int hit = 1; hit <= 4; hit++) Hit(fight, player);
		Assert.Equal(1 - 4 * 0.3f, fight.AlphaPower.transform.localScale.x, 3);
		Assert.False(GuiController.missionComplete);
		fight.followPoint.transform.position = fight.transform.position;
		Run(0.1f);
		Hit(fight, player);
		Run(1);
		Assert.True(GuiController.missionComplete);
		Assert.False(fight.enabled);
		Assert.True(Playing(fight.gameObject, "Death01"));
	}

	[Fact]
	public void WolfsFight_TheSeventhHitOnThePlayerKillsItAndTheLionTakesTenAHit()
	{
		GameObject player = Player();
		wolfsFight fight = Fight("Alpha", player, 0);
		Run(0.1f);
		for (int hit = 1; hit <= 6; hit++) Hit(fight, fight.gameObject);
		Assert.Equal(10, fight.objectRectTransform.sizeDelta.x, 3);
		Assert.False(GuiController.gameOver);
		Hit(fight, fight.gameObject);
		Assert.True(GuiController.gameOver);
		Assert.Equal("You die..!", GuiController.strGameOverReason);
		Assert.True(Playing(player, "Death01"));
		Assert.False(Playing(fight.gameObject, "Death01"));
		Host.Reset();
		player = Player();
		wolfsFight lion = Fight("LION", player, 30);
		Run(0.1f);
		for (int hit = 1; hit <= 9; hit++) Hit(lion, player);
		Assert.Equal(1 - 9 * 0.17f, lion.AlphaPower.transform.localScale.x, 3);
		Assert.False(GuiController.missionComplete);
		Hit(lion, player);
		Assert.True(GuiController.missionComplete);
	}

	[Fact]
	public void G9_TheLionTalksThenFollowsThePlayerAndEndsTheMissionAtTheElephant()
	{
		GameObject player = Player(z: 20);
		GameObject lion = Animal("LION");
		lion.GetComponent<AudioSource>().enabled = true;
		GameObject elephant1 = Animal("ELEPHANT1", z: 100);
		elephant1.tag = "Untagged";
		var talk = Add<lionfollow>("LionTrigger");
		(talk.Player, talk.Lion, talk.control, talk.jumpBtn) = (player, lion, Obj("Control"), Obj("JumpButton"));
		talk.ConPanel = Obj("ConPanel", false);
		talk.ConDialog = Many("Dialog", 4);
		var follow = lion.AddComponent<lionFollowWolf>();
		(follow.Player, follow.elephant1, follow.elephant) = (player, elephant1, Animal("Elephant", z: 105));
		follow.cam = Obj("ElephantCamera", false);
		Host.Frame(0.05f);
		talk.gameObject.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Assert.True(talk.ConPanel.activeSelf);
		Assert.Equal("1000", string.Concat(talk.ConDialog.Select(d => d.activeSelf ? 1 : 0)));
		Assert.False(talk.control.activeSelf || talk.jumpBtn.activeSelf);
		Run(2.1f);
		Assert.Equal("0100", string.Concat(talk.ConDialog.Select(d => d.activeSelf ? 1 : 0)));
		Assert.Equal(0, lion.transform.position.z);
		Run(6);
		Assert.True(lionfollow.isFollow && talk.control.activeSelf && talk.jumpBtn.activeSelf);
		Assert.False(talk.ConPanel.activeSelf);
		Assert.Equal(("Untagged", "Enemy"), (lion.tag, elephant1.tag));
		Run(0.5f);
		Assert.True(Playing(lion, "Run") && lion.transform.position.z > 3);
		player.transform.position = new Vector3(0, 0, 92);
		for (int i = 0; i < 400 && !follow.cam.activeSelf; i++) Host.Frame(0.05f);
		player.transform.position = Vector3.zero;
		Run(10);
		Assert.True(GuiController.missionComplete && Playing(elephant1, "idleEat") && Playing(lion, "roar"));
		Assert.False(follow.cam.activeSelf);
	}

	[Fact]
	public void G10_TheOmegaRunsItsChildFollowsAndTheCubMustKeepUp()
	{
		GameObject player = Player(z: 25);
		Obj("GOAT");
		GameObject omega = Animal("Omega");
		var run = omega.AddComponent<runOmega>();
		run.dpoint = Obj("Point", z: 30);
		GameObject child = Obj("Child", x: 2);
		child.AddComponent<followOmega>().Omega = omega;
		GameObject cub = Animal("Cub", z: 24);
		foreach (GameObject walker in new[] { child, cub })
		{
			var walk = walker.AddComponent<omegaWalking>();
			walk.target1 = walk.target2 = walk.target3 = walk.target4 = Obj("Here", x: walker.transform.position.x, z: walker.transform.position.z);
		}
		var cubFollow = cub.AddComponent<followtheAlpha>();
		(cubFollow.player, cubFollow.point, cubFollow.omega) = (player, run.dpoint, omega);
		cubFollow.msg = Add<Text>("Message", false);
		Run(1);
		Assert.Equal(0, omega.transform.position.z);
		omega.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		Run(1);
		Assert.True(Playing(omega, "Run") && omega.transform.position.z > 4);
		Assert.True(child.transform.position.z > 1);
		Assert.False(child.GetComponent<omegaWalking>().enabled);
		Run(6);
		Assert.True(Playing(omega, "Idled"));
		Assert.Equal(("Untagged", "Enemy"), (omega.tag, GameObject.Find("GOAT").tag));
		Assert.True(cubFollow.isAlphaReached);
		Assert.False(cubFollow.msg.gameObject.activeSelf);
		player.transform.position = new Vector3(0, 0, 5);
		Host.Frame(0.05f);
		Assert.Equal("慢一点你的孩子跟不上你", cubFollow.msg.text);
		Assert.True(cubFollow.msg.gameObject.activeSelf);
		Assert.False(GuiController.gameOver);
		player.transform.position = new Vector3(0, 0, -10);
		Host.Frame(0.05f);
		Assert.True(GuiController.gameOver);
	}

	[Fact]
	public void G11_ACarSniffedAtTheBarrierLeavesAndTheQueueMovesUp()
	{
		Animal("Model_Badguy").AddComponent<EnemyAI>();
		GameObject barrier = Obj("Barrier", tag: "b_move");
		GameObject[] cars = Many("car", 3);
		foreach (GameObject car in cars)
		{
			var mover = car.AddComponent<moving_car>();
			(mover.axis, mover.b_axis, mover.angle) = ("z", "x", 60);
		}
		var sniffing = Add<SniffingCar>("b_cube");
		sniffing.gameObject.AddComponent<AudioSource>();
		sniffing.gameObject.AddComponent<BoxCollider>();
		sniffing.enabled = false;
		Run(1.1f);
		Assert.Equal(new[] { 15f, 15f, 15f }, cars.Select(c => c.transform.position.z));
		Stay(cars[0], sniffing.GetComponent<Collider>(), 8, () => cars[0].GetComponent<moving_car>().isCar1_Passed);
		Assert.Equal(0, sniffing.counter);
		Assert.False(sniffing.enabled);
		Assert.True(sniffing.GetComponent<AudioSource>().isPlaying);
		Run(1.1f);
		Assert.Equal(60, barrier.transform.eulerAngles.x, 2);
		Run(10);
		Assert.True(cars[0].transform.position.z > 100);
		Run(7);
		Assert.False(cars[0].activeSelf);
		cars[0].SetActive(true);
		Stay(cars[0], Obj("d_cube").AddComponent<BoxCollider>(), 0.05f);
		Run(1.1f);
		Assert.Equal(0, barrier.transform.eulerAngles.x, 2);
		Assert.Equal(new[] { 30f, 30f }, cars.Skip(1).Select(c => c.transform.position.z));
	}

	[Fact]
	public void G12_TheSurvivorIsServedAfterTheStayAndTheNextShows()
	{
		GameObject player = Player();
		var survivor = Add<AnimControllor>("Survivor");
		survivor.gameObject.AddComponent<Animator>();
		survivor.gameObject.AddComponent<AudioSource>();
		survivor.gameObject.AddComponent<BoxCollider>();
		survivor.nextServivor = Obj("NextSurvivor", false);
		survivor.light = Obj("Light");
		Stay(survivor.gameObject, player.GetComponent<Collider>(), 5);
		Assert.Equal(22.5f, survivor.counter, 0);
		survivor.gameObject.SendMessage("OnTriggerExit", player.GetComponent<Collider>());
		Assert.Equal(0, survivor.counter);
		Stay(survivor.gameObject, player.GetComponent<Collider>(), 20, () => survivor.tag == "served");
		Assert.True(survivor.nextServivor.activeSelf && survivor.GetComponent<Animator>().GetBool("walk"));
		Assert.False(survivor.light.activeSelf || survivor.GetComponent<BoxCollider>().enabled || survivor.GetComponent<AudioSource>().enabled);
		Run(1.1f);
		Assert.Equal(-1, survivor.transform.position.x, 3);
		Assert.Equal(180, survivor.transform.eulerAngles.y, 2);
	}

	[Fact]
	public void G13_TriggersAndEffects()
	{
		Collider player = Player().GetComponent<Collider>(), other = Animal("Rabbit").GetComponent<Collider>();
		var goal = Add<gameOver>("Goal");
		goal.gameObject.SendMessage("OnTriggerEnter", other);
		Assert.False(GuiController.missionComplete);
		goal.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(GuiController.missionComplete);
		var boat = Add<boatStop>("Boat");
		Stay(boat.gameObject, player, 2);
		Stay(boat.gameObject, other, 2);
		Assert.Equal(9, boat.counter, 1);
		var water = Add<waterSurfaceExit>("WaterSurface");
		water.water = new[] { Obj("Water", false) };
		water.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.True(water.water[0].activeSelf);
		water.gameObject.SendMessage("OnTriggerExit", other);
		Assert.True(water.water[0].activeSelf);
		water.gameObject.SendMessage("OnTriggerExit", player);
		Assert.False(water.water[0].activeSelf);
		var hit = Add<star>("Star");
		hit.cube = Obj("StarCube");
		var alert = Add<AlertDisable>("Alert", false);
		var blink = Add<blinging>("Blink");
		var noise = Add<ChangeAudioVolume>("Noise");
		noise.gameObject.AddComponent<AudioSource>();
		var spinner = Add<Weapon_Rotation>("Weapon");
		var sitter = Add<AnimatorControllers>("Sitter");
		sitter.gameObject.AddComponent<Animator>();
		Host.Frame(0.05f);
		Assert.False(hit.cube.activeSelf);
		hit.gameObject.SendMessage("OnCollisionEnter", new Collision());
		alert.gameObject.SetActive(true);
		Assert.True(hit.cube.activeSelf);
		bool[] blinks = new bool[2];
		var volumes = new System.Collections.Generic.HashSet<float>();
		for (int i = 0; i < 40; i++)
		{
			Host.Frame(0.05f);
			blinks[blink.gameObject.activeSelf ? 1 : 0] = true;
			volumes.Add(noise.GetComponent<AudioSource>().volume);
		}
		Assert.False(hit.cube.activeSelf);
		Assert.True(alert.gameObject.activeSelf && blinks[0] && blinks[1] && volumes.Count > 3);
		Assert.All(volumes, v => Assert.InRange(v, 0f, 1f));
		Assert.Equal(205, spinner.transform.eulerAngles.y, 1);
		Assert.True(sitter.anim.GetBool("sit on stair"));
		Run(2);
		Assert.False(alert.gameObject.activeSelf);
	}

	static Touch Finger(int id, TouchPhase phase, float x, float y) => new Touch { fingerId = id, phase = phase, position = new Vector2(x, y) };

	[Fact]
	public void G14_TheCarDrivesTheWheelSteersAndTheFloaterRises()
	{
		var car = Add<CarControlScript>("Car");
		car.gameObject.AddComponent<Rigidbody>();
		var wheel = Add<Direction>("Wheel");
		var floater = Add<Floater>("Floater");
		floater.floatHeight = 2;
		floater.transform.position = new Vector3(0, -1, 0);
		floater.gameObject.AddComponent<Rigidbody>();
		Host.SetTouches(Finger(0, TouchPhase.Stationary, 1000, 500));
		Run(1);
		Assert.Equal(20, car.transform.position.z, 0);
		Assert.True(car.transform.position.x > 0 && floater.transform.position.y > -1);
		Host.SetTouches();
		Run(3);
		float x = car.transform.position.x;
		Host.SetTouches(Finger(0, TouchPhase.Stationary, 1000, 500));
		Host.Frame(0.05f);
		Assert.Equal(x, car.transform.position.x, 3);
		// The wheel's centre is at (153, 153) on a 1080-pixel-high screen; the finger grabs it above and moves right.
		Host.SetTouches(Finger(0, TouchPhase.Began, 153, 253));
		Host.Frame(0.05f);
		Host.SetTouches(Finger(0, TouchPhase.Stationary, 253, 153));
		Host.Frame(0.05f);
		Assert.Equal(-90f / 500, wheel.GetAngle(), 3);
	}

	[Fact]
	public void Direction_OnlyTheGrabbingFingerSteersTheWheelIsClampedAndReturnsToCentre()
	{
		var wheel = Add<Direction>("Wheel");
		wheel.maximumAngle = 60;
		Host.SetTouches(Finger(1, TouchPhase.Began, 1000, 500));
		Host.Frame(0.05f);
		Host.SetTouches(Finger(1, TouchPhase.Moved, 253, 153));
		Host.Frame(0.05f);
		Assert.Equal(0, wheel.GetAngle());
		Host.SetTouches(Finger(2, TouchPhase.Began, 153, 253), Finger(1, TouchPhase.Moved, 253, 153));
		Host.Frame(0.05f);
		Host.SetTouches(Finger(2, TouchPhase.Moved, 53, 153), Finger(1, TouchPhase.Moved, 253, 153));
		Host.Frame(0.05f);
		Assert.Equal(1, wheel.GetAngle(), 3);
		Host.SetTouches(Finger(2, TouchPhase.Ended, 53, 153));
		Host.Frame(0.05f);
		Assert.Equal(1, wheel.GetAngle(), 3);
		Host.SetTouches();
		Run(0.1f);
		Assert.Equal(40f / 60, wheel.GetAngle(), 3);
		Run(0.3f);
		Assert.Equal(0, wheel.GetAngle());
	}

	[Fact]
	public void G15_TheCameraFliesThroughTheWaypointsInALoop()
	{
		GameObject route = Add<WaypointCam>("Route").gameObject;
		Obj("P1", z: 60).transform.parent = route.transform;
		Obj("P2", x: 60, z: 60).transform.parent = route.transform;
		var cam = Add<FlyCam>("FlyCamera");
		cam.transform.position = new Vector3(0, 0, -30);
		cam.rotateSpeed = 3;
		var reached = new System.Collections.Generic.List<string>();
		for (int i = 0; i < 600 && reached.Count < 4; i++)
		{
			Host.Frame(0.05f);
			foreach (Transform point in WaypointCam.waypoints)
				if (Vector3.Distance(point.position, cam.transform.position) < 10 && (reached.Count == 0 || reached[^1] != point.name)) reached.Add(point.name);
		}
		Assert.Equal(new[] { "Route", "P1", "P2", "Route" }, reached);
	}
}
