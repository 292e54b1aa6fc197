/*
 * Drives ActorObjectManager, actor components (wait and timer callbacks, collision, physics,
 * elastic kickback) and ActorPool through their public calls. Call order is checked through a
 * shared log, and positions or counts are checked after each update, which stands for one frame.
 * MathFlash and GameSpeed are static and shared by every test, so the constructor resets them.
 * Tests that change GameSpeed.speed or FlashUtils.lastDeltaTime set them back at the end.
 */
using System.Collections.Generic;
using Assets.src.com.jsb.effect;
using Xunit;

public class ActorTests
{
	/// <summary>
	/// Appends to the log after the base call, so the log records the order in which the manager
	/// starts, updates and refreshes actors.
	/// </summary>
	class Probe : Actor
	{
		public List<string> log;
		public Probe(List<string> log, string name) { this.log = log; this.name = name; }
		public override void start() { base.start(); log.Add("start " + name); }
		public override void update() { base.update(); log.Add("update " + name); }
		public override void refresh() { base.refresh(); log.Add("refresh " + name); }
	}

	/// <summary>
	/// A Probe subclass that lets class lookups tell Boss actors apart from plain Probes.
	/// </summary>
	class Boss : Probe
	{
		public Boss(List<string> log, string name) : base(log, name) { }
	}

	public ActorTests()
	{
		MathFlash.Init();
		GameSpeed.speed = 1;
	}

	[Fact]
	public void ManagerStartsUpdatesAndSweepsActors()
	{
		List<string> log = new List<string>();
		ActorObjectManager manager = new ActorObjectManager();
		Probe a = new Probe(log, "a");
		manager.add(a);
		manager.update();
		Assert.Equal(new[] { "start a", "update a" }, log);

		log.Clear();
		Probe late = new Probe(log, "late");
		// A disabled actor added later is still started on the next update but not updated, and it
		// starts after the running actors update.
		late.enabled = false;
		manager.add(late);
		manager.update();
		Assert.Equal(new[] { "update a", "start late" }, log);

		log.Clear();
		// With autoRefreshOnNewActor set, an actor added and then removed before the update still
		// gets start and refresh, though no update.
		manager.autoRefreshOnNewActor = true;
		Probe fresh = new Probe(log, "fresh");
		manager.add(fresh);
		manager.remove(fresh);
		manager.update();
		Assert.Equal(new[] { "update a", "start fresh", "refresh fresh" }, log);

		// The destroyed actor is swept on the next update; fresh was removed earlier, so late is
		// the only one left.
		a.destroy();
		manager.update();
		Assert.Equal(1, manager.getNumActive());
		Assert.Same(late, manager.actorList[0]);
	}

	[Fact]
	public void ManagerFindsAndDestroysByClassNameAndPlace()
	{
		List<string> log = new List<string>();
		ActorObjectManager manager = new ActorObjectManager();
		Probe a = new Probe(log, "a") { px = 0, py = 0 };
		Boss b1 = new Boss(log, "b1") { px = 10, py = 10 };
		Boss b2 = new Boss(log, "b2") { px = 50, py = 50, doNotDestroyFlag = true };
		Boss b3 = new Boss(log, "b3") { px = 90, py = 90 };
		foreach (Actor x in new Actor[] { a, b1, b2, b3 }) manager.add(x);
		Assert.Same(b1, manager.getFirst(typeof(Boss)));
		Assert.Same(a, manager.getFirst(typeof(Probe)));
		Assert.Same(b2, manager.findActorByName("b2"));
		// b3 at (90, 90) is about 14.1 from (80, 80), against about 42.4 for b2 at (50, 50).
		Assert.Same(b3, manager.getNearest(80, 80));
		Assert.Equal(3, manager.appendAllInstanceOf(typeof(Boss), new VectorFlash<Actor>()).length);

		log.Clear();
		manager.refreshAll(typeof(Boss));
		Assert.Equal(new[] { "refresh b1", "refresh b2", "refresh b3" }, log);

		// With a count of 1 the call returns true and b1 and b2 end up destroyed while b3 stays.
		// Asking for 5 returns false, leaving a and b3 as the two not destroyed.
		Assert.True(manager.destroyFirstXOfClass(1, typeof(Boss)));
		Assert.True(b1.destroyed && b2.destroyed);
		Assert.False(b3.destroyed);
		Assert.False(manager.destroyFirstXOfClass(5, typeof(Boss)));
		Assert.Equal(2, manager.getNumNotDestroyed());

		// b2 is revived by hand so destroyExceptFlagged can be seen to spare the flagged actor;
		// destroy() then takes it too and empties the active list.
		b2.destroyed = false;
		manager.destroyExceptFlagged();
		Assert.True(a.destroyed && b3.destroyed);
		Assert.False(b2.destroyed);
		manager.destroy();
		Assert.True(b2.destroyed);
		Assert.Equal(0, manager.getNumActive());
	}

