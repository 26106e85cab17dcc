// Stand-in for the NGUI kit's widgets, panels, UIRoot and UIEventListener: plain data, only the members src uses.
using UnityEngine;

/// <summary>
/// Nothing is drawn: sizes, colours and clipping are stored values only, ResizeCollider and
/// MakePixelPerfect do nothing, and anchors never move a rect, unlike NGUI, where these update
/// colliders, pixel sizes and positions.
/// </summary>
public abstract class UIRect : MonoBehaviour
{
	public class AnchorPoint
	{
		public float relative;
		public int absolute;
		public UIRect rect;
	}

	public AnchorPoint leftAnchor = new AnchorPoint();
	public AnchorPoint rightAnchor = new AnchorPoint();
	public AnchorPoint bottomAnchor = new AnchorPoint();
	public AnchorPoint topAnchor = new AnchorPoint();
}

public class UIWidget : UIRect
{
	public Color color = new Color(1f, 1f, 1f, 1f);
	public int width = 100;
	public int height = 100;

	public void SetDimensions(int w, int h) { width = w; height = h; }
	public void ResizeCollider() { }
	public virtual void MakePixelPerfect() { }
}

public class UIBasicSprite : UIWidget
{
	public float fillAmount = 1f;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIBasicSprite
{
	public string spriteName;
}

public class UITexture : UIBasicSprite
{
	public Texture mainTexture;
}

public class UIPanel : UIRect
{
	public int depth;
	public Vector2 clipOffset;
	public Vector4 baseClipRegion;

	public Vector4 finalClipRegion
	{
		get
		{
			Vector4 v = baseClipRegion;
			v.x += clipOffset.x;
			v.y += clipOffset.y;
			return v;
		}
	}

	public Vector2 GetViewSize() { return new Vector2(baseClipRegion.z, baseClipRegion.w); }
}

public class UIScrollView : MonoBehaviour
{
	void Awake()
	{
		if (GetComponent<UIPanel>() == null) gameObject.AddComponent<UIPanel>();
	}
}

public class SpringPanel : MonoBehaviour { }

public class UIRoot : MonoBehaviour
{
	public bool fitWidth = true;
	public bool fitHeight;
	public int manualWidth = 720;
	public int manualHeight = 1280;
	public int maximumHeight = 1536;
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public VoidDelegate onClick;

	void OnClick() { if (onClick != null) onClick(gameObject); }

	// host side: a tap, delivered as NGUI does (OnClick to every component of the object)
	public void Click() { if (gameObject.activeInHierarchy) gameObject.SendMessage("OnClick"); }

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener l = go.GetComponent<UIEventListener>();
		if (l == null) l = go.AddComponent<UIEventListener>();
		return l;
	}
}
