/*
 * Moves a background layer with the camera for a parallax effect and recycles its tiles as the
 * camera travels. The tiles in ArrayTransf_GO form a ring whose ends are tracked by LeftIndex and
 * RightIndex. When the camera nears one end, the tile at the other end jumps past it with a random
 * sprite.
 */
using UnityEngine;

public class myBackgroundScrollingParallax : MonoBehaviour
{
	public float ParallaxSpeed;
	public float LastCameraX;
	public float deltaX;
	public float BG_Size;
	public float Yoffset;
	public int LeftIndex;
	public int RightIndex;
	public int LastRight;
	public int LastLeft;
	public Transform Transf_MainCamera;
	public Sprite[] ArraySprites;
	public Transform[] ArrayTransf_GO;

	private void Start()
	{
		LeftIndex = 0;
		// Assumes the tiles start ordered left to right in the array.
		RightIndex = ArrayTransf_GO.Length - 1;
		LastCameraX = Transf_MainCamera.position.x;
	}

	private void LateUpdate()
	{
		deltaX = Transf_MainCamera.position.x - LastCameraX;
		// With ParallaxSpeed 0.5, a camera step of 2 moves the layer 1, so it seems to drift back
		// at half speed.
		transform.position += Vector3.right * (deltaX * ParallaxSpeed);
		LastCameraX = Transf_MainCamera.position.x;
		if (Transf_MainCamera.position.x < ArrayTransf_GO[LeftIndex].position.x + 3f)
		{
			ScrollLeft();
		}
		else if (Transf_MainCamera.position.x > ArrayTransf_GO[RightIndex].position.x - 3f)
		{
			ScrollRight();
		}
	}

	public void ScrollLeft()
	{
		ArrayTransf_GO[RightIndex].GetComponent<SpriteRenderer>().sprite = ArraySprites[UnityEngine.Random.Range(0, ArraySprites.Length)];
		LastRight = RightIndex;
		// The y works out to minus Yoffset, since the vector's y is zero; with 3 tiles, tile 2
		// moves left of tile 0 and the ends become 2 and 1.
		ArrayTransf_GO[RightIndex].position = new Vector3((Vector3.right * (ArrayTransf_GO[LeftIndex].position.x - BG_Size)).x, (Vector3.right * (ArrayTransf_GO[LeftIndex].position.x - BG_Size)).y - Yoffset);
		LeftIndex = RightIndex;
		RightIndex--;
		if (RightIndex < 0)
		{
			RightIndex = ArrayTransf_GO.Length - 1;
		}
	}

	public void ScrollRight()
	{
		ArrayTransf_GO[LeftIndex].GetComponent<SpriteRenderer>().sprite = ArraySprites[UnityEngine.Random.Range(0, ArraySprites.Length)];
		LastLeft = LeftIndex;
		ArrayTransf_GO[LeftIndex].position = new Vector3((Vector3.right * (ArrayTransf_GO[RightIndex].position.x + BG_Size)).x, (Vector3.right * (ArrayTransf_GO[RightIndex].position.x + BG_Size)).y - Yoffset);
		RightIndex = LeftIndex;
		LeftIndex++;
		if (LeftIndex == ArrayTransf_GO.Length)
		{
			LeftIndex = 0;
		}
	}
}