	[Fact]
	public void ComponentsStartOnFirstUpdateAndMayRemoveThemselves()
	{
		Actor actor = new Actor();
		int calls = 0;
		// A one-frame wait: the first update runs its callback once, destroys it and removes it,
		// so getComponent no longer finds it.
		CallbackWaitEffect first = CallbackWaitEffect.addWaitCallFctToActor(actor, () => calls++, 1);
		CollisionComponent collision = new CollisionComponent();
		actor.addComponent(collision);
		// Components start on the actor's first update, not when they are added.
		Assert.False(collision.started);
		actor.update();
		Assert.Equal(1, calls);
		Assert.True(first.destroyed);
		Assert.True(collision.started);
		// getComponent matches by base class, so asking for ActorComponent returns the collision
		// component, the only one left.
		Assert.Same(collision, actor.getComponent(typeof(ActorComponent)));
		Assert.Null(actor.getComponent(typeof(CallbackWaitEffect)));

		Actor attacker = new Actor();
		collision.callbackOnCollision = new Callback(() => calls += 10);
		// Records the attacker and runs callbackOnCollision, so calls goes from 1 to 11.
		collision.onHitByTarget(attacker);
		Assert.Same(attacker, collision.hasCollidedWith);
		Assert.Equal(11, calls);
		// Destroying the actor destroys its components and clears hasCollidedWith.
		actor.destroy();
		Assert.True(collision.destroyed);
		Assert.Null(collision.hasCollidedWith);
		Assert.Null(actor.getComponent(typeof(CollisionComponent)));
	}

	[Fact]
	public void WaitEffectCountsFramesWithGameSpeed()
	{
		Actor actor = new Actor();
		int calls = 0;
		CallbackWaitEffect wait = CallbackWaitEffect.addWaitCallFctToActor(actor, () => calls++, 4);
		// At speed 2 each update counts two frames: after one update 2 of 4 gives 0.5, and the
		// second update reaches 4 and fires.
		GameSpeed.speed = 2;
		actor.update();
		Assert.Equal(0.5f, wait.getPrctComplete());
		actor.update();
		Assert.Equal(1, calls);
		// With false passed, this 2-frame wait fires only on the second update even at speed 2, so
		// it counts one frame per update.
		CallbackWaitEffect.addWaitCallFctToActorRelatedToGameSpeed(actor, () => calls++, 2, false);
		actor.update();
		Assert.Equal(1, calls);
		actor.update();
		Assert.Equal(2, calls);
		GameSpeed.speed = 1;
	}

	[Fact]
	public void TimerEffectCountsTimeAndLoops()
	{
		Actor actor = new Actor();
		int calls = 0;
		// 0.1 s per update is 100 ms. The 250 ms timer is at 0.4 after one update, and the 100 ms
		// loop fires on every update. After three updates calls is 3 × 10 + 1 = 31, with the
		// one-shot timer done at 300 ms.
		FlashUtils.lastDeltaTime = 0.1f;
		CallbackTimerEffect once = CallbackTimerEffect.addWaitCallFctToActor(actor, () => calls++, 250);
		CallbackTimerEffect loop = CallbackTimerEffect.addWaitCallFctToActor(actor, () => calls += 10, 100);
		loop.isLoop = true;
		actor.update();
		Assert.Equal(10, calls);
		Assert.Equal(0.4f, once.getPrctDone(), 3);
		actor.update();
		actor.update();
		Assert.Equal(31, calls);
		Assert.True(once.destroyed);
		Assert.False(loop.destroyed);
		// quickComplete sets progress to 1, and reset puts it back to 0 without destroying the
		// loop.
		loop.quickComplete();
		Assert.Equal(1f, loop.getPrctDone());
		loop.reset();
		Assert.Equal(0f, loop.getPrctDone());
		FlashUtils.lastDeltaTime = 0;
	}

