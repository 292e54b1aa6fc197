/*
 * MovieClip subclass adding the integer fields idInCache and iInArrayTemp.
 */
using UnityEngine;

public class FlashAnimation : MovieClip
{
	//update-cache from actionscript
	public int idInCache;
	public int iInArrayTemp;

	public FlashAnimation() : base()
	{
	}
}
