// Stand-in for the 2D Toolkit plug-in (tk2dSprite, tk2dTextMesh, tk2dButton). Sprites hold the
// names of the blank placeholder art that the scene gives them; nothing is drawn.
using System;
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public Color color = Color.white;
	public int spriteId;
	public string[] spriteNames = new string[0];

	/// <summary>The name's index among the sprite's names, or -1 when it lacks the name.</summary>
	public int GetSpriteIdByName(string spriteName) {
		return Array.IndexOf(spriteNames, spriteName);
	}

	internal string spriteName {
		get { return spriteId >= 0 && spriteId < spriteNames.Length ? spriteNames[spriteId] : "?"; }
	}
}

/// <summary>What shows is the text at the last Commit.</summary>
public class tk2dTextMesh : MonoBehaviour {
	public string text = "";
	public Color color = Color.white;
	internal string shown = "";

	public void Commit() {
		shown = text;
	}
}

/// <summary>A tap on an active button sends messageName to targetObject (the host's Tap).</summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName = "";
}
