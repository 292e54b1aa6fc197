/*
 * Loads Unity asset bundles from the AssetBundles folder under streaming assets, and loads assets
 * out of them, either blocking or through queued async requests that Update polls. Loaded bundles
 * live in a static dictionary keyed by lowercased path, and pending bundle loads and pending asset
 * loads sit in two static lists. In resources-first debug mode, async and sync asset loads first
 * try Resources, and a null async result falls back to the bundle. Async callbacks fire only from
 * Update, so it must be called repeatedly. Unloading a bundle cancels its pending asset requests,
 * or defers itself until a pending load of that bundle completes.
 */
using System;
using Assets.Plugins.jalvelix.jalvelixEngine.animation;
using System.IO;
using System.Collections.Generic;
using Assets.Plugins.jalvelixEngine;
using UnityEngine;

/// <summary>
/// One in-flight async bundle load shared by every caller asking for the same path. Callbacks
/// accumulate in callbackGroup and are fired once, then cleared, when Update sees the load finish.
/// </summary>
public class BundleLoadingRequest
{
	public AssetBundleCreateRequest request;
	public String path;
    public bool cancelled;
	public CallbackGroup callbackGroup = new CallbackGroup();

	internal void addCallbackOnComplete(Callback loadCompleteCallback)
	{
		callbackGroup.addCallback(loadCompleteCallback);
	    // Adding a callback revives a cancelled request, so a bundle cancelled by
	    // UnloadAssetBundle and then requested again is kept rather than unloaded on completion.
	    cancelled = false;
    }

	internal void triggerCallbacks() { 
		callbackGroup.call();
		callbackGroup.clear();
	}

	internal void cancel()
	{
	    // Only the queued callbacks are dropped; the async load keeps running, and Update unloads
	    // the bundle when it arrives because cancelled is set.
	    callbackGroup.clear();
	    cancelled = true;
	}
}

/// <summary>
/// Base for one async asset load. Subclasses supply the AsyncOperation and how to read the asset
/// back from it, and the base chooses between the complete and error callbacks.
/// </summary>
public class AssetLoadingRequest
{
	public AsyncOperation request;
	public Callback<UnityEngine.Object> callbackComplete;
    public Callback callbackError;
    public string path;
    public bool cancelled;

    public AssetLoadingRequest(Callback<UnityEngine.Object> pCallback) 
	{
        this.callbackComplete = pCallback; 
	}

    public virtual UnityEngine.Object getAsset() { return null; }

    public AsyncOperation load(string pPath)
    {
        path = pPath;
        request = createLoadRequest(path);
        return request;
    }

    public bool isAssetNull()
    {
        return getAsset() == null;
    }

    protected virtual AsyncOperation createLoadRequest(string path)
    {
        return null;
    }

    internal virtual void triggerCallback()
	{
		// A null asset counts as failure. callbackError runs if it is set (the Resources path uses
		// it to fall back to the bundle); otherwise nothing is called.
		if ( isAssetNull() ) {
			if ( callbackError != null ) {
				callbackError.call();
			}
			return;
		}

		callbackComplete.callWithParams(new object[] { getAsset() });
	}

    internal void cancel()
    {
        // Update also skips triggerCallback for cancelled requests, but still removes them once
        // their operation is done.
        this.cancelled = true;
        callbackComplete = null;
        callbackError = null;

    }
}
/// <summary>
/// Async asset load from one loaded bundle. It keeps that bundle so UnloadAssetBundle can find and
/// cancel the requests that depend on it.
/// </summary>
public class AssetLoadingRequestFromBundle:AssetLoadingRequest
{
    private AssetBundle myBundle;
    public AssetLoadingRequestFromBundle(AssetBundle pMyBundle, Callback<UnityEngine.Object> pCallback):base(pCallback) 
    {
        this.myBundle = pMyBundle;
    }

    protected override AsyncOperation createLoadRequest(string path)
    {
        return myBundle.LoadAssetAsync(path);
    }

    public override UnityEngine.Object getAsset()
    {
        return ((AssetBundleRequest)request).asset;
    }

    public bool isFromAssetBundle(AssetBundle assetBundle)
    {
        return assetBundle == this.myBundle;
    }
}

public class AssetManager
{

    public AssetManager()
	{
		
	}
    
    /// <summary>
    /// Bundles are keyed by lowercased path and every lookup lowercases first, so "UI" and "ui"
    /// share one entry.
    /// </summary>
    static Dictionary <String, AssetBundle> assetBundleDict = new Dictionary<String, AssetBundle>();
    private static List<BundleLoadingRequest> bundleLoadingRequestList = new List<BundleLoadingRequest>();
    private static List<AssetLoadingRequest> assetRequestList = new List<AssetLoadingRequest>();

