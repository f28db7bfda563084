/*
 * Plays a ten-frame flipbook on this object's material, then moves the object down. ExplodeAnim is
 * a coroutine that sets the offset field for each tile and sends RendTex to the GameObject.
 * RendTex applies the offset and the tile size to the main texture. The coroutine waits
 * secondsPerFrame between tiles and, after the last tile, sets the local y to -10.
 */
using System.Collections;

using UnityEngine;

[System.Serializable]
public class ExploadAnim : UnityEngine.MonoBehaviour
{
	private float uvAnimationTileX;

	private float uvAnimationTileY;

	private float secondsPerFrame;

	private UnityEngine.Vector2 offset;

	private UnityEngine.Vector2 size;

	/// <summary>
	/// The sheet holds 5 columns by 2 rows of tiles; secondsPerFrame is the wait in seconds
	/// between tiles.
	/// </summary>
	public ExploadAnim()
	{
		uvAnimationTileX = 5.0f;
		uvAnimationTileY = 2.0f;
		secondsPerFrame = 0.075f;
	}

	public new virtual void Start()
	{
	}

	public new virtual void Update()
	{
	}

	public virtual System.Collections.IEnumerator ExplodeAnim()
	{
		// Each tile covers a fifth of the width and half of the height, 0.2 by 0.5 in UV units.
		size = new UnityEngine.Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
		// The top row (v offset 0.5) plays first, left to right in steps of 0.2, then the bottom
		// row (v offset 0). Ten tiles at 0.075 s each take about 0.75 s.
		offset = new UnityEngine.Vector2(0.0f, 0.5f);
		// The offset has to be set before this message, because RendTex reads the field at
		// delivery. DontRequireReceiver means a GameObject with no RendTex handler raises no
		// error.
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.2f, 0.5f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.4f, 0.5f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.6f, 0.5f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.8f, 0.5f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.0f, 0.0f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.2f, 0.0f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.4f, 0.0f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.6f, 0.0f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);
		offset = new UnityEngine.Vector2(0.8f, 0.0f);
		SendMessage("RendTex", UnityEngine.SendMessageOptions.DontRequireReceiver);
		yield return new UnityEngine.WaitForSeconds(secondsPerFrame);

		UnityEngine.Vector3 position = transform.localPosition;
		position.y = -10;
		transform.localPosition = position;
	}

	public virtual void RendTex()
	{
		renderer.material.SetTextureOffset("_MainTex", offset);
		renderer.material.SetTextureScale("_MainTex", size);
	}
}
