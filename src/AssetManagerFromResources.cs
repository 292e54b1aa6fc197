/*
 * Loads assets through Unity Resources, using a folder layout that mirrors the bundles: a bundle
 * path plus an asset path maps to one Resources path under a fixed prefix. Each async request
 * picks the asset type from substrings of the path and strips the extension before loading.
 * Requests that succeed register themselves in a static list through callbackOnSuccess.
 * unloadBasedOnBundlePath uses that list to release every non-prefab asset loaded for a bundle.
 */
using System;
using Assets.Plugins.jalvelixEngine;
using UnityEngine;
using System.Collections.Generic;
using Assets.Plugins.FlashDisplay;


public class AssetManagerFromResources
{
	
    public AssetManagerFromResources()
	{
		
	}
    
    public static AssetLoadingRequestFromResource loadBasedOnAssetBundlePath(String bundlePath, String assetPath, Callback<UnityEngine.Object> callback)
    {
        String fullPath = getFilePathForResource(bundlePath, assetPath);
        return loadAssetFromResource(fullPath, callback);
    }

	internal static UnityEngine.Object loadBasedOnAssetBundlePathSync(string bundlePath, string assetPath)
	{
		String fullPath = getFilePathForResource(bundlePath, assetPath);
		return AssetLoadingRequestFromResource.loadSync(fullPath);
	}

	public static AssetLoadingRequestFromResource loadAssetFromResource(string assetPath, Callback<UnityEngine.Object> callback)
    {
        AssetLoadingRequestFromResource requestFromResources = new AssetLoadingRequestFromResource(callback);
        // callbackOnSuccess runs only after a non-null load, so only successful requests enter
        // assetLoadedFromResource.
        requestFromResources.callbackOnSuccess = new Callback<AssetLoadingRequestFromResource>(onAssetLoaded, requestFromResources);
        requestFromResources.load(assetPath);

        return requestFromResources;
    }

    static List<AssetLoadingRequestFromResource> assetLoadedFromResource = new List<AssetLoadingRequestFromResource>();
    private static void onAssetLoaded(AssetLoadingRequestFromResource request)
    {
        assetLoadedFromResource.Add(request);
        UnityEngine.Debug.LogWarning("Loaded Asset from resources : " + request.path);
    }

    public static void unloadBasedOnBundlePath(String bundlePath)
    {
        for (int i = 0; i < assetLoadedFromResource.Count; i++)
        {
            AssetLoadingRequestFromResource request = assetLoadedFromResource[i];
            if (request.isFromBundlePath(bundlePath))
            {
                assetLoadedFromResource.RemoveAt(i);
                // Steps back after RemoveAt so the entry that slid into slot i is not skipped.
                i--;
                request.unloadResource();
                UnityEngine.Debug.Log("Unload Asset from resources : " + request.path);
            }
        }
    }

    public static string getFilePathForResource(string bundlePath, string assetPath)
    {
        // Example: bundle "ui" and asset "a.prefab" give
        // "TO_MOVE_BACK_TO_ASSET_ROOT/JSB/ui/a.prefab". With an empty asset the result ends in
        // "/".
        return "TO_MOVE_BACK_TO_ASSET_ROOT/JSB/" + bundlePath  + "/" + assetPath;
    }
}

public class AssetLoadingRequestFromResource : AssetLoadingRequest
{
    internal Callback callbackOnSuccess;
    public AssetLoadingRequestFromResource(Callback<UnityEngine.Object> pCallback):base(pCallback) 
    {
    }

    public override UnityEngine.Object getAsset()
    {
        return ((ResourceRequest)request).asset;
    }

    protected override AsyncOperation createLoadRequest(string path)
    {

		// Branch order matters: a path containing both "/Levels/" and ".asset" loads as
		// ScriptableObject, not ModelFlaAsset. A path matching no branch loads untyped with its
		// text unchanged.
		if (path.Contains(".prefab")) {
			path = FlashUtils.myReplace(path, ".prefab", string.Empty);
			return Resources.LoadAsync<GameObject>(path);					
		} else if (path.Contains("/Levels/")) {
			path = FlashUtils.myReplace(path, ".asset", string.Empty);
			return Resources.LoadAsync<ScriptableObject>(path);		
		}else if (path.Contains(".asset")) {
			path = FlashUtils.myReplace(path, ".asset", string.Empty);
			return Resources.LoadAsync<ModelFlaAsset>(path);		
		}

		return Resources.LoadAsync(path);
    }

	/// <summary>
	/// Blocking counterpart of createLoadRequest. It has an extra "/Language/" branch, checked
	/// before "/Levels/", that loads a MetaLanguageAsset.
	/// </summary>
	public static UnityEngine.Object loadSync(string path)
	{
		if (path.Contains(".prefab")) {
			path = FlashUtils.myReplace(path, ".prefab", string.Empty);
			return Resources.Load<GameObject>(path);					
		} else if (path.Contains("/Language/")) {
			path = FlashUtils.myReplace(path, ".asset", string.Empty);
			return Resources.Load<MetaLanguageAsset>(path);	
		}  else if (path.Contains("/Levels/")) {
			path = FlashUtils.myReplace(path, ".asset", string.Empty);
			return Resources.Load<ScriptableObject>(path);	
	} else if (path.Contains(".asset")) {
			path = FlashUtils.myReplace(path, ".asset", string.Empty);
			return Resources.Load<ModelFlaAsset>(path);		
		}

		return Resources.Load(path);
	}

	internal override void triggerCallback()
	{
		// The base runs first, so the caller's callback, or the bundle fallback on null, runs
		// before this request is recorded for later unloading.
		base.triggerCallback();

		if ( ! isAssetNull() ) {
            if (callbackOnSuccess != null) {
                callbackOnSuccess.call();
            }
		}
    }
    public void unloadResource()
    {
        // Prefab requests are skipped, so only non-GameObject assets are passed to
        // Resources.UnloadAsset.
        if (!isUnloadable()) return;
        Debug.Log("path : "+path);
        Resources.UnloadAsset(getAsset());
    }

    public bool isUnloadable()
    {
        if (isPrefab()) return false;
        return true;
    }

    public bool isPrefab()
    {
        if (path.Contains(".prefab")) return true;
        return false;
    }

    /// <summary>
    /// Case-insensitive match on the bundle's own folder, so bundle "ui" does not match paths
    /// under "ui2".
    /// </summary>
    internal bool isFromBundlePath(string bundlePath)
    {
        if (path.ToLower().StartsWith(AssetManagerFromResources.getFilePathForResource(bundlePath, string.Empty).ToLower())) return true;
        return false;
    }
}
