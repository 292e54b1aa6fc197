/*
 * Parses an XML description of a document's symbols into serializable MetaMovieClip data and
 * answers lookups on it by index or by class name. setFromXMLData reads the first All element for
 * the document name and texture count. It then turns each Symbol element, in document order, into
 * a MetaMovieClip by reading its frame labels, its frames, the display objects in each frame and
 * their transforms and tints. Button symbols then get stop flags at the end of each state. The
 * name lists are built on first request and cached in non-serialized fields.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.IO;
using Assets.Plugins.FlashDisplay.meta;
using System.Xml;
using System.Collections.Generic;

public class ModelFlaAsset : ScriptableObject
{
    public string docName;
    public int numTextures;
    /// <summary>
    /// Position in this array follows Symbol order in the XML, and getMetaDisplayObject(int)
    /// indexes it directly.
    /// </summary>
    [HideInInspector]
    public MetaMovieClip[] allSymbols;

    /// <summary>
    /// Caches for the name-list getters; being non-serialized, they start null on a loaded asset,
    /// and setFromXMLData does not reset them.
    /// </summary>
    [NonSerialized]
    string[] allSymbolsByName;
    [NonSerialized]
    string[] allFlashAnimByName;
    [NonSerialized]
    public int index = -1;

    public ModelFlaAsset()
    {
    }

    public MetaDisplayObject getMetaDisplayObject(int classId)
    {
        if (classId >= allSymbols.Length || classId < 0) {
            //just force a crash here, identify which modelfla is crashing
            Debug.LogError("SUP BRO");
        }
        return allSymbols[classId];
    }

    public MetaDisplayObject getMetaDisplayObject(string className)
    {
        // Linear scan that returns the first symbol with exactly this class name, or null if none
        // matches.
        foreach (MetaMovieClip m in allSymbols) {
            if (m.theClassName == className) {
                return m;
            }
        }
        return null;
    }

    public void setFromXMLData(string xml)
    {
        var document = new XmlDocument();
        document.Load(new StringReader(xml));

        var nodes = document.GetElementsByTagName("All");
        // Only the first All element is read; a document without one throws on the attribute reads
        // below.
        var element = nodes[0];

        docName = element.Attributes["docName"].Value;
        // Any missing attribute dereferences null and throws; numbers are parsed with the
        // invariant culture so the result doesn't depend on the device locale.
        numTextures = int.Parse(element.Attributes["numTexture"].Value, CultureInfo.InvariantCulture);

        int i = 0;
        // GetElementsByTagName searches the whole document, so nested Symbol elements are counted
        // too, in document order.
        var symbolNodes = document.GetElementsByTagName("Symbol");
        allSymbols = new MetaMovieClip[symbolNodes.Count];
        foreach (XmlNode node in symbolNodes)
        {
            allSymbols[i] = createMetaMovieClipFromXML(node);
            i++;
        }
    }

    MetaMovieClip createMetaMovieClipFromXML(XmlNode xmlNode)
    {
        MetaMovieClip result = new MetaMovieClip();
        result.modelFlaAsset = this;
        result.theClassName = xmlNode.Attributes["theClass"].Value;
        result.theClassId = int.Parse(xmlNode.Attributes["theClassId"].Value, CultureInfo.InvariantCulture);
        result.isButton = isXmlDataButton(xmlNode);
        result.isAnimAsset = isXmlDataAnimAsset(xmlNode);
        result.name = "instance";
        // Labels and frames are set up before the button logic, since that logic reads both the
        // labels and the stopOnEnter list built from the frames.
        setUpFrameLabels(result, xmlNode);
        setUpMetaFrames(result, xmlNode);
        setMaxDisplayObjects(result);
        if (result.isButton) {
            handleFinalIsButtonLogic(result);
        }
        return result;
    }

    void handleFinalIsButtonLogic(MetaMovieClip result)
    {
        if (!result.HasFrameLabel("out")) {
            // The log only reports; nothing is marked for a missing state.
            Debug.Log("Missing out state on button: " + result.theClassName + "/" + (result.GetFrame("out") - 2) + "/" + result.stopOnEnter.Count);
        } else {
            // The offset of 2 turns the label's frame into the index in stopOnEnter of the frame
            // just before it, so each state stops on its own last frame. The last frame always stops.
            result.stopOnEnter[result.GetFrame("out") - 2] = true;
        }
        if (!result.HasFrameLabel("down")) {
            Debug.Log("Missing down state on button: " + result.theClassName + "/" + (result.GetFrame("down") - 2) + "/" + result.stopOnEnter.Count);
        } else {
            result.stopOnEnter[result.GetFrame("down") - 2] = true;
        }
        if (!result.HasFrameLabel("over")) {
            Debug.Log("Missing over state on button: " + result.theClassName + "/" + (result.GetFrame("over") - 2) + "/" + result.stopOnEnter.Count);
        } else {
            result.stopOnEnter[result.GetFrame("over") - 2] = true;
        }
        // The selected state is optional, so it is not logged when missing.
        if (result.HasFrameLabel("selected")) {
            result.stopOnEnter[result.GetFrame("selected") - 2] = true;
        }
        result.stopOnEnter[result.stopOnEnter.Count - 1] = true;
    }

    void setMaxDisplayObjects(MetaMovieClip result)
    {
        //figure out max objects for the movieclip
        int maxDisplayObjects = 0;
        // Example: frames with 2, 5 and 3 display-object slots give maxDisplayObjects 5.
        foreach (MetaMovieClipFrame f in result.metaMovieClipFrames) {
            if (f.metaDisplayObjects.Length > maxDisplayObjects) {
                maxDisplayObjects = f.metaDisplayObjects.Length;
            }
        }
        result.maxDisplayObjects = maxDisplayObjects;
    }

    bool isXmlDataButton(XmlNode xmlNode)
    {
        // Only the exact value 1 counts; a missing attribute, 0 or true all give false.
        if (xmlNode.Attributes["isButton"] != null
            && xmlNode.Attributes["isButton"].Value.Equals("1")) {
            return true;
        }
        return false;
    }

    bool isXmlDataAnimAsset(XmlNode xmlNode)
    {
        if (xmlNode.Attributes["isAnimAsset"] != null && xmlNode.Attributes["isAnimAsset"].Value.Equals("1")) {
            return true;
        }
        return false;
    }

    void setUpFrameLabels(MetaMovieClip meta, XmlNode xmlNode)
    {
        foreach (XmlNode node in xmlNode.ChildNodes)
        {
            // Other children, such as Frame elements, are skipped; labels are kept in two parallel
            // lists, with a name and its frame number at the same index.
            if (!node.LocalName.Equals("FrameLabel")) {
                continue;
            }

            int i = int.Parse(node.Attributes["i"].Value, CultureInfo.InvariantCulture);
            string name = node.Attributes["name"].Value;
            meta.frameLabels.Add(name);
            meta.frameLabelsId.Add(i);
        }
    }

    void setUpMetaFrames(MetaMovieClip result, XmlNode xmlNode)
    {
        var frames = new List<int>();
        // Starts at -1 so the first Frame element becomes meta frame 0.
        int frameCounter = -1;
        foreach (XmlNode frameNode in xmlNode.ChildNodes)
        {
            if (!frameNode.LocalName.Equals("Frame")) {
                continue;
            }
            frameCounter++;
            MetaMovieClipFrame mmcFrame = new MetaMovieClipFrame();
            result.metaMovieClipFrames.Add(mmcFrame);
            setMetaFrameBounds(mmcFrame, frameNode);
            //set frameToMetaId
            setUpMetaDisplayObjectsInFrame(mmcFrame, frameNode);
            string strAllFrames = frameNode.Attributes["i"].Value;
            // One Frame element can stand for several timeline frames: its i attribute lists them
            // comma-separated, and each one adds an entry pointing at this meta frame. Example:
            // Frame elements with i="0" then i="1,2" give frameToMetaId [0, 1, 1] and three false
            // stopOnEnter entries. Only the number of values counts, not the values themselves.
            string[] framesId = strAllFrames.Split(',');
            int numFrames = framesId.Length;
            for (int k = 0; k < numFrames; k++)
            {
                frames.Add(frameCounter);
            }
        }
        // Both lists are appended together, one entry per timeline frame, so they grow by the same
        // length.
        for (int j = 0; j < frames.Count; j++)
        {
            result.stopOnEnter.Add(false);
            result.frameToMetaId.Add(frames[j]);
        }
    }

    void setMetaFrameBounds(MetaMovieClipFrame frame, XmlNode xmlNode)
    {
        if (xmlNode.Attributes["bounds"] == null) {
            Debug.Log("NO BOUNDS DATA FOR FRAME");
            return;
        }
        string bounds = xmlNode.Attributes["bounds"].Value;
        if (bounds == null) {
            Debug.Log("NO BOUNDS DATA FOR FRAME");
            return;
        }

        string[] str_bounds = bounds.Split(',');
        // Bounds are read as x,y,width,height, with a dot for decimals whatever the culture.
        frame.bounds.x = float.Parse(str_bounds[0], CultureInfo.InvariantCulture);
        frame.bounds.y = float.Parse(str_bounds[1], CultureInfo.InvariantCulture);
        frame.bounds.width = float.Parse(str_bounds[2], CultureInfo.InvariantCulture);
        frame.bounds.height = float.Parse(str_bounds[3], CultureInfo.InvariantCulture);
    }

    void setUpMetaDisplayObjectsInFrame(MetaMovieClipFrame frame, XmlNode xmlNode)
    {
        int i = 0;
        // Sized by all child nodes, not just DisplayObject ones, so trailing slots stay null when
        // other children exist, and Length, which setMaxDisplayObjects reads, counts those slots.
        frame.metaDisplayObjects = new MetaDisplayObject[xmlNode.ChildNodes.Count];
        foreach (XmlNode displayObjectNode in xmlNode.ChildNodes) {
            if (!displayObjectNode.LocalName.Equals("DisplayObject")) {
                continue;
            }
            frame.metaDisplayObjects[i] = createMetaDisplayObjectFromXml(displayObjectNode);
            i++;
        }
    }

    MetaDisplayObject createMetaDisplayObjectFromXml(XmlNode xmlNode)
    {
        MetaDisplayObject result = new MetaDisplayObject();
        var isTexture = isDisplayObjectTexture(xmlNode);
        result.name = xmlNode.Attributes["name"].Value;
        result.theClassName = xmlNode.Attributes["theClass"].Value;
        result.modelFlaAsset = this;
        // TextField and texture objects get theClassId -1 from their handlers; the undefined case
        // only logs and does not set theClassId.
        if (result.theClassName == "TextField") {
            handleTextField(result, xmlNode);
        } else if (result.theClassName == "undefined") {
            Debug.LogError("WARNING - undefined class: " + result.theClassName + " / " + this.docName);
        } else if (isTexture) {
            handleTexture(result, xmlNode);
        } else {
            result.theClassId = int.Parse(xmlNode.Attributes["theClassId"].Value, CultureInfo.InvariantCulture);
            if (result.theClassId == -1) { //happens if swf defined does not exist on fla
                Debug.Log("WARNING - unknown display object, ignored: " + result.theClassName + " / " + this.docName);
            }
        }
        //now set transform
        string transformation = xmlNode.Attributes["transform"].Value;
        string color_transformation = xmlNode.Attributes["colorTransform"].Value;
        string[] str_trans = transformation.Split(',');
        string[] str_col_trans = color_transformation.Split(',');
        float alpha = float.Parse(xmlNode.Attributes["alpha"].Value, CultureInfo.InvariantCulture);
        Vector4 transRow1 = new Vector4();
        Vector4 transRow2 = new Vector4();
        // Six comma-separated transform values fill two rows: values 0 and 1 go to the first row's
        // x and y, 2 and 3 to the second row's x and y, 4 to the first row's w, and 5, negated, to
        // the second row's w. Example: "1,0,0,1,10,20" gives rows (1, 0, 0, 10) and (0, 1, 0,
        // -20).
        transRow1.x = float.Parse(str_trans[0], CultureInfo.InvariantCulture);
        transRow1.y = float.Parse(str_trans[1], CultureInfo.InvariantCulture);
        transRow2.x = float.Parse(str_trans[2], CultureInfo.InvariantCulture);
        transRow2.y = float.Parse(str_trans[3], CultureInfo.InvariantCulture);
        transRow1.w = float.Parse(str_trans[4], CultureInfo.InvariantCulture);
        transRow2.w = -float.Parse(str_trans[5], CultureInfo.InvariantCulture);
        result.transform.LoadFromRows(transRow1, transRow2);
        // Text fields take their tint from the text colour at full strength and ignore
        // colorTransform, though that attribute must still exist for the read above.
        if (result.theClassName == "TextField") {
            result.transform.colorTransform.flashTintR = result.textFieldInfo.r;
            result.transform.colorTransform.flashTintG = result.textFieldInfo.g;
            result.transform.colorTransform.flashTintB = result.textFieldInfo.b;
            result.transform.colorTransform.tintPrct = 1.0f;
        } else {
            // The first three colour-transform values are on a 0–255 scale and are scaled to 0–1;
            // the fourth goes in unscaled as the tint percentage. Example: "255,128,0,0.5" gives
            // 1, about 0.502, 0 and 0.5.
            result.transform.colorTransform.flashTintR = float.Parse(str_col_trans[0], CultureInfo.InvariantCulture) / 255.0f;
            result.transform.colorTransform.flashTintG = float.Parse(str_col_trans[1], CultureInfo.InvariantCulture) / 255.0f;
            result.transform.colorTransform.flashTintB = float.Parse(str_col_trans[2], CultureInfo.InvariantCulture) / 255.0f;
            result.transform.colorTransform.tintPrct = float.Parse(str_col_trans[3], CultureInfo.InvariantCulture);
        }

        result.transform.colorTransform.alpha = alpha;

        return result;
    }

    bool isDisplayObjectTexture(XmlNode xmlNode)
    {
        if (xmlNode.Attributes["isTexture"] != null && xmlNode.Attributes["isTexture"].Value.Equals("1")) {
            return true;
        }
        return false;
    }

    void handleTextField(MetaDisplayObject result, XmlNode xmlNode)
    {
        string textId = string.Empty;
        if (xmlNode.Attributes["textId"] != null) {
            textId = xmlNode.Attributes["textId"].Value;
        }
        result.textFieldInfo = new MetaTextFieldInfo();
        // A missing or empty textId is stored as "-1".
        if (textId == string.Empty) {
            result.textFieldInfo.textId = "-1";
        } else {
            result.textFieldInfo.textId = textId;
        }
        result.textFieldInfo.text = xmlNode.Attributes["text"].Value;
        result.textFieldInfo.fontName = xmlNode.Attributes["font"].Value;
        // Text field width and height must be integers, whereas texture sizes are parsed as
        // floats.
        result.width = int.Parse(xmlNode.Attributes["w"].Value, CultureInfo.InvariantCulture);
        result.height = int.Parse(xmlNode.Attributes["h"].Value, CultureInfo.InvariantCulture);
        result.textFieldInfo.textSize = int.Parse(xmlNode.Attributes["size"].Value, CultureInfo.InvariantCulture);
        result.textFieldInfo.textAlign = xmlNode.Attributes["align"].Value;
        int color = int.Parse(xmlNode.Attributes["color"].Value, CultureInfo.InvariantCulture);
        // Splits a packed 0xRRGGBB integer into 0–1 channels; example: 16744448 (0xFF8000) gives r
        // 1, g about 0.502 and b 0.
        result.textFieldInfo.r = ((color >> 16) & 0xFF) / 255.0f;
        result.textFieldInfo.g = ((color >> 8) & 0xFF) / 255.0f;
        result.textFieldInfo.b = ((color >> 0) & 0xFF) / 255.0f;
        result.theClassId = -1;
    }

    void handleTexture(MetaDisplayObject result, XmlNode xmlNode)
    {
        //texture info
        result.theClassId = -1;
        result.shapeObjectInfo = new MetaShapeObjectInfo();
        // The frame attribute is the sprite's index in the sprite collection; aX and aY are stored
        // as its anchor.
        result.shapeObjectInfo.idInSpriteCollection = int.Parse(xmlNode.Attributes["frame"].Value, CultureInfo.InvariantCulture);
        result.width = float.Parse(xmlNode.Attributes["w"].Value, CultureInfo.InvariantCulture);
        result.height = float.Parse(xmlNode.Attributes["h"].Value, CultureInfo.InvariantCulture);
        result.shapeObjectInfo.anchorX = float.Parse(xmlNode.Attributes["aX"].Value, CultureInfo.InvariantCulture);
        result.shapeObjectInfo.anchorY = float.Parse(xmlNode.Attributes["aY"].Value, CultureInfo.InvariantCulture);
    }

    public string[] getAllSymbolsArrayNames()
    {
        // Built once from allSymbols on the first call; later calls return the same array, even if
        // allSymbols has changed since.
        if (allSymbolsByName != null) {
            return allSymbolsByName;
        }
        allSymbolsByName = new string[this.allSymbols.Length];
        for (int i = 0; i < this.allSymbols.Length; i++) {
            allSymbolsByName[i] = allSymbols[i].theClassName;
        }
        return allSymbolsByName;
    }

    public string[] getFlashAnimArrayNames()
    {
        if (allFlashAnimByName != null) {
            return allFlashAnimByName;
        }
        // Keeps symbols in allSymbols order, skips those isFlashAnim rejects, and caches the names
        // the same way getAllSymbolsArrayNames does.
        List<MetaMovieClip> result = new List<MetaMovieClip>();
        for (int i = 0; i < this.allSymbols.Length; i++) {
            if (isFlashAnim(this.allSymbols[i])) {
                result.Add(this.allSymbols[i]);
            }
        }
        allFlashAnimByName = new string[result.Count];
        for (int i = 0; i < result.Count; i++) {
            allFlashAnimByName[i] = result[i].theClassName;
        }
        return allFlashAnimByName;
    }

    bool isFlashAnim(MetaMovieClip m)
    {
        // A class name containing the upper-cased document name followed by _SYMBOL counts as a
        // plain symbol, not an animation; example: docName hero excludes HERO_SYMBOL_3. The match
        // against the class name is case-sensitive.
        if (m.theClassName.IndexOf(docName.ToUpper() + "_SYMBOL") != -1) {
            return false;
        }
        return true;
    }
}
