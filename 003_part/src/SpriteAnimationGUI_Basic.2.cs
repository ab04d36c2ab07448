public partial class SpriteAnimationGUI_Basic : UnityEngine.MonoBehaviour {
	/// <summary>
	/// SlotMachineScene fills sprite from Resources "Animation/sprite", DisplayCord and colCount
	/// 16, leaving rowCount and framePerSeconds zero.
	/// </summary>
	public UnityEngine.Texture2D sprite;
	public UnityEngine.Rect DisplayCord;
	public int rowCount;
	public int colCount;
	public int framePerSeconds;
	/// <summary>
	/// Only the host's "animate" action sets this true.
	/// </summary>
	public bool Anim;

	private int totalcell;
	private float width;
	private float height;
	private int index;
	private float timer;
	private UnityEngine.Vector2 size;
	private UnityEngine.Vector2 offset;
	private UnityEngine.Vector2 scaleFactor;
}
