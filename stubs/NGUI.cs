// Stand-in for the NGUI library: the widgets, button, tween and click channel that the game calls,
// drawing nothing. A click reaches an object as the host's OnClick message.
using UnityEngine;

public class UIRect : MonoBehaviour {
	public class AnchorPoint {
		public int absolute;
	}
	
	public AnchorPoint topAnchor=new AnchorPoint();
	public AnchorPoint bottomAnchor=new AnchorPoint();
}

public class UIWidget : UIRect {
	public float alpha=1;
	public int width;
	public int height;
	
	public void MakePixelPerfect() {
	}
}

public class UISprite : UIWidget {
	public string spriteName;
	public float fillAmount=1;
}

public class UILabel : UIWidget {
	public string text=string.Empty;
}

public class UITexture : UIWidget {
}

public class UIButtonColor : MonoBehaviour {
	public enum State {
		Normal,
		Disabled,
	}
	
	public State state;
	public Color defaultColor;
}

/// <summary>
/// A button whose isEnabled is false takes no clicks.
/// </summary>
public class UIButton : UIButtonColor {
	public string normalSprite;
	public bool isEnabled=true;
}

/// <summary>
/// Moves the alpha of the widget on its object from `from` to `to` over `duration` seconds while
/// enabled, then disables itself.
/// </summary>
public class TweenAlpha : MonoBehaviour {
	public float from=1;
	public float to=1;
	public float duration=1;
	float factor;
	
	public void ResetToBeginning() {
		factor=0;
	}
	
	public void PlayForward() {
		enabled=true;
	}
	
	void Update() {
		factor=System.Math.Min(1, factor+Time.deltaTime/duration);
		GetComponent<UIWidget>().alpha=from+(to-from)*factor;
		if(factor>=1) {
			enabled=false;
		}
	}
}

/// <summary>
/// The click channel: Get gives the object's listener, and a click calls its onClick.
/// </summary>
public class UIEventListener : MonoBehaviour {
	public delegate void VoidDelegate(GameObject go);
	
	public VoidDelegate onClick;
	
	public static UIEventListener Get(GameObject go) {
		UIEventListener listener=go.GetComponent<UIEventListener>();
		return listener!=null ? listener : go.AddComponent<UIEventListener>();
	}
	
	void OnClick() {
		if(onClick!=null) {
			onClick(gameObject);
		}
	}
}
