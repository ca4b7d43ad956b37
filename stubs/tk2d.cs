// Stand-in for 2D Toolkit (tk2d): sprites that only hold their colour, sorting order and the name of
// the sprite shown (there is no art here), buttons that send their message when clicked, and an
// animator that only knows whether it plays.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSpriteCollectionData
{
	internal readonly List<string> names = new List<string>();

	/// <summary>
	/// Names are registered as they are asked for.
	/// </summary>
	public int GetSpriteIdByName(string name)
	{
		if (!names.Contains(name)) names.Add(name);
		return names.IndexOf(name);
	}
}

public class tk2dSprite : Component
{
	static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData();
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
	public string spriteName;

	public tk2dSpriteCollectionData Collection { get { return collection; } }

	public void SetSprite(int newSpriteId)
	{
		spriteName = collection.names[newSpriteId];
	}
}

public class tk2dButton : Behaviour
{
	public GameObject targetObject;
	public string messageName = "";

	/// <summary>
	/// The pointer was pressed and is released on this object.
	/// </summary>
	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing { get; private set; }

	public void Play()
	{
		Playing = true;
	}

	public void Stop()
	{
		Playing = false;
	}
}
