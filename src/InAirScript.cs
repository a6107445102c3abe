/// <summary>
/// Trigger zone that acts only on colliders whose object is named "car4", using that car's playerid
/// to index GameLogic's per-player arrays. On entry it copies accel into lockspeed. While the car
/// stays inside, it sets inair to 1 or 2 depending on gravity, and with gravity 0 it keeps forcing
/// accel back to the saved lockspeed. On exit it sets the car shaking, plays the "smash" + playerid
/// object's audio (player 2 uses "smash2") and sets inair to 0.
/// </summary>
[System.Serializable()]public class InAirScript : UnityEngine.MonoBehaviour{	
    public int gravity;
	public virtual void Start (){
	}

	public virtual void Update (){
    }
	public virtual void OnTriggerEnter (UnityEngine.Collider collision){
		if (collision.gameObject.name == "car4") {
			int playerid = ((CarScript)collision.gameObject.GetComponent(typeof(CarScript))).playerid;
			((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).lockspeed[playerid] = ((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).accel[playerid];
		}

	}

	public virtual void OnTriggerStay (UnityEngine.Collider collision){
		if (collision.gameObject.name == "car4") {
			int playerid = ((CarScript)collision.gameObject.GetComponent(typeof(CarScript))).playerid;
			// A gravity value other than 0 or 1 leaves inair unchanged.
			if (gravity == 0){
                ((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).inair[playerid] = 1; //Jump
            }
			if (gravity == 1){
                ((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).inair[playerid] = 2; //Fall
            }
			if (gravity == 0){
			  ((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).accel[playerid] = ((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).lockspeed[playerid];
			}
        } 
	}

	public virtual void OnTriggerExit (UnityEngine.Collider collision){
		if (collision.gameObject.name == "car4") {
			int playerid = ((CarScript)collision.gameObject.GetComponent(typeof(CarScript))).playerid;
			((CarScript)collision.gameObject.GetComponent(typeof(CarScript))).isshaking = 1;
			UnityEngine.GameObject.Find("smash" + playerid).audio.Play();
			((GameLogic)UnityEngine.GameObject.Find("GameLogic").GetComponent(typeof(GameLogic))).inair[playerid] = 0; //Landed  
		}
	}
}
