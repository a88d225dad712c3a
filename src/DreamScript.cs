/*
 * Fades and spins the attached object in steps driven by a shared stage counter. Each frame,
 * Update first checks MasterSpawnScript.nextDream; if it is set, Update raises the static Dream by
 * one and clears the flag, so one signal produces one step however many objects carry this script.
 * It then picks the block matching the current Dream value, writes that stage's alpha into the
 * renderer's material colour, and rotates the transform about its local forward axis and, at some
 * stages, its right axis. Because Dream is static, every instance shows the same stage, and the
 * value lasts across scene loads until GameQuit resets it.
 */
using UnityEngine;

[System.Serializable]
public class DreamScript : MonoBehaviour 
{

	/// <summary>
	/// Shared stage counter read by every instance. At 0 the object is fully transparent and does
	/// not spin, and every value from 31 up uses the final stage. Nothing in this class lowers it.
	/// </summary>
	public static int Dream = 0;
		
	public GameObject DreamObject;
	
	/// <summary>
	/// The increment comes before the stage checks, so the new stage is drawn in the same frame the
	/// signal arrives.
	/// </summary>
	public void Update () 
	{
		// The first instance to run Update in a frame consumes the flag, so the other instances
		// only see the raised Dream and do not add a second increment.
		if (MasterSpawnScript.nextDream)
		{
			DreamScript.Dream = DreamScript.Dream + 1;
			print ("we have incremented the dream");
			MasterSpawnScript.nextDream = false;
		}
		
		// These start unassigned, and each branch assigns them before use, so stages without a
		// right-axis turn never touch rightSpin.
		float alpha;
		float forwardSpin;
		float rightSpin;
		// Stage 0 only sets alpha to zero and does not rotate, so the object stays invisible at
		// its last orientation. A negative Dream matches no branch and leaves both colour and
		// rotation unchanged.
		if (DreamScript.Dream == 0)
		{
			alpha = 0;
			// Color is a struct, so the colour is copied out, its alpha is changed, and the whole
			// value is written back. Assigning to material.color.a directly would not compile.
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
		}
		// Stages 1 to 22 raise alpha by 0.02 per stage, from 0.02 here to 0.44 at stage 22. Their
		// forward spin in degrees per second equals the stage number.
		if (DreamScript.Dream == 1)
		{
			alpha = 0.02f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			// Rotate takes Euler angles in degrees, so scaling by deltaTime turns the factor into
			// a per-second rate. At 60 frames per second deltaTime is about 0.0167, so this stage
			// turns about 0.0167 degrees per frame, or 1 degree per second.
			forwardSpin = (Time.deltaTime * 1);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		// Stage 2 is the first to add a turn about the local right axis, at half the forward rate.
		// The two Rotate calls apply in sequence, so the second turn uses the right axis as it
		// stands after the forward turn.
		if (DreamScript.Dream == 2)
		{
			alpha = 0.04f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 2);
			rightSpin = (Time.deltaTime * 1);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 3)
		{
			alpha = 0.06f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 3);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 4)
		{
			alpha = 0.08f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 4);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		// Right-axis turns occur only at stages 2, 5, 10, 14, 17, 21, 24 and 28. Here both axes
		// turn at 5 degrees per second.
		if (DreamScript.Dream == 5)
		{
			alpha = 0.1f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 5);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			rightSpin = (Time.deltaTime * 5);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 6)
		{
			alpha = 0.12f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 6);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 7)
		{
			alpha = 0.14f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 7);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 8)
		{
			alpha = 0.16f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 8);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 9)
		{
			alpha = 0.18f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 9);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		// At stage 10 the object turns 10 degrees per second forward and 8 about its right axis,
		// at alpha 0.2.
		if (DreamScript.Dream == 10)
		{
			alpha = 0.2f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 10);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			rightSpin = (Time.deltaTime * 8);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 11)
		{
			alpha = 0.22f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 11);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 12)
		{
			alpha = 0.24f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 12);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 13)
		{
			alpha = 0.26f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 13);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 14)
		{
			alpha = 0.28f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 14);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			// Stages 14 and 17 both use a right-axis rate of 12 degrees per second, while their
			// forward rates still match the stage number.
			rightSpin = (Time.deltaTime * 12);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 15)
		{
			alpha = 0.3f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 15);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 16)
		{
			alpha = 0.32f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 16);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 17)
		{
			alpha = 0.34f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 17);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			rightSpin = (Time.deltaTime * 12);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 18)
		{
			alpha = 0.36f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 18);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 19)
		{
			alpha = 0.38f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 19);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 20)
		{
			alpha = 0.4f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 20);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 21)
		{
			alpha = 0.42f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 21);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			rightSpin = (Time.deltaTime * 20);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 22)
		{
			alpha = 0.44f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 22);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		// From stage 23, alpha starts again at 0.32, the value used at stage 16, and climbs by
		// 0.02 per stage to 0.46 at stage 30. Forward spin keeps rising with the stage number.
		if (DreamScript.Dream == 23)
		{
			alpha = 0.32f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 23);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 24)
		{
			alpha = 0.34f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 24);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			// Stages 24 and 28 turn about both axes at a rate equal to the stage number.
			rightSpin = (Time.deltaTime * 24);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 25)
		{
			alpha = 0.36f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 25);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 26)
		{
			alpha = 0.38f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 26);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 27)
		{
			alpha = 0.4f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 27);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 28)
		{
			alpha = 0.42f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 28);
			base.transform.Rotate(Vector3.forward * forwardSpin);
			rightSpin = (Time.deltaTime * 28);
			base.transform.Rotate(Vector3.right * rightSpin);
		}
		if (DreamScript.Dream == 29)
		{
			alpha = 0.44f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 29);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		if (DreamScript.Dream == 30)
		{
			alpha = 0.46f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 30);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}
		// Every stage from 31 upward has the same look: alpha 0.5 and a forward spin of 35 degrees
		// per second with no right-axis turn. Further increments change nothing visible.
		if (DreamScript.Dream >= 31)
		{
			alpha = 0.5f;
			Color fadedColor = base.GetComponent<Renderer>().material.color;
			fadedColor.a = alpha;
			base.GetComponent<Renderer>().material.color = fadedColor;
			forwardSpin = (Time.deltaTime * 35);
			base.transform.Rotate(Vector3.forward * forwardSpin);
		}

	}

}
