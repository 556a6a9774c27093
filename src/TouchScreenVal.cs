using UnityEngine;

/// <summary>
/// A touch area given in screen fractions: draws its texture and reports how far the pointer has
/// been dragged inside it.
/// </summary>
[System.Serializable]
public class TouchScreenVal {

	public Rect area;
	public Texture texture;

	bool dragging;
	Vector2 lastPosition;

	Rect PixelArea () {
		return new Rect(area.x * Screen.width, area.y * Screen.height, area.width * Screen.width, area.height * Screen.height);
	}

	public void Draw () {
		GUI.DrawTexture(PixelArea(), texture);
	}

	/// <summary>
	/// The pointer's movement in GUI pixels (y down) since the last call while mouse button 0 is held
	/// inside the area (a unit vector when normalized), else zero.
	/// </summary>
	public Vector2 OnDragDirection (bool normalized) {
		Vector2 pointer = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if (!Input.GetMouseButton(0) || !PixelArea().Contains(pointer)) {
			dragging = false;
			return Vector2.zero;
		}
		Vector2 move = dragging ? pointer - lastPosition : Vector2.zero;
		dragging = true;
		lastPosition = pointer;
		return normalized ? move.normalized : move;
	}
}
