using Xunit;

// The framework keeps its state in statics, as the game does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class TestSetup
{
	/// <summary>Saved settings go to the tests' temporary folder, which is removed at exit.</summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void KeepSettingsInTheTemporaryFolder()
	{
		UnityEngine.PlayerPrefs.folder = Documents.Root;
	}
}
