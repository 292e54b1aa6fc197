/*
 * Static helpers that share no state, grouped by the kind of data they handle. The array helpers
 * search VectorFlash<object> lists with ==, which on object compares references, so a boxed number
 * matches only the same box. The colour helpers write into a display object's Transform2D colour
 * channels. The formatting helpers build padded time strings and comma-grouped numbers on top of
 * PutZero. The angle, distance, random and type helpers take every input as a parameter, so the
 * random pickers take a caller-supplied r in [0, 1) instead of drawing their own, except the
 * one-argument pickRandomIn.
 */
using System;

public class Utils
{
    public static int GetIndexOfElem(VectorFlash<object> array, object elem)
    {
        for (var a = 0; a < array.Length; a++)
        {
            if (array[a] == elem)
            {
                return a;
            }
        }
        return -1;
    }

    public static bool IsInArray(VectorFlash<object> array, object elem)
    {
        for (var a = 0; a < array.Length; a++)
        {
            if (array[a] == elem)
            {
                return true;
            }
        }
        return false;
    }

    public static void AddInArrayIfNotIn(VectorFlash<object> array, object elem)
    {
        for (var a = 0; a < array.Length; a++)
        {
            if (array[a] == elem)
                return;
        }
        array.push(elem);
    }

    public static bool RemoveFromArray(VectorFlash<object> array, object elem)
    {
        for (int a = 0; a < array.Length; a++)
        {
            if (array[a] == elem)
            {
                // Only the first match goes; a duplicate further on stays in the list.
                array.splice(a, 1);
                return true;
            }
        }

        return false;
    }


    public static void RemoveNull(VectorFlash<object> array)
    {
        for (int a = 0; a < array.Length; a++)
        {
            if (array[a] == null)
            {
                array.splice(a, 1);
                // splice moves the next element into slot a, so the index steps back to test that
                // slot again; without it, two nulls in a row would leave the second.
                a--;
            }
        }
    }

    public static void ClearArray(VectorFlash<object> array)
    {
        if (array == null)
            return;
        while (array.Length > 0)
        {
            // Empties the list in place, so every holder of this same VectorFlash sees it cleared;
            // a null list is left alone.
            array.shift();
        }
    }

    public static void setColorUnity255(DisplayObject d, float r, float g, float b, float prct)
    {
        setColorUnity(d, r / 255, g / 255, b / 255, prct);
    }

    public static void setColorUnity(DisplayObject d, uint color)
    {
        // Channels come from 0xRRGGBB, each scaled to 0..1: 0xFF8000 gives r 1, g 128/255 (about
        // 0.502) and b 0, then a factor of 1.
        var r = (((color >> 16) & 0xFF) / 255.0f);
        var g = (((color >> 8) & 0xFF) / 255.0f);
        var b = (((color >> 0) & 0xFF) / 255.0f);

        setColorUnity(d, r, g, b, 1);
    }

    public static void setColorUnity(DisplayObject d, float r, float g, float b, float prct)
    {
        if (d == null)
            return;
        d.transform.colorTransform.color.r = MetaColorTransform.f2uTint(r, prct);
        d.transform.colorTransform.color.g = MetaColorTransform.f2uTint(g, prct);
        d.transform.colorTransform.color.b = MetaColorTransform.f2uTint(b, prct);
    }

    public static UnityEngine.Color UintToUnityColor(uint uintColor)
    {
        var r = (((uintColor >> 16) & 0xFF) / 255.0f);
        var g = (((uintColor >> 8) & 0xFF) / 255.0f);
        var b = (((uintColor >> 0) & 0xFF) / 255.0f);

        r = MetaColorTransform.f2uTint(r, 1);
        g = MetaColorTransform.f2uTint(g, 1);
        b = MetaColorTransform.f2uTint(b, 1);

        return new UnityEngine.Color(r, g, b);
    }

    public static void resetColor(DisplayObject d)
    {
        if (d == null)
            return;

        // Clears the whole colour transform, not only the three channels that setColorUnity
        // writes.
        d.transform.colorTransform.clear();
    }