	[Fact]
	public void PhysicMovesWithVelocityGravityPushBackAndGameSpeed()
	{
		Actor actor = new Actor();
		PhysicComponent physic = PhysicComponent.addToActor(actor);
		physic.vx = 2;
		physic.gravY = 1;
		// Gravity is applied before the move: vy becomes 1, then px = 0 + 2 and py = 0 + 1.
		actor.update();
		Assert.Equal(2f, actor.px);
		Assert.Equal(1f, actor.py);
		GameSpeed.speed = 2;
		// At speed 2, vy gains 1 × 2 to reach 3 and both moves double: px = 2 + 2 × 2 = 6, py = 1
		// + 3 × 2 = 7.
		actor.update();
		Assert.Equal(6f, actor.px);
		Assert.Equal(7f, actor.py);
		GameSpeed.speed = 1;
		// PushBack zeroes vx and the push moves the actor instead: px = 6 + 10 = 16, after which
		// pushBackX has fallen to 7.5.
		physic.PushBack(10, 0, 1);
		Assert.Equal(0f, physic.vx);
		actor.update();
		Assert.Equal(16f, actor.px);
		Assert.Equal(7.5f, physic.pushBackX);
		physic.vx = 3;
		physic.vy = 4;
		// normalize rescales (3, 4), of length 5, to length 10, giving (6, 8).
		physic.normalize(10);
		Assert.Equal(6f, physic.vx, 4);
		Assert.Equal(10f, physic.getVelocitySpeed(), 4);
		physic.stopMovement();
		Assert.False(physic.isMoving());
		actor.removeComponent(physic);
		Assert.True(physic.destroyed);
		Assert.Equal(0, PhysicComponent.GetPoolSize());
	}

	[Fact]
	public void KickBackShakesAndReturnsThePosition()
	{
		CameraEffectKickBackElastic.init();
		Actor actor = new Actor();
		// A push of 10 on x over 4 steps: px is 0, 5 and then 10 on the first three updates, and
		// after the fifth the effect is destroyed with px back at 0.
		CameraEffectKickBackElastic k = CameraEffectKickBackElastic.addToActor(actor, 10, 0, 4);
		actor.update();
		Assert.Equal(0f, actor.px);
		actor.update();
		Assert.Equal(5f, actor.px);
		actor.update();
		Assert.Equal(10f, actor.px);
		actor.update();
		actor.update();
		Assert.True(k.destroyed);
		Assert.Equal(0f, actor.px, 4);
		// myCos and mySin take degrees: cos 360° is 1 and sin 180° is 0.
		Assert.Equal(1f, CameraEffectKickBackElastic.myCos(360), 4);
		Assert.Equal(0f, CameraEffectKickBackElastic.mySin(180));
	}

	[Fact]
	public void ActorPoolHandsOutTheOldestAndItLivesAgain()
	{
		// The destroyed actor pooled first comes out first and is no longer destroyed; the second
		// one follows, and an empty pool gives null.
		ActorPool<Actor> pool = new ActorPool<Actor>();
		Actor first = new Actor(), second = new Actor();
		first.destroy();
		pool.Pool(first);
		pool.Pool(second);
		Assert.Equal(2, pool.Size);
		Actor back = pool.Unpool();
		Assert.Same(first, back);
		Assert.False(back.destroyed);
		Assert.Same(second, pool.Unpool());
		Assert.Null(pool.Unpool());
	}
}
