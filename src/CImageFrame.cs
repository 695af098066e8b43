/*
 * Widget that draws a texture into its area. EImageSizeMode chooses which part of the texture, in
 * 0–1 texture coordinates, is mapped onto the area. The static SizeArea computes that source rect.
 * The minimum area is the texture's scaled pixel size, or zero with no texture. Drawing tints with
 * half the widget color.
 */
using UnityEngine;

public class CImageFrame : CWidget
{
    public Texture image;
    public EImageSizeMode m_sizeMode = EImageSizeMode.ZoomIn;
    public bool m_enableMouseOuver;

    private Vector2 m_TextureSize;
    private Rect rect;

    public override Vector2 MinimumArea()
    {
        if (image == null)
        {
            return Vector2.zero;
        }
        m_size.x = image.width * ScaleX;
        m_size.y = image.height * ScaleY;
        return m_size;
    }

    public override bool MouseOverCondition(Vector2 position)
    {
        return m_enableMouseOuver;
    }

    public override void DrawMe(ref Rect area, ref Rect maskArea)
    {
        if (image != null)
        {
            m_TextureSize.x = image.width;
            m_TextureSize.y = image.height;
        }

		// Runs before the null check, so with no image it uses the last stored texture size.
		SizeArea(m_sizeMode, ref m_TextureSize, ref area, ref rect);

        if (image == null)
            return;

        Graphics.DrawTexture(area, image, rect, 0, 0, 0, 0, m_color / 2f);
    }

	public static void SizeArea(EImageSizeMode sizeMode, ref Vector2 imageSize, ref Rect freeArea, ref Rect rect)
	{
		// Both proportions are width divided by height.
		float fRectProportion = imageSize.x / imageSize.y;
		float fAreaProportion = freeArea.width / freeArea.height;

		switch (sizeMode)
		{
			case EImageSizeMode.ZoomIn:
				if (fRectProportion > fAreaProportion)
				{
					// ZoomIn crops: an image wider than the area maps only its central part.
					// Example: a 2:1 image in a 1:1 area gives width 0.5 and x 0.25.
					rect.width = fAreaProportion / fRectProportion;
					rect.height = 1;
				}
				else
				{
					rect.width = 1;
					rect.height = fRectProportion / fAreaProportion;
				}
				break;

			case EImageSizeMode.ZoomOut:
				if (fRectProportion > fAreaProportion)
				{
					rect.width = 1;
					// ZoomOut maps a range larger than the texture: a 2:1 image in a 1:1 area
					// gives height 2 and y -0.5.
					rect.height = fRectProportion / fAreaProportion;
				}
				else
				{
					rect.width = fAreaProportion / fRectProportion;
					rect.height = 1;
				}
				break;

			case EImageSizeMode.Stretch:
				rect.width = 1;
				rect.height = 1;
				break;
			case EImageSizeMode.Normal:
			case EImageSizeMode.Center:
				// Ratio of image pixels to area pixels: a 100-pixel-wide image in a 200-wide area
				// gives 0.5.
				rect.width = imageSize.x / freeArea.width;
				rect.height = imageSize.y / freeArea.height;
				break;
		}

		switch (sizeMode)
		{
			case EImageSizeMode.ZoomIn:
			case EImageSizeMode.ZoomOut:
			case EImageSizeMode.Center:
				rect.x = (1 - rect.width) / 2;
				rect.y = (1 - rect.height) / 2;
				break;
			case EImageSizeMode.Normal:
			case EImageSizeMode.Stretch:
				rect.x = 0;
				rect.y = 0;
				break;
		}
	}

}