    /// <summary>
    /// Left-pads with zeros to at least the given number of digits. Example: 5 with digits 2 is
    /// under 10, so one zero, "05"; 0 gives "00"; 123 gives "123".
    /// </summary>
    public static string PutZero(int n, int digits = 2)
    {
        var str = n.ToString();
        // Whole numbers, so that no float rounding adds a zero.
        int stuff = n <= 0 ? 1 : n;
        int limit = (int)MathFlash.pow(10, digits - 1);
        while (stuff < limit)
        {
            stuff *= 10;
            str = "0" + str;
        }
        return str;
    }


    public static void GetActorLeftRightScreenRatio(Actor actor, out float leftRatio, out float rightRatio)
    {

        // px counts from the middle of the camera's field of view, so an actor at px 0 sits at
        // half the width and gets 0.5 on each side; the two ratios always add up to 1.
        var screenPos = actor.px + CameraFlash.mainCamera.boundsFOV.width / 2f;

        leftRatio = 1 - screenPos / CameraFlash.mainCamera.boundsFOV.width;
        rightRatio = (screenPos / CameraFlash.mainCamera.boundsFOV.width);
    }

    public static string FrameToTimeAdvanced(int frame, int fps, string minuteLabel = null, string secondLabel = null, string msLabel = null)
    {
        // Integer division on both sides: with fps 60, frame 3725 gives 1 minute, leaving 125
        // frames, then 2 seconds, leaving 5 frames, then floor(5 / 60 * 100) = 8 hundredths.
        var cmin = (int)MathFlash.floor(frame / (fps * 60));
        frame -= fps * 60 * cmin;
        var csec = (int)MathFlash.floor(frame / fps);
        frame -= fps * csec;
        var cms = (int)MathFlash.floor(frame / (float)fps * 100);
        var str = string.Empty;

        // A null label leaves its part out, and parts follow one another with no separator beyond
        // their label.
        if (minuteLabel != null)
            str += PutZero(cmin) + " " + minuteLabel;

        if (secondLabel != null)
            str += PutZero(csec) + " " + secondLabel;

        if (msLabel != null)
            str += PutZero(cms) + " " + msLabel;

        return str;
    }

    public static string FrameToTime(int frame, int fps)
    {
        var cmin = (int)MathFlash.floor(frame / (fps * 60));
        frame -= fps * 60 * cmin;
        var csec = (int)MathFlash.floor(frame / fps);
        frame -= fps * csec;
        var cms = (int)MathFlash.floor(frame / (float)fps * 100);

        // The same split as FrameToTimeAdvanced, so frame 3725 at 60 fps gives "01:02:08".
        return PutZero(cmin) + ":" + PutZero(csec) + ":" + PutZero(cms);
    }

    public static void LazyRemoveFromParent(DisplayObject d)
    {
        if (d == null)
            return;
        var parent = d.parent;
        if (parent != null)
            parent.removeChild(d);
    }

    public static float minMax(float n, float min, float max)
    {
        if (n < min)
            return min;
        return n > max ? max : n;
    }

    public static int minMax(int n, int min, int max)
    {
        if (n < min)
            return min;
        return n > max ? max : n;
    }

    public static bool isBetweenOrEqual(float n, float min, float max)
    {
        return n >= min && n <= max;
    }


    /* Si la valeur est prs d'une borne, elle prendra la valeur de cette borne
     * 
     * @param	n
     * @param	tolerance
     * @return
     */
    public static float RoundOn(float n, float tolerance)
    {
        // The two neighbouring multiples of tolerance; share says how far n lies from the upper
        // one toward the lower. With tolerance 5, n 9 gives share 0.2 and returns 10, n 7 gives
        // share 0.6 and returns 5, and a tie of 0.5 goes up.
        var above = MathFlash.ceil(n / tolerance) * tolerance;
        var below = MathFlash.floor(n / tolerance) * tolerance;
        var diff = n - above;
        var share = diff / (below - above);
        return share <= 0.5 ? above : below;
    }

    public static bool IsInstanceOfClass(object obj, VectorFlash<Type> classes)
    {
        for (var a = 0; a < classes.Length; a++)
        {
            // Exact type only: a subclass instance does not match, unlike myIsInstanceOfClass
            // below.
            if (obj.GetType() == classes[a])
            {
                return true;
            }
        }
        return false;
    }


