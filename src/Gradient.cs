/*
 * Recolors a UI graphic's vertices as a two-color gradient along the vertical or horizontal axis
 * whenever Unity rebuilds its mesh. ModifyMesh first scans the vertex stream for the extent along
 * the chosen axis, then rewrites each vertex color from its normalized position along that axis.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("UI/Effects/Gradient")]
public class Gradient : BaseMeshEffect
{
	[SerializeField]
	private Color32 StartColor = Color.white;					// Start color.

	[SerializeField]
	private Color32 EndColor = Color.black;						// End color.

	[SerializeField]
	public Type GradientType = Type.Vertical;					// Type of gradient.

	[SerializeField]
	[Range(-1.5f, 1.5f)]				
	public float Offset = 0;									// Offset of gradient.

	public override void ModifyMesh(VertexHelper helper)
	{
		// Returning on an empty mesh also keeps the vertexList[0] reads below in range.
		if (!IsActive() || helper.currentVertCount == 0)
		{
			return;
		}
		
		var vertexList = new System.Collections.Generic.List<UIVertex>();
		helper.GetUIVertexStream(vertexList);

		int count = vertexList.Count;
		switch (GradientType)
		{
			case Type.Vertical:
				float bottomY = vertexList[0].position.y;
				float topY = vertexList[0].position.y;
				float currentY = 0;
													
				// Both bounds start at element 0, so this scan only needs the remaining elements.
				for (int i = count - 1; i >= 1; i--)
				{
					currentY = vertexList[i].position.y;
					if (currentY > topY)
						topY = currentY;
					else if (currentY < bottomY)
						bottomY = currentY;
				}

				float vy = 1f / (topY - bottomY);
				
				var vertexVertical = new UIVertex();
				for (int i = 0; i < helper.currentVertCount; i++)
				{
					helper.PopulateUIVertex(ref vertexVertical, i);
					// For bottomY 0, topY 100, y 75 and Offset 0.25, t is 0.75 - 0.25 = 0.5, an
					// even mix. Color32.Lerp clamps t, so with Offset 0 the bottom gets EndColor
					// and the top gets StartColor.
					vertexVertical.color = Color32.Lerp(EndColor, StartColor, (vertexVertical.position.y - bottomY) * vy - Offset);
					helper.SetUIVertex(vertexVertical, i);
				}
			break;

			case Type.Horizontal:

				float bottomX = vertexList[0].position.x;
				float topX = vertexList[0].position.x;
				float currentX = 0;
													
				for (int i = count - 1; i >= 1; i--)
				{
					currentX = vertexList[i].position.x;
					if (currentX > topX)
						topX = currentX;
					else if (currentX < bottomX)
						bottomX = currentX;
				}

				float k = 1f / (topX - bottomX);
				
				var vertexHorizontal = new UIVertex();
				for (int i = 0; i < helper.currentVertCount; i++)
				{
					helper.PopulateUIVertex(ref vertexHorizontal, i);
					vertexHorizontal.color = Color32.Lerp(EndColor, StartColor, (vertexHorizontal.position.x - bottomX) * k - Offset);
					helper.SetUIVertex(vertexHorizontal, i);
				}
			break;
		}
	}
            
	public enum Type 
	{
		Vertical, 
		Horizontal
	}
}