    /// <summary>
    /// Already loaded: the callback runs immediately and synchronously. Already loading: the
    /// callback joins the pending request. Otherwise the file is read fully from disk here, and
    /// only the bundle decoding runs async.
    /// </summary>
    public static void LoadAssetBundle(String bundlePath, Callback loadCompleteCallback)
	{
		if ( assetBundleDict.ContainsKey(bundlePath.ToLower()) ) {

			if ( loadCompleteCallback != null ) {
				loadCompleteCallback.call();	
			}
			return;
		}

		BundleLoadingRequest request = getPendingRequest(bundlePath);
		if (request != null) {
			request.addCallbackOnComplete(loadCompleteCallback);
			return;
        }

		String basePath = GetBaseAssetBundlePath();

        BundleLoadingRequest newRequest = new BundleLoadingRequest();
		newRequest.request = AssetBundle.LoadFromMemoryAsync(System.IO.File.ReadAllBytes(System.IO.Path.Combine(basePath, bundlePath.ToLower())));
		newRequest.path = bundlePath;
		newRequest.addCallbackOnComplete(loadCompleteCallback);
		bundleLoadingRequestList.Add(newRequest);
	}

    public static BundleLoadingRequest getPendingRequest(string bundlePath)
	{
		for (int i = 0; i < bundleLoadingRequestList.Count; i++) {
			BundleLoadingRequest request = bundleLoadingRequestList[i];
			if (request.path == bundlePath) {
				return request;
			}
		}
		return null;
	}

