/// <summary>
/// How an image is fitted into its bounds.
/// </summary>
public enum EImageSizeMode
{
	Normal,		// Do not resize.
	ZoomIn,		// Zoom in so that the image fills the entire width.
	ZoomOut,	// Zoom out so the whole image is visible.
	Stretch,	// Stretch to fill all available space.
	Center		// Center image.
}
