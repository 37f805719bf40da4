// Small working replacement for the 2D Toolkit (tk2d) sprite classes: sprites with colour, sorting
// order and sprite names, blank animation clips of a fixed length, and buttons that send their
// message when tapped. Art is a blank placeholder: a sprite is known by its name alone.
using System;
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteDefinition {
	public string name;
}

/// <summary>One collection for the whole game; each name gets its own id, the same each time.</summary>
public class tk2dSpriteCollectionData {
	internal static readonly tk2dSpriteCollectionData all = new tk2dSpriteCollectionData ();
	public readonly List<tk2dSpriteDefinition> spriteDefinitions = new List<tk2dSpriteDefinition> ();

	public int GetSpriteIdByName (string name) {
		int id = spriteDefinitions.FindIndex (d => d.name == name);
		if (id >= 0)
			return id;
		spriteDefinitions.Add (new tk2dSpriteDefinition { name = name });
		return spriteDefinitions.Count - 1;
	}
}

public class tk2dSprite : MonoBehaviour {
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder { get; set; }
	public tk2dSpriteCollectionData Collection { get { return tk2dSpriteCollectionData.all; } }
	/// <summary>The sprite shown; null until one is set, as the scene's own art is not here.</summary>
	public tk2dSpriteDefinition CurrentSprite { get; private set; }

	public void SetSprite (int id) { CurrentSprite = Collection.spriteDefinitions[id]; }
}

public class tk2dSpriteAnimationClip {
	/// <summary>Every clip is blank and lasts this long, in seconds.</summary>
	public float length = 0.5f;
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public Action<tk2dSpriteAnimator, tk2dSpriteAnimationClip> AnimationCompleted;
	readonly tk2dSpriteAnimationClip clip = new tk2dSpriteAnimationClip ();
	float left;
	bool playing;

	public void Play () {
		playing = true;
		left = clip.length;
	}

	/// <summary>Ends the clip without AnimationCompleted.</summary>
	public void Stop () { playing = false; }

	void Update () {
		if (!playing || (left -= Time.deltaTime) > 0)
			return;
		playing = false;
		if (AnimationCompleted != null)
			AnimationCompleted (this, clip);
	}
}

/// <summary>While enabled, a tap sends messageName (with messageArgument, if set) to targetObject.</summary>
public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	void OnMouseDown () {
		if (messageArgument == null)
			targetObject.SendMessage (messageName);
		else
			targetObject.SendMessage (messageName, messageArgument);
	}
}
