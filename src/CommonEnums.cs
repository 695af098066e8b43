/// <summary>
/// Shared enums; EAnchor mixes vertical members (0 to 20, step 5) and horizontal ones (0 to 640,
/// step 160) in one type.
/// </summary>
public enum EAnchor
{
	//Anchor Y
	Top = 0,
	TopMiddle = 5,
	VerticalCenter = 10,
	BottomMiddle = 15,
	Bottom = 20,
	
	//Anchor X
	Left = 0,
	LeftMiddle = 160,
	HorizintalCenter = 320,
	RightMiddle = 480,
	Right = 640
}

public enum EAttachmentPosition
{
	//
	//	Monster
	//
	HEAD,
	LFT_ARM_01,
	RGT_ARM_01,
	LFT_ARM_02,
	RGT_ARM_02,
	LFT_ARM_03,
	RGT_ARM_03,
	BACK_02,
	HIPS,
	LFT_LEG_01,
	RGT_LEG_01,
	LFT_LEG_02,
	RGT_LEG_02,
	LFT_LEG_04,
	RGT_LEG_04,
	None,
	JAW,
	BELLY,
	BACK_01
}

public enum EAutoAimMode
{
	NONE, 
	CLOSEST_TARGET,
	FARTHEST_TARGET
}

public enum EDirection
{
	DOWN,
	FORWARD
}
