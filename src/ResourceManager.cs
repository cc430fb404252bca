/*
 * Light loader kept as a singleton that Awake sets; LoadLight creates an empty object named after
 * the light type.
 */
using UnityEngine;

public enum eLightType
{
	Default,
	Lobby,
	Race
}

public class ResourceManager : MonoBehaviour
{
	public static ResourceManager Instance { get; private set; }

	void Awake()
	{
		Instance = this;
	}

	public GameObject LoadLight(eLightType _type)
	{
		// eLightType.Race, for example, gives an object named Light_Race.
		return new GameObject("Light_" + _type.ToString());
	}
}
