/// <summary>
/// Pages through up to five textures on this object's material, moving one page per tap of the
/// CheapJoystick on the same object. After the fifth page it returns to tex1, changes IntroLogic's
/// shuffleR, delay and page, and plays selectok's audio.
/// </summary>
[System.Serializable()]public class InstructionLogic : UnityEngine.MonoBehaviour{	
	public UnityEngine.Texture tex1;	

	public UnityEngine.Texture tex2;	

	public UnityEngine.Texture tex3;

    public UnityEngine.Texture tex4;

    public UnityEngine.Texture tex5;

    public float delay = 1;

    public int cnt = 1;	

	public UnityEngine.GameObject selectok;	
	
	public virtual void Start (){
        // Resetting to 1 ignores taps during the first second.
        delay = 1;
	}

	public virtual void Update (){
        if (!(delay <= 0))
        {
            delay -= UnityEngine.Time.deltaTime;
        }
        // A tap counts only once delay has dropped to 0 or below, so taps less than a second apart
        // are ignored.
        if (((CheapJoystick)this.gameObject.GetComponent(typeof(CheapJoystick))).tapCount > 0 && !(delay > 0)) {
            delay = 1;
			this.cnt++;
			if (this.cnt == 2) {
				renderer.material.SetTexture("_MainTex", this.tex2);
			}
			if (this.cnt == 3) {
				renderer.material.SetTexture("_MainTex", this.tex3);
			}
			if (this.cnt == 4) {
				renderer.material.SetTexture("_MainTex", this.tex4);
			}
			if (this.cnt == 5) {
				renderer.material.SetTexture("_MainTex", this.tex5);
			}
			// A tap on tex5 makes cnt 6, which wraps the counter to 1 and lowers IntroLogic's page
			// by 30.
			if (this.cnt == 6) {
				this.cnt = 1;
				renderer.material.SetTexture("_MainTex", this.tex1);
                ((IntroLogic)UnityEngine.GameObject.Find("IntroLogic").GetComponent(typeof(IntroLogic))).shuffleR = 0.25f;
                ((IntroLogic)UnityEngine.GameObject.Find("IntroLogic").GetComponent(typeof(IntroLogic))).delay = 0.5f;
				((IntroLogic)UnityEngine.GameObject.Find("IntroLogic").GetComponent(typeof(IntroLogic))).page = ((IntroLogic)UnityEngine.GameObject.Find("IntroLogic").GetComponent(typeof(IntroLogic))).page - 30;
				this.selectok.audio.Play();
			}
		}
	}
}