    /**
     * 
     * @param	angle
     * @param	precision	1 pour homing total, 0 pour aucun homing
     * @return
     */
    public static float GetHomingAngle(float angle, float x1, float y1, float x2, float y2, float precision)
    {
        // Arguments are swapped so that the angle points from (x1, y1) toward (x2, y2).
        var angle2 = GetRotation(x2, x1, y2, y1);
        var difference = angle2 - angle;

        // The turn is wrapped into -180..180 so the heading turns the shorter way: angle 170
        // toward -170 gives a difference of -340, then 20, and precision 0.5 returns 180.
        while (difference > 180)
            difference -= 360;

        while (difference < -180)
            difference += 360;

        while (angle > 180)
            angle -= 360;
        while (angle < -180)
            angle += 360;

        angle += difference * precision;

        return angle;
    }

    public static float GetHomingAngle2(float angleStart, float angleGoto, float precision)
    {
        var difference = angleGoto - angleStart;

        while (difference > 180)
            difference -= 360;

        while (difference < -180)
            difference += 360;

        while (angleStart > 180)
            angleStart -= 360;
        while (angleStart < -180)
            angleStart += 360;

        angleStart += difference * precision;

        return angleStart;
    }

    public static float GetRotation(float x1, float x2, float y1, float y2)
    {
        var dx = x1 - x2;
        var dy = y1 - y2;
        // Degrees in -180..180 of the direction from (x2, y2) to (x1, y1).
        var angle = MathFlash.atan2(dy, dx);
        return angle / MathFlash.PI * 180;
    }

    public static bool IsActorInRange(Actor actor1, Actor actor2, float rayon)
    {
        double dx = actor2.px - actor1.px;
        double dy = actor2.py - actor1.py;
        // Squared distances avoid a square root; an actor exactly at distance rayon is out of
        // range.
        return dx * dx + dy * dy < rayon * rayon;
    }


    public static string PutVirgules(int n)
    {
        string str = n + string.Empty;

        var vir = new VectorFlash<string>();

        // Walks right to left in steps of three digits, so 1234567 gives "567", "234" and then
        // "1", each put at the front, and joins them as "1,234,567".
        for (int a = str.Length - 1; a >= 0; a -= 3)
        {
            int first = (int)MathFlash.max(0, a - 2);
            int length = a - first + 1;
            if (length > 0)
                vir.unshift(str.Substring(first, length));
        }
        return vir.join(",");
    }

    public static int CropIn(int value, int rangeStart, int rangeEnd)
    {
        var range = rangeEnd - rangeStart + 1;

        // An empty or reversed range returns -1; otherwise the value wraps around the range, so
        // CropIn(12, 0, 9) is 2 and CropIn(-1, 0, 9) is 9.
        if (range <= 0)
        {
            return -1;
        }

        while (value < rangeStart)
        {
            value += range;
        }

        while (value > rangeEnd)
        {
            value -= range;
        }

        return value;
    }

    public static void RecurStop(MovieClip mc)
    {
        for (var a = 0; a < mc.numChildren; a++)
        {
            var d = mc.getChildAt(a);
            if (d is MovieClip)
            {
                var m = (MovieClip)d;
                // Descendants are stopped first, then the clip itself goes to frame 1, which may
                // rebuild its internal children for that frame.
                RecurStop(m);
                m.gotoAndStop(1);
            }
        }
    }

    public static void SetMaxSizeOfTxtField(TextField tf, int maxSize)
    {
        if (tf == null) return;
        var tff = tf.getTextFormat();
        // The size starts at maxSize but never below 8, then drops by one while the text needs
        // scrolling in either direction: a field that first fits at 11 with maxSize 14 ends at 11,
        // and one that never fits ends at 8.
        var s = (int)MathFlash.max(maxSize, 8);
        tff.size = s;
        tf.setTextFormat(tff);
        while ((tf.maxScrollV > 1 || tf.maxScrollH > 1) && s > 8)
        {
            s--;
            tff.size = s;
            tf.setTextFormat(tff);
        }
    }

    public static float lerp(float start, float end, float prct)
    {
        var maxi = end - start;
        // With start below end, the result stays within start..end: lerp(10, 20, 0.5) is 15, and
        // prct 1.5 gives 25, which becomes 20.
        return MathFlash.min(end, MathFlash.max(start, (start + prct * maxi)));
    }

    public static int pickRandomInInt(float r, VectorFlash<int> array)
    {
        // r in [0, 1) picks index floor(r × length), so each element gets an equal share of r's
        // range: with 4 elements, r 0.6 picks index 2.
        return array[MathFlash.floorInt((r * array.Length))];
    }

