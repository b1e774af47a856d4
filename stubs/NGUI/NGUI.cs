// Stand-in for the NGUI 2.x UI kit: the widgets, panels and button helpers that the game's scripts
// use, as plain components (no drawing). NGUI's camera turns a tap into OnPress/OnClick messages;
// here the example's "click" command does that.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
	public UIFont font;
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UISlicedSprite : UISprite
{
}

/// <summary>A font: a name only (art).</summary>
public class UIFont : MonoBehaviour
{
}

public class UIPanel : MonoBehaviour
{
	/// <summary>The clipping area: centre x, y and size x, y.</summary>
	public Vector4 clipRange;
}

/// <summary>Springs its panel's local position to target, shifting the clipping area with it.</summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public virtual void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, target, strength * Time.deltaTime);
		if ((after - target).magnitude < 0.01f) { after = target; enabled = false; }
		transform.localPosition = after;
		UIPanel panel = (UIPanel)GetComponent(typeof(UIPanel));
		if (panel != null)
		{
			Vector4 cr = panel.clipRange;
			cr.x -= after.x - before.x;
			cr.y -= after.y - before.y;
			panel.clipRange = cr;
		}
	}
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}

/// <summary>Scales its target up while pressed and back when released.</summary>
public class UIButtonScale : MonoBehaviour
{
	public Transform tweenTarget;
	public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
	Vector3 m_scale;
	bool m_started;

	public void OnPress(bool isPressed)
	{
		if (tweenTarget == null) tweenTarget = transform;
		if (!m_started) { m_started = true; m_scale = tweenTarget.localScale; }
		tweenTarget.localScale = isPressed ? Vector3.Scale(m_scale, pressed) : m_scale;
	}
}
