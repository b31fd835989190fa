// Stand-in for Unity UI (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events): Button with
// its onClick event and Image, with only the members the game's scripts call. A pointer click comes
// through IPointerClickHandler, as Unity's EventSystem delivers it.
using System.Collections.Generic;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();
		public void AddListener(UnityAction call) { listeners.Add(call); }
		public void RemoveListener(UnityAction call) { listeners.Remove(call); }
		public void Invoke() { foreach (UnityAction call in listeners.ToArray()) call(); }
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }

	public interface IPointerClickHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}
}

namespace UnityEngine.UI
{
	public class Button : Behaviour, IPointerClickHandler
	{
		public bool interactable = true;
		public UnityEvent onClick = new UnityEvent();

		// Only an enabled, interactable button on an active object answers a click.
		public void OnPointerClick(PointerEventData eventData)
		{
			if (enabled && interactable && gameObject.activeInHierarchy) onClick.Invoke();
		}
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}
}
