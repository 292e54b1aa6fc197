/*
 * Moves its actor each update by adding gravity to velocity and velocity to position, both scaled
 * by GameSpeed unless respectGameSpeed is false. A push-back on an axis replaces that axis's
 * physics until it decays away.
 */
using UnityEngine;

public class PhysicComponent : ActorComponent 
	{

	static ActorComponentPool<PhysicComponent>    m_Pool = new ActorComponentPool<PhysicComponent> ();

	
	public float vx;
	public float vy;
	public float gravY;
	public float gravX;
 
	public float pushBackX;
	public float pushBackY;
	public bool respectGameSpeed = true;
	
	public PhysicComponent() 
	{}


	public static int GetPoolSize() 
	{
		return m_Pool.Size;
	}

	public void Init() {
		vx = 0;
		vy = 0;
		gravX = 0;
		gravY = 0;
		pushBackX = 0;
		pushBackY = 0;
		respectGameSpeed = true;
	}
	public override void destroy() 
	{
		// Repeated destroy calls return early, so base.destroy and the Pool hook run only once.
		if (destroyed)return;
		base.destroy();
		Pool();
	}
	
	protected virtual void Pool()
	{
	}

	public override void update() 
	{
		base.update();
		float speed = getSpeed();
		bool physicX = true;
		bool physicY = true;
		// PUSH BACK
		if (pushBackX != 0) {
			physicX = false;
			actor.px  += pushBackX;
			// Decays by a factor of 0.75 per update, unscaled by game speed, and snaps to 0 inside
			// ±0.5. A push of 4 moves the actor 4, then 3, then 2.25 and so on, ending after 8
			// updates with about 14.4 moved in total.
			pushBackX *= 0.75f;
			if(pushBackX <= 0.5f && pushBackX >= -0.5f) pushBackX = 0;
		}

		if (pushBackY != 0) {
			physicY = false;
			actor.py += pushBackY;
			pushBackY *= 0.75f;
			if(pushBackY <= 0.5f && pushBackY >= -0.5f) pushBackY = 0;
		}

		if (physicX) {
			vx += gravX * speed;
			actor.px += vx * speed;
		}
		if (physicY) {
			vy += gravY * speed;
			actor.py += vy * speed;
		}
	}
	
	public void PushBack(float i_PushBackX, float i_PushBackY, float Force) {
		// Velocity is zeroed only on axes with a nonzero push, but both push values are
		// overwritten, so a 0 cancels any push already running on that axis.
		if (i_PushBackX != 0)vx = 0;
		if (i_PushBackY != 0)vy = 0;
		this.pushBackX = i_PushBackX * Force;
		this.pushBackY = i_PushBackY * Force;
	}
	
	public virtual float getSpeed(){
		if (respectGameSpeed) {
			return GameSpeed.getSpeed();
		}else {
			return 1;
		}
	}

	public bool isMoving() {
		return vx != 0 || vy != 0;
	}

	public void stopMovement() {
		vx = 0;
		vy = 0;
	}

	public float getVelocitySpeed() {
		// Length of (vx, vy); a velocity of (3, 4) gives 5.
		return Mathf.Sqrt(distSquared(0, 0, vx, vy));
	}

	float distSquared(float x1, float y1, float x2, float y2) {
		float dx = x1 - x2;
		float dy = y1 - y2;
		return dx * dx + dy * dy;
	}

	public void normalize(float speed) {
		if (vx == 0 && vy == 0)return;
		Point p = new Point(vx, vy);
		p.normalize(speed);
		vx = p.x;
		vy = p.y;
	}
	
	public float getRotation() {
		return Utils.GetRotation(0, vx, 0, vy);
	}

	public static PhysicComponent addToActor(Actor actor)
	    {
	        PhysicComponent co = new PhysicComponent();
	        co.Init();
	        actor.addComponent(co);
		return co;
	}
}
