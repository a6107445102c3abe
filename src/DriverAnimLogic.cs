/*
 * Chooses the rider's animation each frame from one-shot flags and the player's steering input.
 * Start picks the input axis from the parent CarScript's playerid. Update falls back to XInput
 * when that axis reads exactly 0, then handles win, lose, fall, knock, shunt and boost in that
 * priority, each guarded against cutting off more important clips, before leaning left, right or
 * idle.
 */
using System;
using System.Runtime;
using Boo.Lang;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class DriverAnimLogic : MonoBehaviour
{
	public string joyread;
	public int playboost;
	public int playwin;
	public int playlose;
	public int playknock;
	public int playshunt;
	public int playfall;
	/// <summary>
	/// When 1, Update returns at once and no clip changes.
	/// </summary>
	public int noplay;
	public string playername;
	public int pid;
	
	public DriverAnimLogic()
	{
	}
	
	public virtual void Start()
	{
		animation.CrossFade("Idle");
		// Without a CarScript on the parent, pid keeps its value and joyread is not assigned.
		if ((CarScript)transform.parent.GetComponent(typeof(CarScript)) != null)
		{
			pid = ((CarScript)transform.parent.GetComponent(typeof(CarScript))).playerid;
			if (pid == 0)
			{
				joyread = "Horizontal";
			}
			if (pid == 1)
			{
				joyread = "Horizontal2";
			}
			if (pid == 2)
			{
				joyread = "Horizontal3";
			}
			if (pid == 3)
			{
				joyread = "Horizontal4";
			}
		}
	}
	
	public virtual void Update()
	{
		if (noplay == 1)
		{
			return;
		}
		float h = Input.GetAxisRaw(joyread);
		if (h == 0 && pid == 0)
		{
			h = XInput.h1;
		}
		if (h == 0 && pid == 1)
		{
			h = XInput.h2;
		}
		if (h == 0 && pid == 2)
		{
			h = XInput.h3;
		}
		if (h == 0 && pid == 3)
		{
			h = XInput.h4;
		}
		// Every flag except playfall is cleared once read, so each triggers a single crossfade;
		// playfall keeps replaying ANIM_fall until set back to 0.
		if (playwin == 1)
		{
			playwin = 0;
			animation.CrossFade("ANIM_win");
		}
		else
		{
			if (playlose == 1)
			{
				playlose = 0;
				animation.CrossFade("ANIM_lose");
			}
			else
			{
				if (playfall == 1)
				{
					if (!animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose"))
					{
						animation.Play("ANIM_fall");
					}
				}
				else
				{
					if (playknock == 1)
					{
						playknock = 0;
						if (!animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_shunt") && !animation.IsPlaying("ANIM_fall"))
						{
							animation.CrossFade("ANIM_knock");
						}
					}
					else
					{
						if (playshunt == 1)
						{
							playshunt = 0;
							if (!animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_knock") && !animation.IsPlaying("ANIM_fall"))
							{
								animation.CrossFade("ANIM_shunt");
							}
						}
						else
						{
							if (playboost == 1)
							{
								playboost = 0;
								if (!animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_knock") && !animation.IsPlaying("ANIM_shunt") && !animation.IsPlaying("ANIM_fall"))
								{
									animation.CrossFade("ANIM_boost");
								}
							}
							else
							{
								// Steering beyond ±0.5 leans the rider; the 1-second crossfade
								// smooths switches between turn and idle poses, and none of the
								// three interrupts an action clip.
								if (h < -0.5f)
								{
									if (!animation.IsPlaying("ANIM_boost") && !animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_knock") && !animation.IsPlaying("ANIM_shunt") && !animation.IsPlaying("ANIM_fall"))
									{
										animation.CrossFade("TurnLeft", 1);
									}
								}
								else
								{
									if (h > 0.5f)
									{
										if (!animation.IsPlaying("ANIM_boost") && !animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_knock") && !animation.IsPlaying("ANIM_shunt") && !animation.IsPlaying("ANIM_fall"))
										{
											animation.CrossFade("TurnRight", 1);
										}
									}
									else
									{
										if (!animation.IsPlaying("ANIM_boost") && !animation.IsPlaying("ANIM_win") && !animation.IsPlaying("ANIM_lose") && !animation.IsPlaying("ANIM_knock") && !animation.IsPlaying("ANIM_shunt") && !animation.IsPlaying("ANIM_fall"))
										{
											animation.CrossFade("Idle", 1);
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
