public partial class AnimationSprites : UnityEngine.MonoBehaviour {
	/// <summary>
	/// GameHost's SlotMachineScene adds this component without setting these, so they stay zero.
	/// </summary>
	public int uvAnimationTileX;
	public int uvAnimationTileY;
	public float framesPerSecond;
}
