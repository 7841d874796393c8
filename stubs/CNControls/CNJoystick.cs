// Stand-in for the CN touch controls library's joystick: its drag radius.
public class CNJoystick : CNAbstractController
{
	public float _dragRadius = 1f;
}
