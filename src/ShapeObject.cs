/// <summary>
/// A texture of the animation's sprite collection, placed by its anchors.
/// </summary>
public class ShapeObject : DisplayObject
{
	public int idInSpriteCollection = -1;
	public float anchorX;
	public float anchorY;

	public ShapeObject() : base()
	{
	}

	public override void LoadFromMeta(MetaDisplayObject m)
	{
		base.LoadFromMeta(m);
		// Copies the shape fields after the base load; m.shapeObjectInfo must not be null, or this
		// member access throws.
		idInSpriteCollection = m.shapeObjectInfo.idInSpriteCollection;
		anchorX = m.shapeObjectInfo.anchorX;
		anchorY = m.shapeObjectInfo.anchorY;
	}

	public override float width
	{
		// Meta width times scaleX, for example 40 at scaleX 0.5 gives 20; the result is 0 while
		// _metaDisplayObject is null.
		get { return _metaDisplayObject == null ? 0 : _metaDisplayObject.width * scaleX; }
	}

	public override float height
	{
		get { return _metaDisplayObject == null ? 0 : _metaDisplayObject.height * scaleY; }
	}

	public override bool isShapeObject
	{
		get { return true; }
	}
}
