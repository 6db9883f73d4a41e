/*
 * Shows a tooltip that fades and scales in and out. The static ShowText forwards to the single
 * instance registered in Awake. SetText sets the target visibility to 1 for non-null text, or to 0
 * when the text is null. For shown text it also resizes the backgrounds to the new text height and
 * places the panel near the mouse. Update then eases the current visibility toward the target each
 * frame, applying it as widget alpha and, optionally, scale and position. Start has to run before
 * any transition, because it caches the transform, the child widgets and the resting position and
 * scale that both Update and SetText read.
 */
using UnityEngine;

class EquipToolTipNGUI : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so ShowText reaches whichever instance woke most
	/// recently.
	/// </summary>
	static EquipToolTipNGUI mInstance;
	public Camera uiCamera;
	public float appearSpeed = 10f;
	public bool scalingTransitions = true;
	public UISprite ToolTipBgSprite;
	public UILabel ContentLabel;
	public UISprite ContentBgSprite;
	public UILabel LvLabel;
	public UILabel NameLabel;
	public UIGrid GridGrid;
	public UILabel CountLabel;
	public ItemIconScript IconScript;
	public HeroIconScript HeroScript;
	public GameObject Heros;
	public GameObject CoinObj;
	public UILabel BossLabel;

	public UILabel text;
	public UISprite background;

	Transform mTrans;
	/// <summary>
	/// mTarget is the visibility SetText asks for, either 0 or 1, and mCurrent is the eased value
	/// that Update moves toward it.
	/// </summary>
	float mTarget = 0f;
	float mCurrent = 0f;
	/// <summary>
	/// mPos starts as the resting local position and is overwritten by SetText with the mouse-based
	/// placement. In the no-camera branch mPos is only stored, and Update applies it only when
	/// scalingTransitions is on.
	/// </summary>
	Vector3 mPos;
	Vector3 mSize;
	UIWidget[] mWidgets;

	void Awake ()
	{
		mInstance = this;
	}

	void OnDestroy ()
	{
		mInstance = null;
	}

	void Start ()
	{
		mTrans = transform;
		// Widgets are gathered once here, so children added later are not faded by SetAlpha.
		mWidgets = GetComponentsInChildren<UIWidget>();
		mPos = mTrans.localPosition;
		mSize = mTrans.localScale;
		
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		// The tooltip starts fully transparent, matching mCurrent = 0.
		SetAlpha(0f);

		// Disabling these colliders keeps the icon and the hero icons in the grid from taking
		// touches.
		IconScript.gameObject.collider.enabled = false;
		HeroIconScript[] heros = GridGrid.GetComponentsInChildren<HeroIconScript>();
		for (int i = 0;i < heros.Length;i ++)
		{
			heros[i].gameObject.collider.enabled = false;
		}
	}
	
	void Update ()
	{
		if (mCurrent != mTarget)
		{
			// A lerp with a frame-scaled factor gives an exponential ease. At appearSpeed 10 and
			// 0.016 s per frame, each frame closes 16% of the remaining gap. The snap below 0.001
			// is needed because the lerp alone never lands exactly on the target.
			mCurrent = Mathf.Lerp(mCurrent, mTarget, Time.deltaTime * appearSpeed);
			if (Mathf.Abs(mCurrent - mTarget) < 0.001f) mCurrent = mTarget;
			// Alpha is the square of the progress, so at mCurrent = 0.5 the widgets are at alpha
			// 0.25.
			SetAlpha(mCurrent * mCurrent);
			
			if (scalingTransitions)
			{
				Vector3 offset = mSize * 0.25f;
				offset.y = -offset.y;
				// Scale runs from 1.5 at mCurrent 0 down to 1 at mCurrent 1. Over the same range
				// the position slides from mPos minus a quarter of mSize (with y flipped) to mPos,
				// with z fixed at -100.
				Vector3 scale = Vector3.one * (1.5f - mCurrent * 0.5f);
				Vector3 pos = Vector3.Lerp(mPos - offset, mPos, mCurrent);
				pos.z = -100f;
				mTrans.localPosition = pos;
				mTrans.localScale = scale;
			}
		}
	}

	void SetAlpha (float val)
	{
		for (int i = 0, imax = mWidgets.Length; i < imax; ++i)
		{
			UIWidget w = mWidgets[i];
			Color c = w.color;
			c.a = val;
			w.color = c;
		}
	}

	void SetText (string tooltipText, bool showHero)
	{
		if (text != null && tooltipText != null)
		{
			mTarget = 1f;
			// The old state of the hero row is kept so the background height changes by 130 only
			// when its visibility actually toggles.
			bool showHeroActive = Heros.activeSelf;
			Heros.SetActive(showHero);
			
			float lastBottom = 0;
			float currentBottom = 0;
			
			if (text != null)
			{
				lastBottom = text.relativeSize.y;//将文本的高度的相对尺寸值
				text.text = tooltipText;
				currentBottom = text.relativeSize.y;

			}
			// dif is the change in the label's relative height from the old text to the new text.
			// For example, a change from 2 to 3 gives dif = 1, which grows the backgrounds and
			// pushes the grid parent down.
			float dif = currentBottom - lastBottom;
			
			mPos = Input.mousePosition;
			//将底部背景的尺寸缩放，以适应文字，同时移动提示框游戏物体
			if (background != null)
			{ 
				Transform backgroundTransform = background.transform;//将背景UISprite的transform
				Transform textTransform = text.transform;//将文本的transform
				Vector3 textScale = textTransform.localScale;//文本的放到尺寸值
				Vector3 backgroundScale = backgroundTransform.localScale;//背景的放到尺寸值
				// Multiplying by 1 + dif*textScale/bgScale adds dif*textScale to the y scale. With
				// text y scale 20, background y 100 and dif 1, the result is 100*(1+0.2) = 120.
				backgroundScale.y *= (1+ dif* textTransform.localScale.y/backgroundTransform.localScale.y);
				backgroundTransform.localScale = backgroundScale;//改变背景的y轴相对尺寸
				
				Vector3 gridParentPosition = GridGrid.gameObject.transform.parent.transform.localPosition;
				Vector3 gridParentScale = GridGrid.gameObject.transform.parent.transform.localScale;
			    // The grid parent moves down by the same text growth, converted into its own scale
			    // units.
			    gridParentPosition.y -= dif * textTransform.localScale.y/gridParentScale.y;
				GridGrid.gameObject.transform.parent.transform.localPosition = gridParentPosition;
				
				Vector3 scale = ToolTipBgSprite.transform.localScale;
				scale.y *= (1+ dif* textTransform.localScale.y/scale.y);

				if (showHeroActive != showHero) scale.y += showHero ? 130 : -130;
				ToolTipBgSprite.transform.localScale = scale;
			}
			
			
			if (uiCamera != null)
			{
				//限制x，y的取值范围，使提示框不会超出屏幕范围
				mPos.x = Mathf.Clamp01(mPos.x / Screen.width);
				mPos.y = Mathf.Clamp01(mPos.y / Screen.height);
				
				// activeHeight works out to screen pixels per parent-local unit, so size is the
				// tooltip's scale expressed as a fraction of the viewport.
				float val = (uiCamera.orthographicSize / mTrans.parent.lossyScale.y);
				float activeHeight = Screen.height * 0.5f / val;
				Vector2 size = new Vector2(activeHeight * mSize.x / Screen.width, activeHeight * mSize.y / Screen.height);
				
				// Capping x at 1 - size.x and raising y to at least size.y keeps the right and
				// bottom edges inside the viewport.
				mPos.x = Mathf.Min(mPos.x, 1f -size.x);
				mPos.y = Mathf.Max(mPos.y, size.y);
				
				mTrans.position = uiCamera.ViewportToWorldPoint(mPos);
				
				// After placement through the viewport, the local position is rounded and offset
				// 200 to the right and 10 up, plus another 130 up when the hero row is shown.
				mPos = mTrans.localPosition;
				mPos.x = Mathf.Round(mPos.x) + 200f;
				mPos.y = Mathf.Round(mPos.y) + 10f;

				mPos.y += showHero ? 130 : 0;

				mTrans.localPosition = mPos;
			}
			else
			{
				// Without a camera the mouse position stays in pixels, is clamped to the screen
				// and is shifted so the screen centre becomes the origin.
				if (mPos.x + mSize.x > Screen.width) mPos.x = Screen.width - mSize.x;
				if (mPos.y - mSize.y < 0f) mPos.y = mSize.y;
				
				mPos.x -= Screen.width * 0.5f;
				mPos.y -= Screen.height * 0.5f;
				mPos.z = -100f;
			}
		}
		else mTarget = 0f;
	}

	/// <summary>
	/// Does nothing when no instance is alive. Passing null text hides the tooltip.
	/// </summary>
	public static void ShowText (string tooltipText, bool showHero)
	{
		if (mInstance != null)
			mInstance.SetText(tooltipText, showHero);
	}
}
