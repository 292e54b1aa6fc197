/*
 * Loads one model's ModelFlaAsset and its sprite-collection prefab from an asset bundle or
 * resources, either synchronously on demand or asynchronously through preloadAll. The asynchronous
 * path loads the bundle, then loadAllAssetsAsync requests both assets, and each completion handler
 * calls checkIfAllPreloaded. That method runs and clears the queued end callbacks once
 * isAtlasLoaded is set and the asset is present. The loaded prefab is instantiated under goParent
 * and its first material gets a tint shader. unloadAtlas destroys that instance and drops the
 * asset, so either path can load them again.
 */
using UnityEngine;
using Assets.Plugins.Eldemex;

public class MetaFla
{
    public ModelFla modelFla;
    private ModelFlaAsset modelFlaAssetLib;
    public tk2dSpriteCollectionData spriteCollectionData;
    public bool isAtlasLoaded;
    public bool isAtlasPending;
    private GameObject goParent;
    /// <summary>
    /// End callbacks queued by preloadAll; they are cleared after running, so later completions
    /// don't call them again.
    /// </summary>
    private CallbackGroup callbackOnEnd = new CallbackGroup();

    public MetaFla(ModelFla pModelFla, GameObject pGoParent)
    {
        this.modelFla = pModelFla;
        this.goParent = pGoParent;
    }

    public ModelFlaAsset modelFlaAsset {
        get {
            // Lazy synchronous load: the bundle is loaded first so the asset can come from it, and
            // the cached result also counts toward isAllAssetsLoaded.
            if (modelFlaAssetLib == null) {
                AssetManager.LoadAssetBundleSync(modelFla.getAssetBundlePath());
                modelFlaAssetLib = AssetManager.LoadAssetFromBundleOrResourceSync(modelFla.getAssetBundlePath(), modelFla.id + ".asset") as ModelFlaAsset;
                Debug.Log("Load Lib " + modelFla.id);
            }
            return modelFlaAssetLib;
        }
    }

    public void loadAtlasSync()
    {
        if (!canAtlasBeLoaded()) {
            return;
        }
        // Set before loading, so canAtlasBeLoaded rejects a repeat call.
        isAtlasLoaded = true;
        var prefab = AssetManager.LoadAssetFromBundleOrResourceSync(modelFla.getAssetBundlePath(), modelFla.id + ".prefab");
        setCollectionFromPrefab(prefab);
    }

    public void preloadAll(Callback onEnd)
    {
        AssetManager.LoadAssetBundle(modelFla.getAssetBundlePath(), new Callback(this.loadAllAssetsAsync));
        callbackOnEnd.addCallback(onEnd);
    }

    public void cancelPreload(Callback onEnd)
    {
        AssetManager.UnloadAssetBundle(modelFla.getAssetBundlePath());
        callbackOnEnd.removeCallback(onEnd);
    }

    void loadAllAssetsAsync()
    {
        AssetManager.LoadAssetFromBundleOrResource(modelFla.getAssetBundlePath(), modelFla.id + ".asset", new Callback<UnityEngine.Object>(onModelFlaAssetLoaded));
        loadAtlasAsync();
    }

    public void loadAtlasAsync()
    {
        isAtlasPending = true;
        AssetManager.LoadAssetFromBundleOrResource(modelFla.getAssetBundlePath(), modelFla.id + ".prefab", new Callback<Object>(onAtlasLoaded));
    }

    void onModelFlaAssetLoaded(Object obj)
    {
        modelFlaAssetLib = obj as ModelFlaAsset;
        checkIfAllPreloaded();
    }

    void onAtlasLoaded(Object prefab)
    {
        isAtlasLoaded = true;
        isAtlasPending = false;
        setCollectionFromPrefab(prefab);
        checkIfAllPreloaded();
    }

    void checkIfAllPreloaded()
    {
        if (!isAllAssetsLoaded()) {
            return;
        }
        callbackOnEnd.call();
        callbackOnEnd.clear();
    }

    public bool isAllAssetsLoaded()
    {
        if (!isAtlasLoaded) {
            return false;
        }
        if (modelFlaAssetLib == null) {
            return false;
        }
        return true;
    }

    void setCollectionFromPrefab(Object prefab)
    {
        // A collection already exists, so a repeated load keeps the first instance and creates no
        // second one.
        if (spriteCollectionData != null)
        {
            return;
        }
        var go = (GameObject) Object.Instantiate(prefab);
        spriteCollectionData = go.GetComponent<tk2dSpriteCollectionData>();
        if (spriteCollectionData == null) {
            Debug.LogError("Collection Data is null : " + modelFla.id);
        }
        spriteCollectionData.gameObject.name = "SpriteCollection " + modelFla.id;
        spriteCollectionData.gameObject.transform.SetParent(goParent.transform);
        setFlashTintShader();
    }

    public void setFlashTintShader()
    {
        // Only the first material gets the shader; with no materials it logs and leaves the
        // collection as it is.
        if (spriteCollectionData.materials.Length <= 0) {
            Debug.LogError("Material is not set on collection");
            return;
        }
        var mat = spriteCollectionData.materials[0];
        mat.shader = Shader.Find("Flash2Unity/FlashTint");
    }

    public void unloadAtlas()
    {
        if (!canAtlasBeUnloaded()) {
            return;
        }
        isAtlasLoaded = false;
        Object.Destroy(spriteCollectionData.gameObject);
        spriteCollectionData = null;
        // The asset is dropped too, so the next modelFlaAsset read or preload fetches it again,
        // and isAllAssetsLoaded turns false.
        modelFlaAssetLib = null;
    }

    public bool canAtlasBeLoaded()
    {
        if (isAtlasLoaded) {
            return false;
        }
        // A pending asynchronous load counts as in progress; onAtlasLoaded clears this flag.
        if (isAtlasPending) {
            return false;
        }
        if (modelFla.isNull) {
            return false;
        }
        return true;
    }

    public bool canAtlasBeUnloaded()
    {
        if (!isAtlasLoaded) {
            return false;
        }
        if (modelFla.isNull) {
            return false;
        }
        return true;
    }
}