    public static T pickRandomIn<T>(float r, T[] array)
    {
        return array[MathFlash.floorInt((r * array.Length))];
    }

    public static T pickRandomIn<T>(T[] array)
    {
        return array[MathFlash.floorInt(MathFlash.random() * array.Length)];
    }

    public static float getSquaredDistance(float x1, float y1, float x2, float y2)
    {
        var dx = x1 - x2;
        var dy = y1 - y2;
        return (dx * dx + dy * dy);
    }

    public static bool myIsInstanceOfClass(object obj, Type theClass)
    {
        if (obj.GetType() == theClass)
            return true;
        // Matches the class itself or any subclass; Actor.getComponent relies on this to find
        // derived components.
        return obj.GetType().IsSubclassOf(theClass);
    }

    public static bool myIsInstanceOfClassDisplayObject(DisplayObject d, Type theClass)
    {
        return myIsInstanceOfClass(d, theClass);
    }

    public static bool myIsInstanceOfClassDisplayObjectList(DisplayObject d, VectorFlash<Type> classList)
    {
        for (var a = 0; a < classList.length; a++)
        {
            var theClass = classList[a];

            if (Utils.myIsInstanceOfClassDisplayObject(d, theClass))
                return true;
        }
        return false;
    }

    public static bool myIsInstanceOfClassDisplayObjectString(DisplayObject d, string theClass)
    {
        return d.metaDisplayObject.theClassName == theClass;
    }

    public static bool myIsInstanceOfClassDisplayObjectStringArray(DisplayObject d, VectorFlash<string> theClassArray)
    {

        for (var a = 0; a < theClassArray.length; a++)
        {
            var theClass = theClassArray[a];

            if (Utils.myIsInstanceOfClassDisplayObjectString(d, theClass))
                return true;
        }
        return false;
    }
    
    public static float pickNumberBetween(float r, float min, float max)
    {
        var forme = max - min;
        return (min + r * forme);
    }

    public static int pickIntBetween(float r, float min, float max)
    {
        var maxInt = (int)(max - min);
        // Both bounds can come out: min 2, max 5 and r 0.99 give floor(2 + 0.99 × 4) = 5, and r 0
        // gives 2.
        return (int)MathFlash.floor(min + r * (maxInt + 1));
    }

    public static float getLowest(VectorFlash<float> values)
    {
        // An empty list returns float.MaxValue, and getHighest returns float.MinValue.
        var nb = float.MaxValue;

        for (var a = 0; a < values.length; a++)
        {
            if (values[a] < nb)
                nb = values[a];
        }

        return nb;
    }

    public static float getHighest(VectorFlash<float> values)
    {
        var nb = float.MinValue;

        for (var a = 0; a < values.length; a++)
        {
            if (values[a] > nb)
                nb = values[a];
        }

        return nb;
    }

    public static float getCenter(VectorFlash<float> values)
    {
        var low = getLowest(values);
        var high = getHighest(values);
        // The midpoint is cut to a whole number: low 1 and high 4 give 2.5, returned as 2.
        return (int)((high - low) * 0.5 + low);
    }

    public static VectorFlash<float> ditribute(VectorFlash<float> output)
    {
        if (output.Length <= 2)
            return output;

        var low = getLowest(output);
        var high = getHighest(output);
        var range = high - low;
        var interval = output.Length - 1;
        // Rewrites the list in place with even steps from its lowest to its highest value, in
        // index order: [5, 1, 9] has low 1, high 9 and a step of 4, so it becomes [1, 5, 9]; two
        // values or fewer stay as they are.
        var length = range / interval;

        for (int a = 0; a < output.length; a++)
        {
            output[a] = low + length * a;
        }

        return output;
    }

    private static int sortN(float a, float b)
    {
        // A three-way comparison: -1, 0 or 1 as a is below, equal to or above b.
        if (a < b)
            return -1;
        return (a > b) ? 1 : 0;
    }

    public static bool allEquals(VectorFlash<float> values)
    {
        // An empty list counts as not all equal, and a single value always does.
        if (values.Length <= 0)
            return false;

        if (values.Length == 1)
            return true;

        var value = values[0];
        for (int a = 0; a < values.length; a++)
        {
            if (value != values[a])
                return false;
        }

        return true;
    }
}
