// Stand-in for Unity's asset loading (Resources, AssetBundle, the async requests, Instantiate's
// copy), part of the host engine that cannot run here. A bundle is a zip archive whose entries are
// its assets by name; a resource is a file under Resources.folder. A .wav file becomes an
// AudioClip, a serialized object (JSON with type names and references) that object, any other
// file a TextAsset. The write side stands in for what Unity's editor does when it builds them.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	/// <summary>Done, with its result, at the next frame step.</summary>
	public class AsyncOperation
	{
		public bool isDone { get; private set; }

		internal Action onComplete;

		internal AsyncOperation(Action complete)
		{
			onComplete = complete;
			EngineLoop.pending.Add(this);
		}

		internal void Complete()
		{
			onComplete();
			isDone = true;
		}
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; private set; }

		internal ResourceRequest(Func<Object> load) : base(null)
		{
			onComplete = () => asset = load();
		}
	}

	public class AssetBundleRequest : AsyncOperation
	{
		public Object asset { get; private set; }

		internal AssetBundleRequest(Func<Object> load) : base(null)
		{
			onComplete = () => asset = load();
		}
	}

	public class AssetBundleCreateRequest : AsyncOperation
	{
		public AssetBundle assetBundle { get; private set; }

		internal AssetBundleCreateRequest(Func<AssetBundle> load) : base(null)
		{
			onComplete = () => assetBundle = load();
		}
	}

	public static class Resources
	{
		/// <summary>The resources folder; the host may point it elsewhere.</summary>
		public static string folder = Path.Combine(Environment.CurrentDirectory, "Resources");

		static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		/// <summary>The file whose name is path plus an extension, or null.</summary>
		public static Object Load(string path)
		{
			if (loaded.TryGetValue(path, out Object known) && known) return known;
			string dir = Path.Combine(folder, Path.GetDirectoryName(path) ?? string.Empty);
			string file = Directory.Exists(dir)
				? Directory.GetFiles(dir, Path.GetFileName(path) + ".*").OrderBy(f => f).FirstOrDefault()
				: null;
			if (file == null) return null;
			Object asset = AssetSerializer.FromFile(Path.GetFileName(file), File.ReadAllBytes(file));
			loaded[path] = asset;
			return asset;
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		public static ResourceRequest LoadAsync(string path)
		{
			return new ResourceRequest(() => Load(path));
		}

		public static ResourceRequest LoadAsync<T>(string path) where T : Object
		{
			return new ResourceRequest(() => Load<T>(path));
		}

		public static void UnloadAsset(Object asset)
		{
			foreach (string key in loaded.Where(p => ReferenceEquals(p.Value, asset)).Select(p => p.Key).ToList())
			{
				loaded.Remove(key);
			}
			Object.Destroy(asset);
		}
	}

	public class AssetBundle : Object
	{
		readonly Dictionary<string, byte[]> entries = new Dictionary<string, byte[]>();
		readonly Dictionary<string, Object> handedOut = new Dictionary<string, Object>();

		public static AssetBundle LoadFromMemory(byte[] binary)
		{
			AssetBundle bundle = new AssetBundle();
			using (ZipArchive zip = new ZipArchive(new MemoryStream(binary), ZipArchiveMode.Read))
			{
				foreach (ZipArchiveEntry entry in zip.Entries)
				{
					using (MemoryStream data = new MemoryStream())
					{
						entry.Open().CopyTo(data);
						bundle.entries[entry.FullName] = data.ToArray();
					}
				}
			}
			return bundle;
		}

		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary)
		{
			return new AssetBundleCreateRequest(() => LoadFromMemory(binary));
		}

		/// <summary>The asset of that name, the same object each time, or null.</summary>
		public Object LoadAsset(string name)
		{
			if (destroyed) return null;
			if (handedOut.TryGetValue(name, out Object known) && known) return known;
			if (!entries.TryGetValue(name, out byte[] bytes)) return null;
			Object asset = AssetSerializer.FromFile(name, bytes);
			handedOut[name] = asset;
			return asset;
		}

		public AssetBundleRequest LoadAssetAsync(string name)
		{
			return new AssetBundleRequest(() => LoadAsset(name));
		}

		/// <summary>With true, what the bundle handed out is destroyed too.</summary>
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects)
			{
				foreach (Object asset in handedOut.Values) Destroy(asset);
			}
			handedOut.Clear();
			entries.Clear();
			destroyed = true;
		}

		/// <summary>Editor side: writes a bundle file whose assets are objects, texts or raw bytes.</summary>
		public static void Write(string file, IDictionary<string, object> assets)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
			File.Delete(file);
			using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
			{
				foreach (KeyValuePair<string, object> asset in assets)
				{
					using (Stream s = zip.CreateEntry(asset.Key).Open())
					{
						byte[] bytes = asset.Value as byte[]
							?? (asset.Value is string text ? Encoding.UTF8.GetBytes(text) : AssetSerializer.Write((Object)asset.Value));
						s.Write(bytes, 0, bytes.Length);
					}
				}
			}
		}
	}

	/// <summary>
	/// Objects as JSON that keeps type names and references: public fields that are not
	/// [NonSerialized], as Unity keeps them, made without calling a constructor that takes
	/// parameters.
	/// </summary>
	public static class AssetSerializer
	{
		static readonly JsonSerializerSettings settings = new JsonSerializerSettings
		{
			TypeNameHandling = TypeNameHandling.Objects,
			PreserveReferencesHandling = PreserveReferencesHandling.Objects,
			ObjectCreationHandling = ObjectCreationHandling.Replace,
			ContractResolver = new FieldsResolver(),
		};

		public static byte[] Write(Object asset)
		{
			return Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(asset, typeof(Object), settings));
		}

		internal static Object Read(byte[] bytes)
		{
			return JsonConvert.DeserializeObject<Object>(Encoding.UTF8.GetString(bytes), settings);
		}

		internal static Object FromFile(string name, byte[] bytes)
		{
			if (name.EndsWith(".wav", StringComparison.OrdinalIgnoreCase)) return AudioClip.FromWav(Path.GetFileNameWithoutExtension(name), bytes);
			string text = Encoding.UTF8.GetString(bytes);
			if (text.StartsWith("{\"$id\"")) return Read(bytes);
			return new TextAsset { text = text, objectName = Path.GetFileNameWithoutExtension(name) };
		}

		class FieldsResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				List<MemberInfo> members = new List<MemberInfo>();
				for (Type t = objectType; t != null && t != typeof(object); t = t.BaseType)
				{
					foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					{
						bool kept = f.IsPublic ? !f.IsNotSerialized : f.IsDefined(typeof(JsonPropertyAttribute));
						if (kept && !typeof(Delegate).IsAssignableFrom(f.FieldType)) members.Add(f);
					}
				}
				return members;
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				property.Readable = property.Writable = true;
				return property;
			}

			protected override JsonObjectContract CreateObjectContract(Type objectType)
			{
				JsonObjectContract contract = base.CreateObjectContract(objectType);
				ConstructorInfo plain = objectType.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
				if (plain == null || objectType == typeof(GameObject))
				{
					contract.DefaultCreator = () => RuntimeHelpers.GetUninitializedObject(objectType);
				}
				else
				{
					contract.DefaultCreator = () => plain.Invoke(null);
				}
				contract.DefaultCreatorNonPublic = false;
				return contract;
			}
		}
	}
}
