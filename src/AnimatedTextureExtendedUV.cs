using UnityEngine;

public class AnimatedTextureExtendedUV : MonoBehaviour
{
	public int colCount = 4;
	public int rowCount = 4;
	
	public int rowNumber = 0; //Zero Indexed
	public int colNumber = 0; //Zero Indexed
	
	public int totalCells = 4;
	public int fps = 10;

	Vector2 offset;
	
	void Update ()
	{
		SetSpriteAnimation(colCount,rowCount,rowNumber,colNumber,totalCells,fps);
	}
	
	void SetSpriteAnimation(int colCount ,int rowCount ,int rowNumber ,int colNumber,int totalCells,int fps)
	{
		// Calculate index
		int index  = (int)(Time.time * fps);
		// Repeat when exhausting all cells
		index = index % totalCells;
		
		// Size of every cell
		float sizeX = 1.0f / colCount;
		float sizeY = 1.0f / rowCount;
		var size = new Vector2(sizeX,sizeY);

		// split into horizontal and vertical index
		var uIndex = index  % colCount;
		var vIndex = index  / colCount;
		
		// build offset
		// v coordinate is the bottom of the image in opengl so we need to invert.
		float offsetX = (uIndex + colNumber)   * size.x;
		// With 4x4 cells and cell 3: uIndex 3 and vIndex 0, so the offset is (0.75, 0.75). That is
		// the top-right cell.
		float offsetY = (1.0f - size.y) - (vIndex + rowNumber) * size.y;
		var offset = new Vector2(offsetX,offsetY);
		GetComponent<Renderer>().material.mainTextureScale = size;
		GetComponent<Renderer>().material.mainTextureOffset = offset;
	}
}
