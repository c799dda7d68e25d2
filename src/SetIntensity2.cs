/*
 * The first instance whose Start runs becomes the static instance, and later copies remove this
 * component. setIntensity forwards to the sibling CircuitFlowCreator.
 */
using UnityEngine;

public class SetIntensity2 : MonoBehaviour
{

	private static SetIntensity2 instance;

	private CircuitFlowCreator circuit;

	// Use this for initialization
	void Start () {
		if(instance == null)
        {
			instance = this;
        } else if(instance != this)
        {
			Destroy(this);
        }

		circuit = GetComponent<CircuitFlowCreator>();
	}
	
	public void setIntensity(float i)
    {
		this.circuit.setIntensity(i);
    }

	/// <summary>
	/// Returns null until a Start has run; PlugScript checks for that before passing R2's current
	/// I1.
	/// </summary>
	public static SetIntensity2 getInstance()
    {
		return instance;
    }
}
