using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in is one shared world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Every test starts from an empty engine, as a fresh launch of the game would, with the
/// game's own statics back at their launch values.</summary>
public abstract class GameTest
{
	protected GameTest()
	{
		EngineHost.Reset();
		GameManager.PLevel = 0;
		FollowRules.Hits = 0;
		ParkCar.PointsDeductionPerLevel = 0;
		RaceLevelComplete.PlayerWon = false;
		RaceLevelComplete.racecomplete = false;
		foreach (string store in new[] { "m_StoreController", "m_StoreExtensionProvider" })
			typeof(INAPP).GetField(store, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
	}

	protected static void Click(GameObject button)
	{
		UnityEngine.EventSystems.EventSystem.current.currentSelectedGameObject = button;
		button.GetComponent<Button>().onClick.Invoke();
	}

	/// <summary>A trigger or collider object with the tag the scripts test for.</summary>
	protected static Collider Zone(string tag, string name = "Zone", GameObject parent = null)
	{
		var zone = parent == null ? new GameObject(name) : LessonScene.Child(name, parent);
		zone.tag = tag;
		return zone.AddComponent<BoxCollider>();
	}

	/// <summary>Adds a script to a new object that stays switched off until the test has set its
	/// Inspector fields, then switches it on so Awake sees them.</summary>
	protected static T Script<T>(string name, System.Action<T> inspector = null) where T : MonoBehaviour
	{
		var g = new GameObject(name);
		g.SetActive(false);
		T script = g.AddComponent<T>();
		inspector?.Invoke(script);
		g.SetActive(true);
		return script;
	}
}
