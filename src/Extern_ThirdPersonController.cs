/// <summary>
/// Touch-control regions for a third-person controller, plus delegate signatures for its movement,
/// combat, evade and swim events, each taking a single bool, string or float, or no argument.
/// </summary>
public enum TouchPosition
{
	navigation,
	aiming,
	fire1,
	fire2,
	weaponChange,
	combatMode,
	sneakMode,
	RunSprintWalk,
	knifeThrow
}

public delegate void BalanceDelegate(bool b);

public delegate void ClimbDelegate(string s);

public delegate void CombatDelegate();

public delegate void EvadeDelegate(string s);

public delegate void EvadeSwitchDelegate(bool b);

public delegate void JumpDelegate();

public delegate void MeleeDelegate(string s);

public delegate void MotionSendSpeedDelegate(float f);

public delegate void PhysDelegate(string s);

public delegate void SneakDelegate(bool b);

public delegate void SwimDelegate();