    public static bool cancelPendingRequest(string bundlePath)
    {
        for (int i = 0; i < bundleLoadingRequestList.Count; i++)
        {
            BundleLoadingRequest request = bundleLoadingRequestList[i];
            if (request.path == bundlePath)
            {
                request.cancel();
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Blocking load that stores the bundle without returning it, and does nothing if the
    /// lowercased path is already present.
    /// </summary>
    public static void LoadAssetBundleSync(string bundlePath, Callback loadCompleteCallback)
    {
        string bundlePathLower = bundlePath.ToLower();
        if (assetBundleDict.ContainsKey(bundlePathLower))
        {
            return;
        }

        string basePath = GetBaseAssetBundlePath();

        assetBundleDict[bundlePathLower] = AssetBundle.LoadFromMemory(System.IO.File.ReadAllBytes(System.IO.Path.Combine(basePath, bundlePath.ToLower())));
    }

    /// <summary>
    /// Returns the cached bundle, or loads and caches it blocking. It logs a warning because
    /// callers are expected to have preloaded the bundle with LoadAssetBundle.
    /// </summary>
    public static AssetBundle LoadAssetBundleSync(String bundlePath)
    {
        if (assetBundleDict.ContainsKey(bundlePath.ToLower()))
        {
            return assetBundleDict[bundlePath.ToLower()];
        }

        Debug.LogWarning("Loading bundle sync: " + bundlePath.ToLower() + ", please pre-load it accordingly");

        string basePath = GetBaseAssetBundlePath();

        AssetBundle myLoadedAssetBundle = AssetBundle.LoadFromMemory(System.IO.File.ReadAllBytes(System.IO.Path.Combine(basePath, bundlePath.ToLower())));
        assetBundleDict.Add(bundlePath.ToLower(), myLoadedAssetBundle);
        return myLoadedAssetBundle;
    }

	static string GetBaseAssetBundlePath() {


		return System.IO.Path.Combine(Application.streamingAssetsPath, "AssetBundles");
	}

	public static void UnloadAssetBundle(String bundlePath)
    {
        string lowerBundlePath = bundlePath.ToLower();
        // If the bundle is still loading, this only cancels that request and returns; Update
        // unloads it once the load finishes.
        if (cancelPendingRequest(bundlePath))
        {
            return;
        }
        
        if (assetBundleDict.ContainsKey(lowerBundlePath))
        {
            AssetBundle bundle = assetBundleDict[lowerBundlePath];
            // Pending asset requests reading from this bundle are cancelled first, so their
            // callbacks don't fire after the bundle is gone.
            for (int i = 0; i < assetRequestList.Count; i++)
            {
                AssetLoadingRequestFromBundle request = assetRequestList[i] as AssetLoadingRequestFromBundle;
                if (request != null && request.isFromAssetBundle(bundle))
                {
                    request.cancel();
                }
            }
            // Passing true also unloads assets already loaded from the bundle, so objects handed
            // out earlier stop being valid.
            bundle.Unload(true);         
            assetBundleDict.Remove(lowerBundlePath);

            // In resources-first debug mode, assets that came from Resources for this bundle path
            // are released as well.
            if ( DEBUG_shouldTryFromResourceFirst() ) {
                AssetManagerFromResources.unloadBasedOnBundlePath(bundlePath);
            }
        }
    }

    public static void LoadAssetFromBundleOrResource(String bundlePath, String assetPath, Callback<UnityEngine.Object> callback)
    {
		// The Resources request is queued with callbackError pointing at loadAssetFromBundle, so a
		// null result retries from the bundle with the same callback.
		if (DEBUG_shouldTryFromResourceFirst()) 
        {
            AssetLoadingRequestFromResource requestResource = AssetManagerFromResources.loadBasedOnAssetBundlePath(bundlePath, assetPath, callback);
            requestResource.callbackError = new Callback<string, string, Callback<UnityEngine.Object>>(loadAssetFromBundle, bundlePath, assetPath, callback);
            assetRequestList.Add(requestResource);
		}
		else 
        {
            loadAssetFromBundle(bundlePath, assetPath, callback);
		}
    }

    /// <summary>
    /// Requires the bundle to be loaded already; otherwise nothing is queued and callback is never
    /// called.
    /// </summary>
    public static void loadAssetFromBundle(string bundlePath, String assetPath, Callback<UnityEngine.Object> callback)
    {
        string lowerBundlePath = bundlePath.ToLower();
        if ( assetBundleDict.ContainsKey(lowerBundlePath) ) {
            AssetLoadingRequestFromBundle request = new AssetLoadingRequestFromBundle(assetBundleDict[lowerBundlePath], callback);
            request.load(assetPath);

            assetRequestList.Add(request);
        }
    }

	public static UnityEngine.Object LoadAssetFromBundleOrResourceSync(string bundlePath, string assetPath)
	{
		// A non-null Resources hit wins in debug mode. Every other case loads from the bundle,
		// loading the bundle itself blocking if needed.
		if ( DEBUG_shouldTryFromResourceFirst() ) {
			UnityEngine.Object loadedAsset = AssetManagerFromResources.loadBasedOnAssetBundlePathSync(bundlePath, assetPath);
			if ( loadedAsset != null ) {
				Debug.LogWarning("Loaded asset from Resource SYNC : "+ assetPath);   
				return loadedAsset;
			}
		}

		return LoadAssetFromBundleSync(bundlePath, assetPath);
	}

	public static UnityEngine.Object LoadAssetFromBundleSync(String bundlePath, String assetPath)
	{
		if (!assetBundleDict.ContainsKey(bundlePath.ToLower())) {
		    
            LoadAssetBundleSync(bundlePath);
		}

		AssetBundle myAssetBundle = assetBundleDict[bundlePath.ToLower()];
		return myAssetBundle.LoadAsset(assetPath);
	}


	/// <summary>
	/// This is the only place where async bundle and asset requests complete and their callbacks
	/// run.
	/// </summary>
	public static void Update()
	{
        if (bundleLoadingRequestList.Count > 0)
        {
            // Iterates backwards so RemoveAt(i) never shifts entries not yet visited. Callbacks
            // that queue new requests append them past i, so those wait for the next Update.
            for (int i = bundleLoadingRequestList.Count - 1; i >= 0; i--)
            {
                BundleLoadingRequest request = bundleLoadingRequestList[i];
                if (request.request.isDone)
                {
                    AssetBundle b = request.request.assetBundle;
                    // A sync load made while this request was pending already stored the bundle:
                    // that one is kept, and this second copy is freed instead.
                    if (assetBundleDict.ContainsKey(request.path.ToLower()))
                    {
                        if (b != null) b.Unload(true);
                    }
                    else
                    {
                        assetBundleDict[request.path.ToLower()] = b;
                    }
                    // Callbacks run after the bundle is in the dictionary, so they can load assets
                    // from it at once.
                    request.triggerCallbacks();
                    bundleLoadingRequestList.RemoveAt(i);
                    // The request is already out of the list here, so UnloadAssetBundle finds no
                    // pending request and takes the full unload path.
                    if (request.cancelled)
                    {
                        UnloadAssetBundle(request.path.ToLower());
                    }
                }
            }
        }

        if ( assetRequestList.Count > 0 ) {
			for (int i = assetRequestList.Count-1; i >=0; i--) {
				if ( assetRequestList[i].request.isDone ) {
					// Done requests are removed whether or not they were cancelled; cancelled ones
					// only skip their callback.
					if ( ! assetRequestList[i].cancelled ) {
                        assetRequestList[i].triggerCallback();
                    }
					assetRequestList.RemoveAt(i);
				}
			}
        }
    }

    /// <summary>
    /// Enumerates the live dictionary, so loading or unloading a bundle while it is in use
    /// invalidates the enumerator.
    /// </summary>
    public static Dictionary<string, UnityEngine.AssetBundle>.Enumerator GetBundleList()
    {
        return assetBundleDict.GetEnumerator();
    }

	public static bool DEBUG_shouldTryFromResourceFirst()
	{
		// Resources-first mode needs both the debug build flag and the try-from-resource flag.
		if (VersionInfo.isDebug == false) return false;

		return VersionInfo.DEBUG_tryToLoadFromResourceFirst;
	}

	/// <summary>
	/// True while any async bundle or asset request is still waiting for Update.
	/// </summary>
	public static bool hasRequestPending() {
		if ( bundleLoadingRequestList.Count > 0 ) return true;
		if ( assetRequestList.Count > 0 ) return true;
		return false;
	}
}
