/*
 * Covers JSON parsing and cloning in DataManager, SharedObject save slots, the player-prefs
 * wrapper and the web client's request settings.
 */
using System.Collections;
using Assets.Plugins.jalvelix.jalvelixEngine;
using Crosstales.Common.Util;
using Xunit;

public class DataTests
{
	[Fact]
	public void DataManagerReadsJsonAndClonesDeeplyButSharesLists()
	{
		// Numbers come back as long; cloneDict copies nested Hashtables but shares the same
		// ArrayList, and JSON that isn't an object, or null, gives null.
		Hashtable h = DataManager.stringToDictionnary("{\"a\":{\"b\":2},\"list\":[1,\"x\",true,null]}");
		Hashtable copy = DataManager.cloneDict(h);
		Assert.NotSame(h["a"], copy["a"]);
		Assert.Equal(2L, ((Hashtable)copy["a"])["b"]);
		Assert.Same(h["list"], copy["list"]);
		Assert.Equal("x", ((ArrayList)copy["list"])[1]);
		Assert.Null(DataManager.stringToDictionnary("[1,2]"));
		Assert.Null(DataManager.stringToDictionnary(null));
	}

	[Fact]
	public void SharedObjectAndPlayerPrefsStoreAndReadBack()
	{
		SharedObject so = SharedObject.getLocal("save1");
		Assert.Equal(string.Empty, so.data);
		so.data = "level 3";
		// flush writes the data so a fresh getLocal reads it back; clear empties the slot.
		so.flush();
		Assert.Equal("level 3", SharedObject.getLocal("save1").data);
		so.clear();
		Assert.Equal(string.Empty, SharedObject.getLocal("save1").data);

		CTPlayerPrefs.SetBool("music", true);
		Assert.True(CTPlayerPrefs.GetBool("music"));
		Assert.False(CTPlayerPrefs.GetBool("missing-key"));
		// GetBool accepts the string TRUE regardless of case; an empty key throws
		// ArgumentNullException.
		CTPlayerPrefs.SetString("music", "TRUE");
		Assert.True(CTPlayerPrefs.GetBool("music"));
		Assert.Throws<System.ArgumentNullException>(() => CTPlayerPrefs.GetBool(""));
		Assert.Throws<System.ArgumentNullException>(() => CTPlayerPrefs.SetBool("", true));
	}

	[Fact]
	public void WebClientPassesTimeoutAndConnectionLimitToItsRequest()
	{
		// The constructor's two values reach each request as its timeout in milliseconds and its
		// connection limit.
		CTWebClient client = new CTWebClient(1234, 7);
		System.Net.HttpWebRequest request = (System.Net.HttpWebRequest)client.CTGetWebRequest("http://localhost/x");
		Assert.Equal(1234, request.Timeout);
		Assert.Equal(7, request.ServicePoint.ConnectionLimit);
	}
}
