[System.Serializable]
public partial class AnimationSprites : UnityEngine.MonoBehaviour {
	public AnimationSprites () {
		uvAnimationTileX = 4;
		uvAnimationTileY = 1;
		framesPerSecond = 10.0F;
	}
	public virtual void  Update (){
	    // Calculate index
	    var index = (int)(UnityEngine.Time.time * framesPerSecond);
	    // The frame loops forever from scene start, with no trigger.
	    index = index % (uvAnimationTileX * uvAnimationTileY);
	    
	    // size of every tile
	    var size = new UnityEngine.Vector2 (1.0F / uvAnimationTileX, 1.0F / uvAnimationTileY);
	    
	    // split into horizontal and vertical index
	    var uIndex = index % uvAnimationTileX;
	    var vIndex = index / uvAnimationTileX;
	    
	    // build offset
	    // v coordinate is the bottom of the image in opengl so we need to invert.
	    var offset = new UnityEngine.Vector2 (uIndex * size.x, 1.0F - size.y - vIndex * size.y);
	    
	    this.renderer.material.SetTextureOffset("_MainTex", offset);
	    this.renderer.material.SetTextureScale("_MainTex", size);
	}
	public virtual void  Main (){
	}
}
