// Stand-in for the Unity engine's UI, events, event system, navigation agent and scene-management
// parts that the scripts use. Nothing is drawn; a click is the host calling onClick.Invoke().
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray()) call();
		}
	}
}

namespace UnityEngine.EventSystems
{
	/// <summary>UI components need a RectTransform; adding one gives the object one.</summary>
	public class UIBehaviour : MonoBehaviour
	{
	}

	public class EventSystem : UIBehaviour
	{
		/// <summary>The host sets the clicked object here before it clicks.</summary>
		public static EventSystem current { get; internal set; } = new EventSystem();

		public GameObject currentSelectedGameObject { get; set; }
	}
}

namespace UnityEngine.UI
{
	public class Text : EventSystems.UIBehaviour
	{
		public string text;
		public int fontSize;
	}

	public class Image : EventSystems.UIBehaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Button : EventSystems.UIBehaviour
	{
		public bool interactable = true;
		public Events.UnityEvent onClick { get; } = new Events.UnityEvent();
	}
}

namespace UnityEngine.AI
{
	/// <summary>No path finding: the host moves the cars; the agent keeps what it is told.</summary>
	public class NavMeshAgent : Behaviour
	{
		public Vector3 destination;
		public float speed;
		public bool isStopped;

		public void Stop() { isStopped = true; }
		public void Resume() { isStopped = false; }
	}
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The scripts name this namespace in a using directive but call nothing in it.</summary>
	public static class SceneManager
	{
	}
}
