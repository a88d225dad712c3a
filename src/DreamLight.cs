/*
 * Tints the attached Light by a stage counter, Dream, which rises by one each time
 * MasterSpawnScript.nextDreamLight is raised and returns to zero when TryAgainScript.DreamColour
 * is raised. Each stage above zero pairs two colors with a period, and the light fades between
 * them and back continuously. Later stages use shorter periods. Both flags are cleared once
 * consumed.
 */
using System;
using UnityEngine;

[Serializable]
public class DreamLight : MonoBehaviour {
	
	/// <summary>
	/// Public, so the inspector can set a starting stage; a negative value matches no branch and
	/// leaves the color unchanged.
	/// </summary>
	public int Dream;
	
	public virtual void Update()
	{
		
		// Checked before the color branches, so a new stage's colors apply on the same frame.
		if(MasterSpawnScript.nextDreamLight)
		{
			this.Dream = (this.Dream + 1);
			MasterSpawnScript.nextDreamLight = false;
		}
		
		// Stage 0 sets nothing, so the light keeps the color it last had, including the previous
		// stage's tint after a reset.
		if(this.Dream == 0)
		{
			//light0
			
		}
		
		// Stages 1 to 3 share the same yellow-to-white fade and 10-second period, so advancing
		// among them looks identical.
		if(this.Dream == 1)
		{
			//light1
			float dur = 10.0f;
			Color from = Color.yellow;
			Color to = Color.white;
			// PingPong climbs from 0 to dur and falls back, and dividing by dur gives 0 to 1. With
			// dur 10 and Time.time 13, PingPong is 7, so perc is 0.7, mostly white. Because the
			// phase comes from Time.time, a stage change keeps the current phase rather than
			// restarting the fade.
			float perc = Mathf.PingPong(Time.time , dur) / dur;
			GetComponent<Light>().color = Color.Lerp(from , to , perc);
			
		}
		
		if(this.Dream == 2)
		{
			//light2
			float dur2 = 10.0f;
			Color from2 = Color.yellow;
			Color to2 = Color.white;
			float perc2 = Mathf.PingPong(Time.time , dur2) / dur2;
			GetComponent<Light>().color = Color.Lerp(from2 , to2 , perc2);
			
		}
		
		if(this.Dream == 3)
		{
			//light3
			float dur3 = 10.0f;
			Color from3 = Color.yellow;
			Color to3 = Color.white;
			float perc3 = Mathf.PingPong(Time.time , dur3) / dur3;
			GetComponent<Light>().color = Color.Lerp(from3 , to3 , perc3);
			
		}
		
		if(this.Dream == 4)
		{
			//light4
			float dur4 = 10.0f;
			Color first = Color.green;
			Color sec = Color.white;
			float perc4 = Mathf.PingPong(Time.time , dur4) / dur4;
			GetComponent<Light>().color = Color.Lerp(first , sec , perc4);
			
		}
		
		if(this.Dream == 5)
		{
			//light5
			float dur5 = 10.0f;
			Color first2 = Color.green;
			Color sec2 = Color.white;
			float perc5 = Mathf.PingPong(Time.time , dur5) / dur5;
			GetComponent<Light>().color = Color.Lerp(first2 , sec2 , perc5);
			
		}
		
		if(this.Dream == 6)
		{
			//light6
			float dur6 = 10.0f;
			Color first3 = Color.green;
			Color sec3 = Color.yellow;
			float perc6 = Mathf.PingPong(Time.time , dur6) / dur6;
			GetComponent<Light>().color = Color.Lerp(first3 , sec3 , perc6);
			
		}
		
		if(this.Dream == 7)
		{
			//light7
			float dur7 = 10.0f;
			Color first4 = Color.green;
			Color sec4 = Color.blue;
			float perc7 = Mathf.PingPong(Time.time , dur7) / dur7;
			GetComponent<Light>().color = Color.Lerp(first4 , sec4 , perc7);
			
		}
		
		if(this.Dream == 8)
		{
			//light8
			float dur8 = 9.0f;
			Color first8 = Color.green;
			Color sec8 = Color.blue;
			float perc8 = Mathf.PingPong(Time.time , dur8) / dur8;
			GetComponent<Light>().color = Color.Lerp(first8 , sec8 , perc8);
			
		}
		
		if(this.Dream == 9)
		{
			//light9
			float dur9 = 8.0f;
			Color first9 = Color.red;
			Color sec9 = Color.blue;
			float perc9 = Mathf.PingPong(Time.time , dur9) / dur9;
			GetComponent<Light>().color = Color.Lerp(first9 , sec9 , perc9);
			
		}
		
		if(this.Dream == 10)
		{
			//light10
			float dur10 = 8.0f;
			Color first10 = Color.green;
			Color sec10 = Color.blue;
			float perc10 = Mathf.PingPong(Time.time , dur10) / dur10;
			GetComponent<Light>().color = Color.Lerp(first10 , sec10 , perc10);
			
		}
		
		if(this.Dream == 11)
		{
			//light11
			float dur11 = 8.0f;
			Color first11 = Color.green;
			Color sec11 = Color.blue;
			float perc11 = Mathf.PingPong(Time.time , dur11) / dur11;
			GetComponent<Light>().color = Color.Lerp(first11 , sec11 , perc11);
			
		}
		
		if(this.Dream == 12)
		{
			//light12
			float dur12 = 7.0f;
			Color first12 = Color.green;
			Color sec12 = Color.blue;
			float perc12 = Mathf.PingPong(Time.time , dur12) / dur12;
			GetComponent<Light>().color = Color.Lerp(first12 , sec12 , perc12);
			
		}
		
		if(this.Dream == 13)
		{
			//light13
			float dur13 = 7.0f;
			Color first13 = Color.green;
			Color sec13 = Color.blue;
			float perc13 = Mathf.PingPong(Time.time , dur13) / dur13;
			GetComponent<Light>().color = Color.Lerp(first13 , sec13 , perc13);
			
		}
		
		if(this.Dream == 14)
		{
			//light14
			float dur14 = 6.0f;
			Color first14 = Color.red;
			Color sec14 = Color.blue;
			float perc14 = Mathf.PingPong(Time.time , dur14) / dur14;
			GetComponent<Light>().color = Color.Lerp(first14 , sec14 , perc14);
			
		}
		
		if(this.Dream == 15)
		{
			//light15
			float dur15 = 6.0f;
			Color first15 = Color.red;
			Color sec15 = Color.yellow;
			float perc15 = Mathf.PingPong(Time.time , dur15) / dur15;
			GetComponent<Light>().color = Color.Lerp(first15 , sec15 , perc15);
			
		}
		
		if(this.Dream == 16)
		{
			//light16
			float dur16 = 6.0f;
			Color first16 = Color.red;
			Color sec16 = Color.blue;
			float perc16 = Mathf.PingPong(Time.time , dur16) / dur16;
			GetComponent<Light>().color = Color.Lerp(first16 , sec16 , perc16);
			
		}
		
		// The >= catches every stage past 16, so the 4-second red-blue cycle (8 seconds out and
		// back) is the last visible change while Dream keeps counting.
		if(this.Dream >= 17)
		{
			//light17
			float dur17 = 4.0f;
			Color first17 = Color.red;
			Color sec17 = Color.blue;
			float perc17 = Mathf.PingPong(Time.time , dur17) / dur17;
			GetComponent<Light>().color = Color.Lerp(first17 , sec17 , perc17);
			
		}
		
		// Checked after the color is set, so a reset shows on the next frame. If both flags rise
		// on one frame, the incremented stage is drawn once and then replaced by zero.
		if(TryAgainScript.DreamColour)
		{
			Dream = 0;
			TryAgainScript.DreamColour = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
