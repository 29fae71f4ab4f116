// Stand-in for the NGUI toolkit (not rebuilt): the widgets, tweens and click events the game's
// scripts use, in the global namespace as NGUI has them.
using UnityEngine;

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		return go.GetComponent<UIEventListener>() ?? go.AddComponent<UIEventListener>();
	}

	void OnClick()
	{
		if (onClick != null) onClick(gameObject);
	}
}

/// <summary>
/// A button wired by method name in a scene: its click sends functionName to target.
/// </summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		(target ?? gameObject).SendMessage(functionName);
	}
}

public class UIGrid : MonoBehaviour
{
	const float cellHeight = 200f;
	public bool repositionNow;

	void Update()
	{
		if (!repositionNow) return;
		repositionNow = false;
		int row = 0;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform t = transform.GetChild(i);
			if (t.gameObject.activeSelf) t.localPosition = new Vector3(0f, 0f - cellHeight * row++, t.localPosition.z);
		}
	}
}

public class UILabel : MonoBehaviour
{
	public string text = "";
	public float alpha = 1f;
}

public class UISprite : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f);
}

public class UIInput : MonoBehaviour { }

/// <summary>
/// While enabled, moves its value from `from` to `to` over `duration` seconds, then disables
/// itself and sends callWhenFinished to eventReceiver.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public Vector3 from, to;
	public float duration = 1f;
	public GameObject eventReceiver;
	public string callWhenFinished;
	float elapsed;

	protected abstract Vector3 value { set; }

	void Update()
	{
		elapsed += Host.deltaTime;
		float factor = duration > 0f ? System.Math.Min(elapsed / duration, 1f) : 1f;
		value = Vector3.Lerp(from, to, factor);
		if (factor < 1f) return;
		enabled = false;
		elapsed = 0f;
		if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished)) eventReceiver.SendMessage(callWhenFinished);
	}

	public void Reset()
	{
		elapsed = 0f;
		value = from;
	}

	public void Play(bool forward)
	{
		enabled = forward;
	}
}

public class TweenPosition : UITweener
{
	protected override Vector3 value { set { transform.localPosition = value; } }
}

public class TweenScale : UITweener
{
	protected override Vector3 value { set { transform.localScale = value; } }
}
