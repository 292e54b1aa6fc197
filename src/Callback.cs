/*
 * Wraps a delegate, optionally with pre-bound arguments, so it can be stored and run later through
 * the untyped base class Callback. The base keeps the delegate in an object field, and each
 * generic subclass casts it back to its own Action or Func shape when invoked. call() runs with
 * the stored arguments, while callWithParams() takes them from an object array at call time.
 * CallbackGroup keeps a list of callbacks and runs each one in the order it was added.
 */
using System;

public class Callback<T, U, V, X> : Callback
{
    private T _params1;
    private U _params2;
    private V _params3;
    private X _params4;

    public Callback(Action<T, U, V, X> fct, T pParams1, U pParams2, V pParams3, X pParams4)
    {
        _fct = fct;
        _params1 = pParams1;
        _params2 = pParams2;
        _params3 = pParams3;
        _params4 = pParams4;
    }

    public override void call()
    {
        invoke();
    }

    private void invoke()
    {
        var fct = (Action<T, U, V, X>) _fct;
        fct(_params1, _params2, _params3, _params4);
    }
}

public class Callback<T, U, V> : Callback
{
    private T _params1;
    private U _params2;
    private V _params3;

    public Callback(Action<T, U, V> fct, T pParams1, U pParams2, V pParams3)
    {
        _fct = fct;
        _params1 = pParams1;
        _params2 = pParams2;
        _params3 = pParams3;
    }

    public override void call()
    {
        invoke();
    }

    private void invoke()
    {
        var fct = (Action<T, U, V>) _fct;
        fct(_params1, _params2, _params3);
    }
}

public class Callback<T, U> : Callback
{
    private T _params1;
    private U _params2;

    public Callback(Action<T, U> fct)
    {
        this._fct = fct;
    }

    public Callback(Action<T, U> fct, T pParams1, U pParams2)
    {
        _fct = fct;
        _params1 = pParams1;
        _params2 = pParams2;
    }

    public override void call()
    {
        // The call is skipped silently unless both stored arguments are non-null. A
        // Callback<string, int> built with the delegate-only constructor does nothing on call()
        // until pParam1 is set; value-type arguments are never null.
        if (_params1 != null && _params2 != null)
        {
            invoke(_params1, _params2);
        }
    }

    private void invoke(T param1, U param2)
    {
        var fct = (Action<T, U>) _fct;
        fct(param1, param2);
    }

    public override void callWithParams(object[] fctParams)
    {
        // The stored arguments are ignored here, and the array must hold at least two elements.
        // Unboxing needs the exact type, so a boxed int passed where U is long throws
        // InvalidCastException.
        var p1 = (T) fctParams[0];
        var p2 = (U) fctParams[1];
        invoke(p1, p2);
    }

    public T pParam1
    {
        get { return _params1; }
        set { _params1 = value; }
    }

    public U pParam2
    {
        get { return _params2; }
        set { _params2 = value; }
    }
}

public class Callback<T> : Callback
{
    private T _params;

    public Callback(Action<T> fct, T pParams)
    {
        _fct = fct;
        _params = pParams;
    }

    public Callback(Action<T> fct)
    {
        this._fct = fct;
    }

    public override void call()
    {
        // Uses the same null guard as the two-argument version, so a reference-type argument that
        // was never set makes call() a no-op.
        if (pParams != null)
        {
            invoke(_params);
        }
    }

    public void invoke(T fctPparams)
    {
        var fct = (Action<T>) _fct;
        fct(fctPparams);
    }

    public override void callWithParams(object[] fctPparams)
    {
        var p1 = (T) fctPparams[0];
        invoke(p1);
    }

    public T pParams
    {
        get { return _params; }
        set { _params = value; }
    }

    /// <summary>
    /// A delegate assigned here must be an Action&lt;T&gt;, or the cast in invoke throws.
    /// </summary>
    public object fct
    {
        get { return _fct; }
        set { _fct = value; }
    }
}

public class CallbackWithReturn<T> : Callback
{
    public CallbackWithReturn(Func<T> fct)
    {
        _fct = fct;
    }

    public override void call()
    {
        callWithReturn();
    }

    /// <summary>
    /// call() runs the same Func but discards its result.
    /// </summary>
    public T callWithReturn()
    {
        var fct = (Func<T>) _fct;
        return fct();
    }
}

public class Callback
{
    protected object _fct;

    public Callback()
    {
    }

    public Callback(Action fct)
    {
        this._fct = fct;
    }

    public virtual void call()
    {
        var fct = (Action) _fct;
        fct();
    }

    public virtual void callWithParams(object[] fctPparams)
    {
        // Only the one- and two-argument subclasses override this, so CallbackGroup.callWithParams
        // throws at the first other kind of callback, after the earlier ones have already run.
        throw new Exception();
    }

    public void DoCallback()
    {
        call();
    }

    /// <summary>
    /// The event argument is ignored.
    /// </summary>
    public void onEvent(FlashEvent e)
    {
        DoCallback();
    }

    public void Destroy()
    {
        _fct = null;
    }

    public bool hasFunction(object fct)
    {
        // Delegate Equals matches a separately created delegate for the same target and method.
        // After Destroy, _fct is null and this throws.
        return _fct.Equals(fct);
    }

    public bool hasFunction_DEPRECATED(object fct)
    {
        // Reference equality, so only the same delegate instance matches.
        return _fct == fct;
    }
}

public class CallbackGroup
{
    public VectorFlash<Callback> callbacks = new VectorFlash<Callback>();

    public CallbackGroup()
    {
    }

    public void addCallback(Callback c)
    {
        // Nulls are dropped, but duplicates are kept and each copy is called.
        if (c == null)
        {
            return;
        }
        callbacks.push(c);
    }

    public void removeCallback(Callback c)
    {
        // Only the first matching entry is removed.
        var ptr = callbacks.IndexOf(c);
        if (ptr != -1)
        {
            callbacks.splice(ptr, 1);
        }
    }

    public void clear()
    {
        while (callbacks.Length > 0)
        {
            callbacks.pop();
        }
    }

    public void call()
    {
        for (var index = 0; index < callbacks.length; index++)
        {
            var c = callbacks[index];
            c.call();
        }
    }

    public void callWithParams(object[] paramsObj)
    {
        for (var index = 0; index < callbacks.length; index++)
        {
            var c = callbacks[index];
            c.callWithParams(paramsObj);
        }
    }
}
