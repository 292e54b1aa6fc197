/*
 * Temporarily offsets an actor's position with a triangular push that rises to the full force
 * halfway through, returns to zero, and then removes itself. The same class holds half-degree
 * cosine and sine lookup tables used for camera kickbacks.
 */
using Assets.Plugins.jalvelixEngine;
using Assets.Plugins.FlashDisplay;
using UnityEngine;

public class CameraEffectKickBackElastic : ActorComponent
{
    public float kickbackForceX;
    public float kickbackForceY;

    public float kickbackAppliedX;
    public float kickbackAppliedY;

    public float kickbackTime = 30;
    private float prct;
    private float prctMod = 1;
    public CameraEffectKickBackElastic()
    {
        prct = 0;
    }

    public override void start()
    {
        base.start();
        prctMod = 1.0f / kickbackTime;
        kickbackAppliedX = 0;
        kickbackAppliedY = 0;
    }

    public override void update()
    {
        base.update();

        // Each update first removes last frame's offset and then applies the new one, so other
        // movement of the actor is kept. Example: time 10 and force X 20 apply 20 at prct 0.5 and
        // 8 at prct 0.8.
        float percentageOfValue = prct < 0.5f ? prct * 2.0f : (1 - prct) * 2.0f;
        actor.px -= kickbackAppliedX;
        actor.py -= kickbackAppliedY;

        kickbackAppliedX = percentageOfValue * kickbackForceX;
        kickbackAppliedY = percentageOfValue * kickbackForceY;
        actor.px += kickbackAppliedX;
        actor.py += kickbackAppliedY;

        prct += prctMod * GameSpeed.getSpeed();
        // The prct < 0 check covers negative game speed running the effect backwards.
        if (prct >= 1 || prct < 0) {
            destroyAndRemoveFromActor();
        }
    }

    public override void destroy()
    {
        base.destroy();

        // Removes the last applied offset so the actor ends where it would be without the effect.
        actor.px -= kickbackAppliedX;
        actor.py -= kickbackAppliedY;
    }

    public static CameraEffectKickBackElastic addToActor(Actor actor, float kickBackX, float kickBackY, float time)
    {
        CameraEffectKickBackElastic effect = new CameraEffectKickBackElastic();
        effect.kickbackForceX = kickBackX;
        effect.kickbackForceY = kickBackY;
        // Clamped to at least 1 so that prctMod in start never divides by zero.
        effect.kickbackTime = MathFlash.max(1, time);
        actor.addComponent(effect);
        return effect;
    }

    public static bool isInit = false;
    public static VectorFlash<float> tabCos = new VectorFlash<float>();
    public static VectorFlash<float> tabSin = new VectorFlash<float>();
    public static int roomSeed = MathFlash.floorInt(MathFlash.random() * 99999);
    public static bool DEBUG_useMathRandom = false;

    public static void init()
    {
        if (isInit) return;
        isInit = true;
        float piDiv360 = MathFlash.PI / 360;
        // 720 entries at half-degree steps cover 0 to 359.5 degrees.
        for (int i = 0; i < 360 + 360; i++)
        {
            tabCos.push(MathFlash.cos(i * piDiv360));
            tabSin.push(MathFlash.sin(i * piDiv360));
        }

        tabSin[360] = 0; //sin(180)=0
    }

    public static float myCos(float n) { return tabCos[getIndex(n)]; }
    public static float mySin(float n) { return tabSin[getIndex(n)]; }
    private static int getIndex(float n)
    {
        while (n < 0) n += 360;
        while (n >= 360) n -= 360;
        // Wraps into 0–360 and then doubles. Example: -90 becomes 270, which is index 540.
        return MathFlash.floorInt(n * 2);
    }
}
