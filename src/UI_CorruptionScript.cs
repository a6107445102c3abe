/*
 * Animates a glitch effect on a renderer: a horizontal wipe in or out driven by trans, plus
 * chromatic and vertical-sync shader values written to its material every frame. Start records the
 * original scale, which the show wipe grows back to. Update then runs the wipe state, advances two
 * timers and writes _Chrom and _vsync.
 */
using UnityEngine;

[System.Serializable]
public class UI_CorruptionScript : MonoBehaviour {

	public float framedelta = 0;
	public float chromulence = 0;
	public float syncing = 0;
	public float brightness = 1.0f;
	public float sx = 0;
	public float sy = 0;
	public float sz = 0;
	public float cnt = 0;
	/// <summary>
	/// Wipe state: 1 grows the x scale up to ox, 2 shrinks it to 0 and hides the renderer, and 0
	/// leaves the scale alone; each wipe sets it back to 0 when it finishes.
	/// </summary>
	public int trans = 0;
	public float ox = 0;
	public float oy = 0;
	public float transspeed = 1;
	
	public virtual void  Start (){
		ox = transform.localScale.x;
		oy = transform.localScale.y;
	}
	
	public virtual void  Update (){
		framedelta = Time.deltaTime * 15;
		
		float chromedge = 0.5f;
		int synccap = 1;
		
		if (trans == 2 && renderer.enabled) {
			if (transform.localScale.x > 0) {
				Vector3 scale = transform.localScale;
				scale.x = transform.localScale.x - Time.deltaTime * (100 * transspeed);
				transform.localScale = scale;
			}
			// Clamping to exactly 0 lets the equality test below end the hide, since the shrink
			// step alone would rarely land on 0.
			if (transform.localScale.x < 0) {
				Vector3 scale = transform.localScale;
				scale.x = 0;
				transform.localScale = scale;
			}
			if (transform.localScale.x == 0) {
				trans = 0;
				renderer.enabled = false;
			}
		}
		
		if (trans == 1)	{
			// When the renderer was hidden, x is forced to 0 first so the reveal grows from
			// nothing rather than from a leftover width.
			if (!renderer.enabled) {
				Vector3 scale = transform.localScale;
				scale.x = 0;
				transform.localScale = scale;
			}
			renderer.enabled = true;
			if (transform.localScale.x < ox) {
				Vector3 scale = transform.localScale;
				scale.x = transform.localScale.x + Time.deltaTime * (100 * transspeed);
				transform.localScale = scale;
			}
			if (transform.localScale.x > ox) {
				Vector3 scale = transform.localScale;
				scale.x = ox;
				transform.localScale = scale;
			}
			if (transform.localScale.x == ox)
				trans = 0;
		}
		
		brightness = Mathf.Sin (Time.time * 40) * 0.5f + 0.5f + 0.5f;
		
		syncing = syncing + Time.deltaTime;
		if ((syncing > 1))
			syncing = syncing - 1;
		
		cnt = cnt + Time.deltaTime;
		// cnt cycles about once per second: for its first 0.5 s chromulence is 0, and after that
		// it oscillates within ±0.035.
		if ((cnt < chromedge))
			chromulence = 0;
		else
			chromulence = Mathf.Sin (Time.time * 80) * 0.035f;
		if ((cnt > synccap))
			cnt = 0;
		
		if (chromulence == 0)	{
			brightness = Mathf.Sin (Time.time * 10) * 0.5f + 0.5f + 0.375f;
		}
		
		renderer.material.SetFloat ("_Chrom", chromulence);
		renderer.material.SetFloat ("_vsync", syncing);
	}
}
