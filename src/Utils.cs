using System;

public partial class Utils
{
    public static bool myIsInstanceOfClassDisplayObject(DisplayObject d, Type theClass)
    {
        return myIsInstanceOfClass(d, theClass);
    }
}
