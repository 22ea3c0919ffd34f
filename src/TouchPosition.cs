/*
 * Screen touch regions: nine positional areas plus Shoot and Zoom.
 */
using UnityEngine;

public enum TouchPosition
{
	Top,
	Middle,
	Bottom,
	TopLeft,
	TopRight,
	MiddleLeft,
	MiddleRight,
	BottomLeft,
	BottomRight,
    Shoot,
	Zoom,

}
