using UnityEngine;

[System.Serializable]
public class danoInimigo : MonoBehaviour {
	public int vida;
	public GameObject inimigoMorto;
	public GameObject posicaoColider;
	public GameObject sangue;
	public bool morreu;


	public virtual void Start () {
		vida = 3;
	}
	
	public virtual void OnTriggerEnter (Collider  other ){
		if ( other.tag == "bala" ){
			// Checked before the decrement, so with vida 3 the fourth bullet kills. morreu keeps
			// the kill count from rising twice.
			if ( vida <= 0 && !morreu){
				morreu=true;
				morreuInimigo();
				int a = PlayerPrefs.GetInt("inimigoM");
				a++;
				PlayerPrefs.SetInt("inimigoM",a);
			}
			vida--;
		}
	}
	
	/// <summary>
	/// Spawns the corpse at posicaoColider's position and rotation, then removes the enemy.
	/// </summary>
	public virtual void morreuInimigo (){
		GameObject c = Instantiate (inimigoMorto , posicaoColider.transform.position , posicaoColider.transform.rotation ) as GameObject ;
		Destroy(gameObject);
	}
}
