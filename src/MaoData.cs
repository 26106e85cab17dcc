/// <summary>
/// Pins a UIWidget to one side, corner or the whole of the screen by rewriting its four anchor
/// offsets. SetWidget picks a layout from maotype alone and builds each offset from the given width
/// and height plus the DIFF padding of ScreenData.Instance(). The two factories fill the per-side
/// value/type pairs but leave maotype at its enum default. Because SetWidget goes through
/// ScreenData.Instance(), the first call may build that singleton, and building it looks up a
/// UIRoot in the scene.
/// </summary>
public class MaoData
{
	public MaoType maotype;

	public int leftValue;

	public int leftType;

	public int rightValue;

	public int rightType;

	public int topValue;

	public int topType;

	public int bottomValue;

	public int bottomType;

	/// <summary>
	/// Sets left and top to type 0, value 0, and right and bottom to type 1, value 0. maotype is
	/// not set, so SetWidget on the result takes whichever branch matches the enum's default value.
	/// </summary>
	public static MaoData getFullScreenMaoData()
	{
		MaoData maoData = new MaoData();
		maoData.leftType = 0;
		maoData.leftValue = 0;
		maoData.rightType = 1;
		maoData.rightValue = 0;
		maoData.topType = 0;
		maoData.topValue = 0;
		maoData.bottomType = 1;
		maoData.bottomValue = 0;
		return maoData;
	}

	/// <summary>
	/// Matches the full-screen layout except that right and bottom use type 0 and carry the given
	/// width and height as values. Nothing checks the range, so zero or negative sizes pass
	/// straight through.
	/// </summary>
	public static MaoData getLeftTopMaoData(int width, int height)
	{
		MaoData maoData = new MaoData();
		maoData.leftType = 0;
		maoData.leftValue = 0;
		maoData.rightType = 0;
		maoData.rightValue = width;
		maoData.topType = 0;
		maoData.topValue = 0;
		maoData.bottomType = 0;
		maoData.bottomValue = height;
		return maoData;
	}

	/// <summary>
	/// Relative 0 ties an edge to the anchor target's left or bottom and relative 1 to its right or
	/// top; absolute is a pixel offset from that edge. Left and bottom subtract
	/// DIFF_LEFT/DIFF_BOTTOM while top and right add DIFF_TOP/DIFF_RIGHT, so a positive DIFF pushes
	/// that edge outward past the screen. A maotype with no branch leaves the widget unchanged.
	/// </summary>
	public void SetWidget(UIWidget widget, int width, int height, int diffX, int diffY)
	{
		// NORMAL stretches over all four edges, with each edge pushed out by its own DIFF.
		if (maotype == MaoType.NORMAL)
		{
			widget.topAnchor.absolute = ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.TOP_LEFT)
		{
			// Example with DIFF_TOP 180, DIFF_LEFT 320, width 200, height 100 and diffY 10: top is
			// 170 and bottom 70 from the top edge, and left is -320 and right -120 from the left
			// edge. This gives a 200x100 box moved 10 pixels down from the padded corner.
			widget.topAnchor.absolute = 0 - diffY + ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = 0 - height - diffY + ScreenData.Instance().DIFF_TOP;
			widget.bottomAnchor.relative = 1f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = width - ScreenData.Instance().DIFF_LEFT;
			widget.rightAnchor.relative = 0f;
		}
		else if (maotype == MaoType.TOP_RIGHT)
		{
			// Unlike TOP_LEFT, this case has no diffY term.
			widget.topAnchor.absolute = ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = 0 - height + ScreenData.Instance().DIFF_TOP;
			widget.bottomAnchor.relative = 1f;
			widget.leftAnchor.absolute = 0 - width + ScreenData.Instance().DIFF_RIGHT;
			widget.leftAnchor.relative = 1f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.BOTTOM_LEFT)
		{
			// The bottom corners measure height upward from the padded bottom edge, so top and
			// bottom always stay height apart.
			widget.topAnchor.absolute = height - ScreenData.Instance().DIFF_BOTTOM;
			widget.topAnchor.relative = 0f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = width - ScreenData.Instance().DIFF_LEFT;
			widget.rightAnchor.relative = 0f;
		}
		else if (maotype == MaoType.BOTTOM_RIGHT)
		{
			widget.topAnchor.absolute = height - ScreenData.Instance().DIFF_BOTTOM;
			widget.topAnchor.relative = 0f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = 0 - width + ScreenData.Instance().DIFF_RIGHT;
			widget.leftAnchor.relative = 1f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.TOP_FULL)
		{
			// Each *_FULL case spans one whole axis with DIFF padding and fixes the other axis to
			// width or height at one side.
			widget.topAnchor.absolute = ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = 0 - height + ScreenData.Instance().DIFF_TOP;
			widget.bottomAnchor.relative = 1f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.BOTTOM_FULL)
		{
			widget.topAnchor.absolute = height - ScreenData.Instance().DIFF_BOTTOM;
			widget.topAnchor.relative = 0f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.LEFT_FULL)
		{
			widget.topAnchor.absolute = ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = width - ScreenData.Instance().DIFF_LEFT;
			widget.rightAnchor.relative = 0f;
		}
		else if (maotype == MaoType.RIGHT_FULL)
		{
			widget.topAnchor.absolute = ScreenData.Instance().DIFF_TOP;
			widget.topAnchor.relative = 1f;
			widget.bottomAnchor.absolute = -ScreenData.Instance().DIFF_BOTTOM;
			widget.bottomAnchor.relative = 0f;
			widget.leftAnchor.absolute = 0 - width + ScreenData.Instance().DIFF_RIGHT;
			widget.leftAnchor.relative = 1f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
		else if (maotype == MaoType.LEFT)
		{
			// LEFT and RIGHT set only the horizontal anchors; top and bottom keep whatever offsets
			// the widget already had.
			UnityEngine.Debug.LogError("widget.name" + widget.name);
			widget.leftAnchor.absolute = -ScreenData.Instance().DIFF_LEFT;
			widget.leftAnchor.relative = 0f;
			widget.rightAnchor.absolute = width - ScreenData.Instance().DIFF_LEFT;
			widget.rightAnchor.relative = 0f;
		}
		else if (maotype == MaoType.RIGHT)
		{
			widget.leftAnchor.absolute = 0 - width + ScreenData.Instance().DIFF_RIGHT;
			widget.leftAnchor.relative = 1f;
			widget.rightAnchor.absolute = ScreenData.Instance().DIFF_RIGHT;
			widget.rightAnchor.relative = 1f;
		}
	}
}
